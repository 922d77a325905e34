/*
 * Builds the play area and runs the store for the player controller: it spawns a row of reward
 * houses and sometimes a vehicle, lays out a one-house tutorial, places the store, and shows only
 * the store icons the player can buy next. All methods share the controller's fields, such as
 * tiers, ammo, cash, level and the level boundary transforms. interpretDifficulty sets the
 * ammo-tier chances and house cash values that generateLevel reads. buyStuff spends cash, then
 * refreshes the cash display, calls updateStore and saves through PlayerPrefs; load reads the same
 * keys back. There is also an explosion effect trigger, a zombie reset loop, and a demo coroutine
 * that fakes held input.
 */
using UnityEngine;
using System.Collections;

public partial class Playercontrol : MonoBehaviour {
	
	
// events /////////////////////////////////
	
	// level generation
	public virtual void generateLevel() {
		// randomly generates a level, sending relative info into house scripts
		int temp;
		// Both are declared outside the loop, so a house whose reward is ammo still receives the
		// cash value left by the last cash house, or 50 if no cash house has come yet.
		string type = "cash";
		int cash = 50;
		HouseScript script;
		
		for (int i = 0; i < housesPerLevel; i++) {
			// randomly select a house prefab
			temp = Random.Range(1,5);
			// Random.Range with ints excludes the upper bound, so temp is 1 to 4 and each of the
			// four prefabs has an equal chance.
			if (temp == 1) {
				houseType = housePrefab1;
			} else if (temp == 2) {
				houseType = housePrefab2;
			} else if (temp == 3) {
				houseType = housePrefab3;				
			} else if (temp == 4) {
				houseType = housePrefab4;
			}
			
			// randomly decide the reward we will get for breaching house. also sets cash value, if applicable
			temp = Random.Range(1,101);
			// temp runs from 1 to 100, so the cash chance is (housesWithCash - level - 1) percent
			// and drops as level rises; with housesWithCash 70 at level 5, values 1..64 give cash,
			// which is 64%.
			if (temp < housesWithCash - level) {
				type = "cash";
				// With difficulty 2 (baseline 30, scaling 3) at level 4, the base is 42; with
				// bonusCash 1 and a random range of 0.2, the value would land between 33.6 and
				// 50.4 before rounding.
				cash = Mathf.RoundToInt((houseCashBaseline + (level * houseCashScaling))
				* bonusCash * Random.Range(1.0f-houseCashRandomRange, 1.0f+houseCashRandomRange));
			} else {
				// Ammo is drawn only from weapons the player owns: 1 is pistol, 2 shotgun, 3
				// automatic, 4 explosive, 5 sustained.
				temp = Random.Range(1,weaponsOwned+1);
				if (temp == 1) {
					type = "pistolAmmo";
					// A pistol roll is swapped for another owned weapon's ammo with chance (level
					// - 1) in 25, so this never happens at level 1. The swap draws
					// 1..weaponsOwned-1 and never yields explosive ammo. With four weapons owned,
					// a draw of 3 gives automatic ammo.
					temp = Random.Range(1,26);
					if (temp < level && weaponsOwned > 1) {
						temp = Random.Range(1,weaponsOwned);
						if (temp == 1) {
							type = "shottyAmmo";
						} else if (temp == 2) {
							type = "autoAmmo";
						} else if (temp == 3 && weaponsOwned == 5) {
							type = "sustainedAmmo";
						} else if (temp == 3) {
							type = "autoAmmo";
						} else if (temp == 4 && weaponsOwned == 5) {
							type = "sustainedAmmo";
						}
					}
				} else if (temp == 2) {
					type = "shottyAmmo";
				} else if (temp == 3) {
					type = "autoAmmo";
				} else if (temp == 4) {
					type = "explosiveAmmo";
				} else if (temp == 5) {
					type = "sustainedAmmo";
				}
				// Both thresholds are checked against one roll, and the tier-2 threshold includes
				// the tier-3 range. At difficulty 2, level 10, bonus 0: tier 3 is 5+6=11 (cap 20)
				// and tier 2 is 25+7=32 (cap 40). Rolls 1..10 give tier 3, 11..31 give tier 2, and
				// the rest give tier 1.
				temp = Random.Range(1,101);
				if (temp < Mathf.Clamp(bonusAmmoChance + tier3AmmoChance + level * tier3AdjustmentPerLevel, 0, tier3MaxChance+bonusAmmoChance)) {
					type = type + "3";
				} else if (temp < Mathf.Clamp(bonusAmmoChance + tier2AmmoChance + level * tier2AdjustmentPerLevel, 0, tier2MaxChance+bonusAmmoChance)) {
					type = type + "2";
				} else {
					type = type + "1";
				}
			}
			
			// place the house
			if (i == 0) {
				houseSpawn = (Transform)Instantiate(houseType,
                                         new Vector3(myTransform.position.x - Random.Range(houseMinSpace,houseMaxSpace),0.05536f,-1.5624f),
				                         Quaternion.identity);				 
			} else {
				houseSpawn = (Transform)Instantiate(houseType,
                                         new Vector3(houseSpawn.position.x - Random.Range(houseMinSpace,houseMaxSpace),0.05536f,-1.5624f),
				                         Quaternion.identity);
			}
			// Houses fill slots from 0 up, and slot 6 is written by the vehicle later, so a house
			// placed at index 6 would be replaced whenever a vehicle spawns.
			masterHouseList[i] = houseSpawn;
			
			// sends variables to the house script
			script = (HouseScript)houseSpawn.gameObject.GetComponent(typeof(HouseScript));
			script.reward = type;
			script.cashValue = cash;
			
			// randomly decide if there's a survivor inside
			if (Random.Range(1,101) <= 5 && level > 2) {
				script.survivor = true;
			}
			
		}
		
		// move scene start and end boundaries to include the newly generated level
		levelStart.position = new Vector3(myTransform.position.x, levelStart.position.y, levelStart.position.z);
		// houseSpawn still holds the last house at this point. This must run before the vehicle
		// spawn below reuses houseSpawn, so the end boundary sits 10 units past the final house.
		levelEnd.position = new Vector3(houseSpawn.position.x - 10, levelEnd.position.y, levelEnd.position.z);
		
		// potentially spawn a vehicle!
		temp = Random.Range(1,101);
		// The roll uses strict less-than, so a chance of 0 never spawns a vehicle unless godMode
		// is on. After three levels without one, a chance of 30 hits on 1..29 (29%).
		if (temp < vehicleSpawnChance || godMode) {
			// Cleared first so it is true only when the helicopter branch below is chosen.
			helicopter = false;
			temp = Random.Range(1,5);
			if (temp == 1) {
				houseSpawn = (Transform)Instantiate(carPrefab,
                                         new Vector3(myTransform.position.x - Random.Range(5.0f,15.0f),0,0.208958f),
				                         Quaternion.identity);
			} else if (temp == 2) {
				houseSpawn = (Transform)Instantiate(plowPrefab,
				                         new Vector3(myTransform.position.x - Random.Range(5.0f,15.0f),0,0.3101053f),
				                         Quaternion.identity);
			} else if (temp == 3) {
				houseSpawn = (Transform)Instantiate(emsPrefab,
				                         new Vector3(myTransform.position.x - Random.Range(5.0f,15.0f),0,0.26f),
				                         Quaternion.identity);
			} else if (temp == 4) {
				helicopter = true;
				houseSpawn = (Transform)Instantiate(heliPrefab,
				                         new Vector3(myTransform.position.x - Random.Range(5.0f,15.0f),0,0.2973014f),
				                         Quaternion.identity);
			}
			
			masterHouseList[6] = houseSpawn;
			
			// Each vehicle prefab is expected to have children named "front" and "back".
			vehicleFront = houseSpawn.Find("front");
			vehicleBack = houseSpawn.Find("back");
							
			// Reset on a spawn and raised by 10 each level without one; the value persists through
			// save and load.
			vehicleSpawnChance = 0;
		} else {
			vehicleSpawnChance += 10;
		}		
	}
	
	// clear/start tutorial
	public virtual void generateTutorialLevel() {
		// The tutorial uses one fixed house 12 units behind the player, holding a fixed 35 cash.
		houseSpawn = (Transform)Instantiate(housePrefab1,new Vector3(myTransform.position.x - 12,0.05536f,-1.5624f),Quaternion.identity);	
		HouseScript script;
		script = (HouseScript)houseSpawn.gameObject.GetComponent(typeof(HouseScript));
		script.reward = "cash";
		script.cashValue = 35;		
		
		// The bounds are set very wide: 10 units ahead of the player and 1000 behind.
		levelStart.position = new Vector3(myTransform.position.x + 10, levelStart.position.y, levelStart.position.z);
		levelEnd.position = new Vector3(myTransform.position.x - 1000, levelEnd.position.y, levelEnd.position.z);
	}
	
	// initial store generation
	public virtual void generateStore() {
		// The boundaries are set tight around the store, from 3.5 ahead of the player to 11
		// behind, with the store placed 5 behind.
		levelEnd.position = new Vector3(myTransform.position.x - 11, levelEnd.position.y, levelEnd.position.z);
		levelStart.position = new Vector3(myTransform.position.x + 3.5f, levelStart.position.y, levelStart.position.z);
		store.position = new Vector3(myTransform.position.x - 5, 0.1075f, -1.4f);
		updateStore();		
	}
	
	// updates the store's display based on the upgrade tiers you own
	public virtual void updateStore() {
		// Every icon tagged storeIcon is first dropped to local y -4; the checks below raise only
		// the next purchasable icon in each slot to y 0.
		GameObject[] icons = GameObject.FindGameObjectsWithTag("storeIcon");
		foreach (GameObject icon in icons) {
			icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, -4, icon.transform.localPosition.z);
		}
		
		Transform target;
		
		// Pistol icons are numbered by the current tier (tier 1 shows slot11), while the other
		// weapons use tier + 1. At tier 3, slot12 stays visible as the ammo purchase.
		if (pistolTier < 3) {
			target = store.Find("ROOT/slot1Anim/slot1"+pistolTier);
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		} else if (pistolTier == 3) {
			target = store.Find("ROOT/slot1Anim/slot12");
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		}
		
		// Melee tier 1 shows slot71 and tier 2 shows slot72; at tier 3 no melee icon is raised.
		if (meleeTier == 1) {
			target = store.Find("storeAddendum/ROOT/slot7Anim/slot71");
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		} else if (meleeTier == 2) {
			target = store.Find("storeAddendum/ROOT/slot7Anim/slot72");
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		}
		
		// Tier 0 shows slot21 as the first purchase; at tier 3, slot23 stays up for ammo refills.
		if (shotgunTier < 3) {
			target = store.Find("ROOT/slot2Anim/slot2"+(shotgunTier + 1));
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		} else if (shotgunTier == 3) {
			target = store.Find("ROOT/slot2Anim/slot23");
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		}
		
		// The automatic, explosive and sustained icons appear only once weaponsOwned reaches 2, 3
		// and 4, so weapons unlock in order.
		if (automaticTier < 3 && weaponsOwned >= 2) {
			target = store.Find("ROOT/slot3Anim/slot3"+(automaticTier + 1));
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		} else if (automaticTier == 3) {
			target = store.Find("ROOT/slot3Anim/slot33");
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		}
		
		if (explosiveTier < 3 && weaponsOwned >= 3) {
			target = store.Find("ROOT/slot4Anim/slot4"+(explosiveTier + 1));
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		} else if (explosiveTier == 3) {
			target = store.Find("ROOT/slot4Anim/slot43");
			target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
		}		
		
		// For skin 7, the sustained weapon has a single upgrade: tier 0 shows slot51, and tier 1
		// already shows slot53 as the ammo purchase.
		if (playerSkin != 7) {
			if (sustainedTier < 3 && weaponsOwned >= 4) {
				target = store.Find("ROOT/slot5Anim/slot5"+(sustainedTier + 1));
				target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
			} else if (sustainedTier == 3) {
				target = store.Find("ROOT/slot5Anim/slot53");
				target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
			}
		} else {
			if (sustainedTier == 0 && weaponsOwned >= 4) {
				target = store.Find("ROOT/slot5Anim/slot51");
				target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);
			} else if (sustainedTier == 1) {
				target = store.Find("ROOT/slot5Anim/slot53");
				target.localPosition = new Vector3(target.localPosition.x, 0, target.localPosition.z);			
			}
		}
		
		// Each ammo text faces 0 degrees only when its weapon is in the ammo-refill state that
		// buyStuff's slot x3 branches handle; otherwise it is turned 180 degrees.
		if (pistolTier == 3) {
			ammoText1.eulerAngles = new Vector3(ammoText1.eulerAngles.x, 0, ammoText1.eulerAngles.z);
		} else {
			ammoText1.eulerAngles = new Vector3(ammoText1.eulerAngles.x, 180, ammoText1.eulerAngles.z);
		}
		
		if (shotgunTier == 3) {
			ammoText2.eulerAngles = new Vector3(ammoText2.eulerAngles.x, 0, ammoText2.eulerAngles.z);
		} else {
			ammoText2.eulerAngles = new Vector3(ammoText2.eulerAngles.x, 180, ammoText2.eulerAngles.z);
		}
		
		if (automaticTier == 3) {
			ammoText3.eulerAngles = new Vector3(ammoText3.eulerAngles.x, 0, ammoText3.eulerAngles.z);
		} else {
			ammoText3.eulerAngles = new Vector3(ammoText3.eulerAngles.x, 180, ammoText3.eulerAngles.z);
		}
		
		if (explosiveTier == 3) {
			ammoText4.eulerAngles = new Vector3(ammoText4.eulerAngles.x, 0, ammoText4.eulerAngles.z);
		} else {
			ammoText4.eulerAngles = new Vector3(ammoText4.eulerAngles.x, 180, ammoText4.eulerAngles.z);
		}
		
		// Uses the same maxed rule as the sustained branch of buyStuff: tier 3, or tier 1 for skin
		// 7.
		if (sustainedTier == 3 || (sustainedTier == 1 && playerSkin == 7)) {
			ammoText5.eulerAngles = new Vector3(ammoText5.eulerAngles.x, 0, ammoText5.eulerAngles.z);
		} else {
			ammoText5.eulerAngles = new Vector3(ammoText5.eulerAngles.x, 180, ammoText5.eulerAngles.z);
		}
		
	}
	
	// save/load
	public virtual void save() {
		// Difficulty and the current weapon are written here, but load below restores neither.
		PlayerPrefs.SetInt("vehicleSpawnChance",vehicleSpawnChance);
		PlayerPrefs.SetInt("savedDifficulty",difficulty);
		PlayerPrefs.SetInt("pistolAmmo",pistolAmmo);
		PlayerPrefs.SetInt("shotgunAmmo",shotgunAmmo);
		PlayerPrefs.SetInt("automaticAmmo",automaticAmmo);
		PlayerPrefs.SetInt("explosiveAmmo",explosiveAmmo);
		PlayerPrefs.SetInt("sustainedAmmo",sustainedAmmo);
		PlayerPrefs.SetInt("level",level);
		PlayerPrefs.SetInt("zombiesKilled",zombiesKilled);
		PlayerPrefs.SetInt("cash",cash);
		PlayerPrefs.SetInt("health",health);
		PlayerPrefs.SetInt("maxHealth",maxHealth);
		PlayerPrefs.SetInt("weaponsOwned",weaponsOwned);
		PlayerPrefs.SetInt("pistolTier",pistolTier);
		PlayerPrefs.SetInt("shotgunTier",shotgunTier);
		PlayerPrefs.SetInt("automaticTier",automaticTier);
		PlayerPrefs.SetInt("explosiveTier",explosiveTier);
		PlayerPrefs.SetInt("sustainedTier",sustainedTier);
		PlayerPrefs.SetInt("meleeTier",meleeTier);
		PlayerPrefs.SetInt("lives",lives);
		PlayerPrefs.SetInt("lastWeapon",weapon);
		PlayerPrefs.SetInt("skin",playerSkin);
	}
	
	public virtual void load() {
		// GetInt returns 0 for a missing key, so on a fresh profile every value loads as 0 apart
		// from the two corrections below.
		vehicleSpawnChance = PlayerPrefs.GetInt("vehicleSpawnChance");
		playerSkin = PlayerPrefs.GetInt("skin");
		
		pistolAmmo = PlayerPrefs.GetInt("pistolAmmo");
		shotgunAmmo = PlayerPrefs.GetInt("shotgunAmmo");
		automaticAmmo = PlayerPrefs.GetInt("automaticAmmo");
		explosiveAmmo = PlayerPrefs.GetInt("explosiveAmmo");
		sustainedAmmo = PlayerPrefs.GetInt("sustainedAmmo");
		
		level = PlayerPrefs.GetInt("level");
		zombiesKilled = PlayerPrefs.GetInt("zombiesKilled");
		cash = PlayerPrefs.GetInt("cash");
		health = PlayerPrefs.GetInt("health");
		maxHealth = PlayerPrefs.GetInt("maxHealth");
		weaponsOwned = PlayerPrefs.GetInt("weaponsOwned");
		
		pistolTier = PlayerPrefs.GetInt("pistolTier");
		shotgunTier = PlayerPrefs.GetInt("shotgunTier");
		automaticTier = PlayerPrefs.GetInt("automaticTier");
		explosiveTier = PlayerPrefs.GetInt("explosiveTier");
		sustainedTier = PlayerPrefs.GetInt("sustainedTier");
		meleeTier = PlayerPrefs.GetInt("meleeTier");
		// A stored 0 is raised to 1 because melee tier 1 is the lowest state that updateStore
		// shows an icon for.
		if (meleeTier == 0) {
			meleeTier = 1;
		}
		
		lives = PlayerPrefs.GetInt("lives");
		// Only negative values are corrected; 0 lives is kept as loaded.
		if (lives < 0) {
			lives = 1;
		}
	}
	
	// buy upgrades at store
	public virtual void buyStuff(Transform icon) {
		// pistols
		if (icon.gameObject.name == "slot11" && pistol2Price <= cash) {
			// Only the first branch whose name matches and whose price fits is taken. Every
			// success scales its store animation to 1.4 and plays the money sound.
			cash -= pistol2Price;
			pistolTier += 1;
			weaponSwap(1);
			moneySound.Play();
			storeAnim1.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot12" && pistol3Price <= cash) {
			cash -= pistol3Price;
			// At max tier, slot x3 sells ammo instead, capped at 999; for example, 950 pistol ammo
			// plus 100 becomes 999.
			if (pistolTier != 3) {
				pistolTier += 1;
			} else if (pistolTier == 3) {
				pistolAmmo += 100;
				if (pistolAmmo > 999) {pistolAmmo = 999;}
			}			
			weaponSwap(1);
			moneySound.Play();
			storeAnim1.localScale = new Vector3(1.4f,1.4f,1.4f);
			
		// shotguns
		} else if (icon.gameObject.name == "slot21" && shotgun1Price <= cash) {
			// Slot x1 of each bought weapon is its first purchase, so it also raises weaponsOwned,
			// which unlocks the next weapon's icons in updateStore.
			cash -= shotgun1Price;
			shotgunTier += 1;
			weaponsOwned += 1;
			weaponSwap(2);
			moneySound.Play();
			storeAnim2.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot22" && shotgun2Price <= cash) {
			cash -= shotgun2Price;
			shotgunTier += 1;
			weaponSwap(2);
			moneySound.Play();
			storeAnim2.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot23" && shotgun3Price <= cash) {
			cash -= shotgun3Price;
			if (shotgunTier != 3) {
				shotgunTier += 1;
			} else if (shotgunTier == 3) {
				shotgunAmmo += 25;
				if (shotgunAmmo > 999) {shotgunAmmo = 999;}
			}	
			weaponSwap(2);
			moneySound.Play();
			storeAnim2.localScale = new Vector3(1.4f,1.4f,1.4f);
		
		// automatics
		} else if (icon.gameObject.name == "slot31" && automatic1Price <= cash) {
			cash -= automatic1Price;
			automaticTier += 1;
			weaponsOwned += 1;
			weaponSwap(3);
			moneySound.Play();
			storeAnim3.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot32" && automatic2Price <= cash) {
			cash -= automatic2Price;
			automaticTier += 1;
			weaponSwap(3);
			moneySound.Play();
			storeAnim3.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot33" && automatic3Price <= cash) {
			cash -= automatic3Price;
			if (automaticTier != 3) {
				automaticTier += 1;
			} else if (automaticTier == 3) {
				automaticAmmo += 100;
				if (automaticAmmo > 999) {automaticAmmo = 999;}
			}	
			weaponSwap(3);
			moneySound.Play();
			storeAnim3.localScale = new Vector3(1.4f,1.4f,1.4f);
		
		// explosives
		} else if (icon.gameObject.name == "slot41" && explosive1Price <= cash) {
			cash -= explosive1Price;
			explosiveTier += 1;
			weaponsOwned += 1;
			weaponSwap(4);
			moneySound.Play();
			storeAnim4.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot42" && explosive2Price <= cash) {
			cash -= explosive2Price;
			explosiveTier += 1;
			weaponSwap(4);
			moneySound.Play();
			storeAnim4.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot43" && explosive3Price <= cash) {
			cash -= explosive3Price;
			if (explosiveTier != 3) {
				explosiveTier += 1;
			} else if (explosiveTier == 3) {
				explosiveAmmo += 25;
				if (explosiveAmmo > 999) {explosiveAmmo = 999;}
			}	
			weaponSwap(4);
			moneySound.Play();
			storeAnim4.localScale = new Vector3(1.4f,1.4f,1.4f);
		
		// sustaineds
		} else if (icon.gameObject.name == "slot51" && sustained1Price <= cash) {
			cash -= sustained1Price;
			sustainedTier += 1;
			weaponsOwned += 1;
			weaponSwap(5);
			moneySound.Play();
			storeAnim5.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot52" && sustained2Price <= cash) {
			cash -= sustained2Price;
			sustainedTier += 1;
			weaponSwap(5);
			moneySound.Play();
			storeAnim5.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot53" && sustained3Price <= cash) {
			cash -= sustained3Price;
			// Skin 7 never upgrades here; at tier 1 it takes the ammo branch. Cash is deducted
			// before either branch is checked.
			if (sustainedTier != 3 && playerSkin != 7) {
				sustainedTier += 1;
			} else if (sustainedTier == 3 || (sustainedTier == 1 && playerSkin == 7)) {
				sustainedAmmo += 100;
				if (sustainedAmmo > 999) {sustainedAmmo = 999;}
			}	
			weaponSwap(5);
			moneySound.Play();
			storeAnim5.localScale = new Vector3(1.4f,1.4f,1.4f);
			
		// medic
		} else if (icon.gameObject.name == "slot6" && medicPrice <= cash && health != maxHealth) {
			cash -= medicPrice;
			health = maxHealth;
			moneySound.Play();
			storeAnim6.localScale = new Vector3(1.4f,1.4f,1.4f);
		
		// melee upgrades
		} else if (icon.gameObject.name == "slot71" && melee2Price <= cash) {
			cash -= melee2Price;
			meleeTier += 1;
			moneySound.Play();
			storeAnim7.localScale = new Vector3(1.4f,1.4f,1.4f);
		} else if (icon.gameObject.name == "slot72" && melee3Price <= cash) {
			cash -= melee3Price;
			meleeTier += 1;
			moneySound.Play();
			storeAnim7.localScale = new Vector3(1.4f,1.4f,1.4f);
		
			
		} else {
			// A failed purchase scales the icon's parent rather than a store animation and plays
			// the error sound.
			icon.parent.localScale = new Vector3(1.4f,1.4f,1.4f);			
			errorSound.Play();
		}
		
		// These run after every click, successful or not, so the display, icons and save data stay
		// in step with cash and tiers.
		cashDisplay();
		updateStore();
		save();
	}
	
	// explosion fx
	public virtual void generateExplosion(Vector3 temp, float tempDistance) {
		// Restarts the explosion timing from zero and shows the first texture at full opacity. The
		// effect is placed tempDistance along x from the player, with y forced to 0.
		explosionTimer = 0;
		explosion.localScale = temp;
		explosion.position = new Vector3(myTransform.position.x + tempDistance, explosion.position.y, explosion.position.z);
		explosion.position = new Vector3(explosion.position.x, 0, explosion.position.z);
		explosionRenderer.material.mainTexture = explosionTexture1;
		Color explosionColor = explosionRenderer.material.color;
		explosionColor.a = 1.0f;
		explosionRenderer.material.color = explosionColor;
		
		// The white flash is placed the same way and also starts fully opaque.
		whiteFlash.position = new Vector3(myTransform.position.x + tempDistance, whiteFlash.position.y, whiteFlash.position.z);
		whiteFlash.position = new Vector3(whiteFlash.position.x, 0, whiteFlash.position.z);
		Color flashColor = whiteFlashRenderer.material.color;
		flashColor.a = 1.0f;
		whiteFlashRenderer.material.color = flashColor;
	}
	
	// clear zombies on level start
	public virtual void deleteAllZombies() {
		// Walks a fixed 20 slots, so zombieObjects must hold at least 20 entries, each with a
		// ZombieScript. Each reset runs as its own coroutine, started from this component.
		for (int temp = 0; temp < 20; temp++) {
			deleteAllZombiesTemp = (ZombieScript)zombieObjects[temp].GetComponent(typeof(ZombieScript));
			StartCoroutine(deleteAllZombiesTemp.resetZombie(0));
		}
	}
	
	// demo mode coroutine
	public virtual IEnumerator demo() {
		// Loops forever, so it runs until the coroutine is stopped. Each action holds its input
		// flag once per frame over a random frame count.
		int frames = 0;
		float wait = 0.0f;
		int temp;
		
		while (true) {
			// temp is 0 to 5, so forward and reverse each have a 1 in 6 chance and shooting has 4
			// in 6.
			temp = Random.Range(0,6);
			wait = Random.Range(1.0f,2.5f);
		
			if (temp == 0) {
				// forward
				frames = Random.Range(350,851);
				heldLeft = false;
				while (frames > 0) {
					// Set again on every frame, so the input stays held for the whole count.
					heldRight = true;
					yield return null;
					frames--;
				}			
			} else if (temp == 1) {
				// reverse
				frames = Random.Range(350,701);
				heldRight = false;
				while (frames > 0) {
					heldLeft = true;
					yield return null;
					frames--;
				}
			} else {
				// shooting
				frames = Random.Range(150,501);
				heldLeft = false;
				heldRight = false;
				while (frames > 0) {
					heldAttack = true;
					yield return null;
					frames--;
				}
			}
			
			// waiting between events
			frames = (int)(wait / Time.deltaTime);
			// All inputs are released before the pause so no action carries into the next one.
			heldAttack = false;
			heldLeft = false;
			heldRight = false;
			while (frames > 0) {						
				yield return null;
				frames--;
			}
		}
	}
	
	// reaction to new difficulty variables, called when changing difficulty in menu
	public virtual void interpretDifficulty() {
		// Only difficulties 1 to 3 are handled; any other value leaves every field unchanged. The
		// tier chances and house cash values set here feed generateLevel. For example, at
		// difficulty 1 and level 30, tier 3 would be 15+21=36, which is clamped to 35.
		if (difficulty == 1) {
			valueIncreasePerLevel = 3;
			minValue = 9;
			minimumUndergroundDistance = 1.6f;
			minSpeed = 0.67f;
			speedIncreasePerLevel = 0.016f;
			undergroundZombies = 0.4f;
			hidingBonus = 0.3f;
			attackIncreasePerLevel = 0;
			tier3AmmoChance = 15;
			tier2AmmoChance = 35;
			tier3MaxChance = 35;
			tier2MaxChance = 60;
			tier3AdjustmentPerLevel = 0.7f;
			tier2AdjustmentPerLevel = 0.8f;
			houseCashBaseline = 55;
			houseCashScaling = 4;
			minAttack = 2;
			minHealth = 2;
			healthIncreasePerLevel = 2.1f;
		} else if (difficulty == 2) {
			minValue = 5;
			valueIncreasePerLevel = 2;
			minimumUndergroundDistance = 1.2f;
			minSpeed = 0.75f;
			speedIncreasePerLevel = 0.017f;
			undergroundZombies = 0.5f;
			hidingBonus = 0.4f;
			attackIncreasePerLevel = 0;
			tier3AmmoChance = 5;
			tier2AmmoChance = 25;
			tier3MaxChance = 20;
			tier2MaxChance = 40;
			tier3AdjustmentPerLevel = 0.6f;
			tier2AdjustmentPerLevel = 0.7f;
			houseCashBaseline = 30;
			houseCashScaling = 3;
			minAttack = 2;
			minHealth = 3;
			healthIncreasePerLevel = 2.2f;
		} else if (difficulty == 3) {
			minValue = 5;
			valueIncreasePerLevel = 2;
			minimumUndergroundDistance = 0.3f;
			minSpeed = 0.95f;
			speedIncreasePerLevel = 0.022f;
			undergroundZombies = 0.5f;
			hidingBonus = 1;
			attackIncreasePerLevel = 0.2f;
			tier3AmmoChance = 2;
			tier2AmmoChance = 17;
			tier3MaxChance = 16;
			tier2MaxChance = 40;
			tier3AdjustmentPerLevel = 0.45f;
			tier2AdjustmentPerLevel = 0.6f;
			houseCashBaseline = 30;
			houseCashScaling = 3;
			minAttack = 3;
			minHealth = 3;
			healthIncreasePerLevel = 2.3f;
		}			
	}
}
