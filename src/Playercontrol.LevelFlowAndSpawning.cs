/*
 * Runs the level flow and zombie spawning for the player controller. autoPilotScript is called
 * once per frame and picks one state: the intro walk-in, exit stage 1 (walk to the level end, run
 * the wiper, then advance the level, save, build the store and clear the field), exit stage 3
 * (fade out, reset positions, rebuild the level and start the next intro), or demo mode. Spawning
 * draws from a fixed pool of 20 zombies addressed by nextZombie. spawnZombies places them on the
 * negative-x side using spawnCooldown, and spawnZombies2 places them on the positive-x side using
 * spawnCooldown2. Both call assignZombieValues, then advanceNextZombie and updateZombieList.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Playercontrol : MonoBehaviour
{
/// <summary>
/// Checks the flags in order: introSequence, then exitSequence 1, then exitSequence 3, then
/// demoMode. Only the first match acts in a frame. Movement is driven by setting rightButton, not
/// by moving the transform directly.
/// </summary>
public virtual void autoPilotScript()
	{
		// The intro holds rightButton every frame until the player's x reaches 0.7 or less, then
		// hands control back.
		if (introSequence == true)
		{
			if (myTransform.position.x <= 0.7f)
			{
				autoPilot = false;
				introSequence = false;
			}
			else
			{
				rightButton = 1;
			}
		}
		
		else if (exitSequence == 1)
		{
			// The player keeps moving until within 2 units of levelEnd. From then on, the wiper
			// object is switched on.
			if (myTransform.position.x > levelEnd.position.x - 2)
			{
				rightButton = 1;
			}
			else if (myTransform.position.x <= levelEnd.position.x - 2)
			{
				wiper.gameObject.active = true;
				
			}
			
			// This check runs every frame of stage 1, whatever the walk is doing. Setting
			// exitSequence to 2 below stops this block from running again.
			if (wiper.localPosition.x <= 0) // Start the next level
			{
				// Unity's object test is false for both missing and destroyed objects, so slot 6
				// is only destroyed if it still exists.
				if( masterHouseList[6])
				{
					Destroy(masterHouseList[6].gameObject);
				}
				
				exitSequence = 2;
				autoPilot = false;
				
				// Caps the level at 99.
				if (level < 99)
				{
					level += 1;
				}
				
				save();
				generateStore();
				
				levelClearTextRenderer.enabled = false;
				
				deleteAllZombies();
				
				// Debris is moved down to y -10 rather than destroyed, so those objects stay in
				// the scene.
				GameObject[] tempGos = GameObject.FindGameObjectsWithTag("Debris");
				for( int x = 0; x < tempGos.Length; x++)
				{
					Vector3 tempPosition = tempGos[x].transform.localPosition;
					tempPosition.y = -10;
					tempGos[x].transform.localPosition = tempPosition;
				}
			}
		}
		
		else if (exitSequence == 3)
		{
			// The fade-out is started only once, on the first frame fader is inactive.
			if (!(fader.active))
			{
				fader.active = true;
				Fadein fadeScript1 = (Fadein) fader.GetComponent(typeof(Fadein));
				fadeScript1.fadeType = "out";
			}
			
			
			if (myTransform.position.x > levelEnd.position.x - 2)
			{
				rightButton = 1;
			}
			
			else if (myTransform.position.x <= levelEnd.position.x - 2)
			{
				// Reaching the end resets the stage for the next level. The player goes to x 6.09,
				// the camera to x 0, and the AI to x 8 only if its script is enabled. Old houses
				// are destroyed and the store is lowered to y -10.
				save();
				
				Vector3 tempPosition2 = myTransform.localPosition;
				tempPosition2.x = 6.09f;
				myTransform.localPosition = tempPosition2;
				
				Vector3 tempPosition3 = cameraTransform.localPosition;
				tempPosition3.x = 0;
				cameraTransform.localPosition = tempPosition3;
				
				if( AIScript.enabled)
				{
					Vector3 tempPosition4 = AITransform.position;
					tempPosition4.x = 8;
					AITransform.position = tempPosition4;
				}
				
				GameObject[] tempHouseList = GameObject.FindGameObjectsWithTag("House");
				for( int y = 0; y < tempHouseList.Length; y++)
				{
					Destroy(tempHouseList[y]);
				}
				
				Vector3 tempPosition5 = store.localPosition;
				tempPosition5.y = -10;
				store.localPosition = tempPosition5;
				
				StartCoroutine_Auto( levelAnnounce() );
				
				// generateLevel runs after the old houses are destroyed, so the tag search above
				// never catches the new ones.
				generateLevel();
				
				// Returning to state 0 with introSequence set restarts the walk-in at the top of
				// this method.
				exitSequence = 0;
				introSequence = true;
				Fadein fadeScript2 = (Fadein) fader.GetComponent(typeof(Fadein));
				fadeScript2.fadeType = "in";
				fadeScript2.timer = 0;
				
				// The next level starts with fresh random delays: 3.5 to 6 seconds for the
				// negative-x spawner and 5 to 7 seconds for the positive-x one.
				spawnCooldown = UnityEngine.Random.Range(3.5f, 6f);
				spawnCooldown2 = UnityEngine.Random.Range(5f, 7f);
			}
		}
		
		//If we're in demo mode
		else if (demoMode == true)
		{
			// The camera animation plays only while x is below 0.6 and weapon is not 2.
			if (!(myTransform.localPosition.x >= 0.6f) && weapon != 2)
			{
				cameraAnimation();
			}
			
			if (indoors == true)
			{
				houseTimer += Time.deltaTime;
				
				// For the first 0.33 seconds indoors, the player is pulled toward the door at a
				// lerp rate of 14 per second. After that, the player is hidden and idles using the
				// animation set chosen by animset.
				if (houseTimer <= 0.33f)
				{
					myTransform.position = Vector3.Lerp(myTransform.position, door.position, 14f * Time.deltaTime);
				}
				else if (houseTimer >= 0.33f)
				{
					myRenderer.enabled = false;
					myAnimation.Play("idle"+animset.ToString() );
					enterAnim.enabled = false;
				}
				if (houseTimer >= 1.4f && houseTimer < 5f)
				{
					houseTimer = 5; //5 is arbitrary, greater number than the 1.4 condition above
									//ensures that the loot script is only run once
					HouseScript tempScript = (HouseScript)doorAnim.gameObject.GetComponent(typeof(HouseScript));
					// The house mesh switches to the alternate texture at the same moment it is
					// looted.
					doorAnim.gameObject.transform.Find("houseGeo").renderer.material.mainTexture = tempScript.altTexture;
					lootHouse(tempScript);
				}
			}
		}
	}
	
	/// <summary>
	/// The level text appears 1 second after this starts. HideLevelAnnounce turns it off 3 seconds
	/// later, so it shows from about 1 to 4 seconds.
	/// </summary>
	public virtual IEnumerator levelAnnounce()
	{
		yield return new WaitForSeconds(1);
		
		levelTextRenderer.enabled = true;
		
		StartCoroutine_Auto (  HideLevelAnnounce());
	}
	
	public virtual IEnumerator HideLevelAnnounce()
	{
		yield return new WaitForSeconds(3);
		
		levelTextRenderer.enabled = false;
	}
	
	/// <summary>
	/// Destroys the given object after the given number of seconds.
	/// </summary>
	public virtual IEnumerator destroyAfterTimer(GameObject go, float tempTimer)
	{
		yield return new WaitForSeconds(tempTimer);
		
		Destroy(go);
	}
	
	/// <summary>
	/// Damage counts only while health is above 0, so the death sequence starts once. Damage is
	/// scaled by damageIntake and rounded; for example, 10 with an intake of 0.5 takes 5. Health is
	/// then floored at 0.
	/// </summary>
	public virtual void takeDamage(int howMuchDamage)
	{
		if (health > 0)
		{
			health -= Mathf.RoundToInt(howMuchDamage * damageIntake);
			if (health < 0)
			{
				health = 0;
			}
			
			// At 0 the player shows the death pose and the death screen follows.
			if (health == 0)
			{
				myRenderer.material.mainTexture = deadTexture;
				animation["death"].enabled = true;
				myAnimation.Play("death");
				playerDeathSound.Play();
				StartCoroutine_Auto( createDeathScreen() );
			}
		}
	}
	
	/// <summary>
	/// Waits 2 seconds, then starts the fade-out. It disables the player object, enables the object
	/// named HouseholdGods, and moves the main camera to the fixed position also used by
	/// returnToMenu and restartLevel.
	/// </summary>
	public virtual IEnumerator createDeathScreen()
	{
		yield return new WaitForSeconds(2);
		
		Fadein fadeScript1 = (Fadein) fader.GetComponent(typeof(Fadein));
		fadeScript1.fadeType = "out";
		fader.active = true;
		gameObject.active = false;
		GameObject myHouseholdGods = GameObject.Find("HouseholdGods");
		myHouseholdGods.active = true;
		GameObject mainCamera = GameObject.Find("Main Camera");
		mainCamera.transform.position = new Vector3(0, 0.8321476f, 24.37534f);
	}	
	
	/// <summary>
	/// Puts the player and camera back at their starting positions and clears zombies, debris and
	/// houses. It then swaps the game camera and listener for the menu ones, resets both faders to
	/// fade in from timer 0, selects weapon 1 and marks the game inactive.
	/// </summary>
	public virtual void returnToMenu()
	{
		myTransform.position = new Vector3(6.093491f, 0, 0);
		cameraTransform.position = new Vector3(0, 0.8321476f, 24.37534f);
		
		deleteAllZombies();
		
		GameObject[] debrisGOs = GameObject.FindGameObjectsWithTag("Debris");
		for( int x = 0; x < debrisGOs.Length; x++)
		{
			Vector3 tempPosition = debrisGOs[x].transform.localPosition;
			tempPosition.y = -10;
			debrisGOs[x].transform.localPosition = tempPosition;
		}
		
		GameObject[] houseGOs = GameObject.FindGameObjectsWithTag("House");
		for( int y = 0; y < houseGOs.Length; y++)
		{
			Destroy(houseGOs[y]);
		}
		
		menuCamera.active = true;
		cameraTransform.gameObject.active = false;
		myListener.enabled = false;
		menuListener.enabled = true;
		
		Fadein fadeScript1 = (Fadein) fader.GetComponent(typeof(Fadein));
		fadeScript1.fadeType = "in";
		fadeScript1.timer = 0;
		fader.active = false;
		
		Fadein fadeScript2 = (Fadein) menuFader.GetComponent(typeof(Fadein));
		fadeScript2.fadeType = "in";
		fadeScript2.timer = 0;
		menuFader.active = true;
		menuScript.timer = 0;
		
		weaponSwap(1);
		
		gameActive = false;
	}
	
	/// <summary>
	/// Does the same reset as returnToMenu, but stays in the game. It clears gameActive before
	/// calling gameStart, and restarts the music only when the musicOption preference is 1.
	/// </summary>
	public virtual void restartLevel()
	{
		myTransform.position = new Vector3(6.093491f, 0, 0);
		cameraTransform.position = new Vector3(0, 0.8321476f, 24.37534f);
		
		deleteAllZombies();
		
		GameObject[] debrisGOs = GameObject.FindGameObjectsWithTag("Debris");
		for( int x = 0; x < debrisGOs.Length; x++)
		{
			Vector3 tempPosition = debrisGOs[x].transform.localPosition;
			tempPosition.y = -10;
			debrisGOs[x].transform.localPosition = tempPosition;
		}
		
		GameObject[] houseGOs = GameObject.FindGameObjectsWithTag("House");
		for( int y = 0; y < houseGOs.Length; y++)
		{
			Destroy(houseGOs[y]);
		}
		
		Fadein fadeScript1 = (Fadein) fader.GetComponent(typeof(Fadein));
		fadeScript1.fadeType = "in";
		fadeScript1.timer = 0;
		fader.active = true;
		
		gameActive = false;
		gameStart();
		
		if (PlayerPrefs.GetInt("musicOption") == 1)
		{
			audio.Play();
		}
	}	
	
	
	//Advance to the index of the next zombie available for reuse
	public virtual void advanceNextZombie()
	{
		// Steps to the next index and wraps 19 to 0.
		nextZombie += 1;
		if (nextZombie == 20)
		{
			nextZombie = 0;
		}
		
		int tempInt = 0;
		
		// If the new slot is still in use, the pool is scanned from 0 for the first free slot.
		// Setting tempInt to 20 ends the scan. If all 20 are in use, nextZombie is left on a busy
		// slot, and the spawners skip it.
		if (zombieScripts[nextZombie].enabled)
		{
			tempInt = 0;
			while (tempInt <= 19)
			{
				if (!zombieScripts[tempInt].enabled)
				{
					nextZombie = tempInt;
					tempInt = 20;
				}
				tempInt += 1;
			}
		}
	}
	
	public virtual void spawnZombies()
	{
		// No spawning happens while 20 zombies are listed.
		if (zombieList.Length < 20)
		{
			if ((!indoors) && (!driving))
			{
				spawnCooldown -= Time.deltaTime;
			}
			else if (driving)
			{
				spawnCooldown -= Time.deltaTime;
			}
			else
			{
				// Only when indoors and not driving does the timer run at hidingBonus times normal
				// speed.
				spawnCooldown -= Time.deltaTime * hidingBonus;
			}
		
			if (spawnCooldown <= 0)
			{
				//Spawn a normal zombie or an underground zombie
				if (((UnityEngine.Random.Range(0f, 1f) > undergroundZombies) && (!driving)) || (UnityEngine.Random.Range(0f, 1.5f) > undergroundZombies))
				{
					// If the slot is busy, nothing spawns and the cooldown stays at or below 0.
					// The spawn is then retried next frame with the advanced index.
					if (!zombieScripts[nextZombie].enabled)
					{
						zombieScripts[nextZombie].enabled = true;
						// Surface zombies appear 4.5 units to the negative-x side, flipped to face
						// with x scale -1.
						zombiePen[nextZombie].position = (myTransform.position + new Vector3(-4.5f, -0.015f, 0.17f));
						
						Vector3 tempPosition = zombiePen[nextZombie].localScale;
						tempPosition.x = -1;
						zombiePen[nextZombie].localScale = tempPosition;
						
						zombieScripts[nextZombie].underground = false;
						
						zombieAnims[nextZombie].Play("walk");
						zombieObjects[nextZombie].tag = "Zombie";
						
						assignZombieValues(nextZombie);
						
						// The base delay is maxSpawnDelay minus level times
						// spawnRateIncreasePerLevel, kept between minSpawnDelay and maxSpawnDelay
						// times (1 + spawnRateRandomRange). Up to spawnRateRandomRange of that
						// base is subtracted at random, and the result is clamped to
						// [minSpawnDelay, maxSpawnDelay]. For example, with max 4, min 1, rate
						// 0.1, level 10 and range 0.25, the base is 3 and the delay falls between
						// 2.25 and 3.
						spawnCooldown = Mathf.Clamp((Mathf.Clamp(maxSpawnDelay - (level * spawnRateIncreasePerLevel), minSpawnDelay, (maxSpawnDelay + (maxSpawnDelay*spawnRateRandomRange))) + UnityEngine.Random.Range(-(Mathf.Clamp(maxSpawnDelay - (level * spawnRateIncreasePerLevel), minSpawnDelay, (maxSpawnDelay + (maxSpawnDelay*spawnRateRandomRange)))*spawnRateRandomRange), 0)), minSpawnDelay, maxSpawnDelay);
						if (driving)
						{
							// While driving, the level-based delay is replaced with a short 0.22
							// to 0.5 second gap.
							spawnCooldown = UnityEngine.Random.Range(0.22f, 0.5f);
						}
					}
					
					advanceNextZombie();
					
					updateZombieList();
				}
				else
				{
					if (!zombieScripts[nextZombie].enabled)
					{
						zombieScripts[nextZombie].enabled = true;
						
						if (!driving)
						{
							// Underground zombies appear 5.2 to 7.2 units back while driving.
							// Otherwise they appear between minimumUndergroundDistance and 3.5
							// units back.
							zombiePen[nextZombie].position = (myTransform.position + new Vector3((UnityEngine.Random.Range(minimumUndergroundDistance, 3.5f) * -1), -0.015f, 0.17f));
						}
						else
						{
							zombiePen[nextZombie].position = (myTransform.position + new Vector3((UnityEngine.Random.Range(5.2f, 7.2f) * -1), -0.015f, 0.17f));
						}
						Vector3 tempPosition = zombiePen[nextZombie].localScale;
						tempPosition.x = -1;
						zombiePen[nextZombie].localScale = tempPosition;
						
						// Rewinds the emerge clip so a reused zombie plays it from the start.
						zombieAnims[nextZombie]["emerge"].normalizedTime = 0f;
						
						zombieAnims[nextZombie].Play("walk");
						zombieAnims[nextZombie].Play("emerge");
						
						zombieScripts[nextZombie].underground = true;
						
						zombieObjects[nextZombie].tag = "Zombie";
						
						dirtList[whichDirt].position = (zombiePen[nextZombie].position + new Vector3(0, 0, 0.07f));
						
						dirtAnimList[whichDirt].Play();
						
						StartCoroutine_Auto(hideDirt(whichDirt));
						
						// Four dirt effects are used in rotation, from 0 to 3. Each is lowered
						// again by hideDirt after 3 seconds.
						whichDirt += 1;
						if (whichDirt > 3)
						{
							whichDirt = 0;
						}
						emergeSound.pitch = UnityEngine.Random.Range(0.9f, 1.2f);
						emergeSound.Play();
						
						assignZombieValues(nextZombie);
						
						spawnCooldown = Mathf.Clamp((Mathf.Clamp(maxSpawnDelay - (level * spawnRateIncreasePerLevel), minSpawnDelay, (maxSpawnDelay + (maxSpawnDelay*spawnRateRandomRange))) + UnityEngine.Random.Range(-(Mathf.Clamp(maxSpawnDelay - (level * spawnRateIncreasePerLevel), minSpawnDelay, (maxSpawnDelay + (maxSpawnDelay*spawnRateRandomRange)))*spawnRateRandomRange), 0)), minSpawnDelay, maxSpawnDelay);
						if (driving)
						{
							spawnCooldown = UnityEngine.Random.Range(0.22f, 0.5f);
						}
					}
					
					advanceNextZombie();
				
					updateZombieList();
				}
			}
		}
	}
	
	public virtual void assignZombieValues( int theZombie)
	{
		// Speed grows linearly with level and is scaled by a random factor within
		// ±speedRandomRange. The walk clip plays at moveSpeed / 0.8 times normal, so a speed of
		// 0.8 animates at normal rate.
		zombieScripts[theZombie].moveSpeed = ((minSpeed + (level * speedIncreasePerLevel)) * UnityEngine.Random.Range(1 - speedRandomRange, 1 + speedRandomRange));
		zombieAnims[theZombie]["walk"].speed = zombieScripts[theZombie].moveSpeed/0.8f;
		
		// The cash base, minValue plus level times valueIncreasePerLevel, is kept between 1 and
		// 40. It is then shifted by a rounded random amount of up to ±valueRandomRange of that
		// base.
		zombieScripts[theZombie].cashValue = (Mathf.Clamp(minValue + (level * valueIncreasePerLevel), 1, 40) + Mathf.RoundToInt(UnityEngine.Random.Range(-(Mathf.Clamp(minValue + (level * valueIncreasePerLevel), 1, 40) * valueRandomRange), (Mathf.Clamp(minValue + (level * valueIncreasePerLevel), 1, 40) * valueRandomRange))));
		
		
		// Health uses the same pattern as cash, but its base is not clamped.
		zombieScripts[theZombie].health = (int)((minHealth + (level * healthIncreasePerLevel)) + Mathf.RoundToInt(UnityEngine.Random.Range(-((minHealth + (level * healthIncreasePerLevel)) * healthRandomRange), ((minHealth + (level * healthIncreasePerLevel)) * healthRandomRange))));
		
		zombieScripts[theZombie].attackPower = minAttack + Mathf.RoundToInt(level * attackIncreasePerLevel);
		
		// Now we do some stats changing shit based on what the roll of the dice says
		zombieTypeRoll = UnityEngine.Random.Range(0, 101);
		// Integer division picks one table row per five levels: levels 0 to 4 use row 0, and level
		// 20 and above use row 4. The roll runs from 0 to 100, since the integer upper bound is
		// exclusive.
		zombieTypeHighBound = fastZombieTable[Mathf.Clamp(level / 5, 0, 4)];
		zombieTypeLowBound = slowZombieTable[Mathf.Clamp(level / 5, 0, 4)];
		
		// A roll below the slow bound makes a heavy zombie with four times the attack, health and
		// cash at 0.4 times the speed.
		if (zombieTypeRoll < zombieTypeLowBound)
		{
			zombieScripts[theZombie].attackPower = zombieScripts[theZombie].attackPower * 4;
			zombieScripts[theZombie].health = zombieScripts[theZombie].health * 4;
			zombieScripts[theZombie].moveSpeed = zombieScripts[theZombie].moveSpeed * 0.4f;
			zombieAnims[theZombie]["walk"].speed = zombieScripts[theZombie].moveSpeed/0.8f;
			zombieScripts[theZombie].cashValue = zombieScripts[theZombie].cashValue * 4;
			
			zombieScripts[theZombie].normalTexture = zombieTextureSlow1;
			zombieScripts[theZombie].decapTexture = zombieTextureSlow2;
			zombieScripts[theZombie].textureInit();
		}
		else if (zombieTypeRoll > zombieTypeHighBound)
		{
			// A roll above the fast bound makes a fast zombie: health ×0.3, speed ×3 and cash
			// ×1.6, with health and cash truncated. For example, 10 health becomes 3, and 5 cash
			// becomes 8.
			zombieScripts[theZombie].health = (int)(zombieScripts[theZombie].health * 0.3f);
			zombieScripts[theZombie].moveSpeed = zombieScripts[theZombie].moveSpeed * 3f;
			zombieAnims[theZombie]["walk"].speed = zombieScripts[theZombie].moveSpeed/0.8f;
			zombieScripts[theZombie].cashValue = (int)(zombieScripts[theZombie].cashValue * 1.6f);
			
			zombieScripts[theZombie].normalTexture = zombieTextureFast1;
			zombieScripts[theZombie].decapTexture = zombieTextureFast2;
			zombieScripts[theZombie].textureInit();
		}
		else
		{
			zombieScripts[theZombie].normalTexture = zombieTextureNormal1;
			zombieScripts[theZombie].decapTexture = zombieTextureNormal2;
			zombieScripts[theZombie].textureInit();			
			
		}
	}
	
	public virtual void spawnZombies2()
	{
		if (zombieList.Length < 20)
		{
			// Indoors, this timer only runs when not driving, at hidingBonus speed. Outdoors it
			// runs at normal speed.
			if (indoors)
			{
				if (!(driving))
				{
					spawnCooldown2 -= (Time.deltaTime * hidingBonus);
				}
			}
			else
			{
				spawnCooldown2 -= Time.deltaTime;
			}
			
		
			if (spawnCooldown2 <= 0)
			{
				//Spawn a normal zombie or an underground zombie
				if (UnityEngine.Random.Range(0f, 1f) > undergroundZombies)
				{
					if (!zombieScripts[nextZombie].enabled)
					{
						zombieScripts[nextZombie].enabled = true;
						// Mirrors spawnZombies on the positive-x side, with x scale 1.
						zombiePen[nextZombie].position = (myTransform.position + new Vector3(4.5f, -0.015f, 0.17f));
						Vector3 tempPosition = zombiePen[nextZombie].localScale;
						tempPosition.x = 1;
						zombiePen[nextZombie].localScale = tempPosition;
						
						zombieScripts[nextZombie].underground = false;
						
						zombieAnims[nextZombie].Play("walk");
						zombieObjects[nextZombie].tag = "Zombie";
						
						assignZombieValues(nextZombie);
						
						// Uses the same delay formula as spawnZombies, but multiplies the result
						// by rightLeftBias before the final clamp. This spawner has no short delay
						// for driving.
						spawnCooldown2 = Mathf.Clamp((Mathf.Clamp(maxSpawnDelay - (level * spawnRateIncreasePerLevel),(minSpawnDelay), (maxSpawnDelay + (maxSpawnDelay*spawnRateRandomRange))) + UnityEngine.Random.Range(-(Mathf.Clamp(maxSpawnDelay - (level * spawnRateIncreasePerLevel),(minSpawnDelay), (maxSpawnDelay + (maxSpawnDelay*spawnRateRandomRange))) * spawnRateRandomRange), 0)) * rightLeftBias, minSpawnDelay, maxSpawnDelay);
					}
					
					advanceNextZombie();
				
					updateZombieList();
				}
				else
				{
					if (!zombieScripts[nextZombie].enabled)
					{
						zombieScripts[nextZombie].enabled = true;
						// Underground zombies here always use the on-foot distance range.
						zombiePen[nextZombie].position = (myTransform.position + new Vector3((UnityEngine.Random.Range(minimumUndergroundDistance, 3.5f)*1), -0.015f, 0.17f));
						Vector3 tempPosition = zombiePen[nextZombie].localScale;
						tempPosition.x = 1;
						zombiePen[nextZombie].localScale = tempPosition;
						
						zombieAnims[nextZombie]["emerge"].normalizedTime = 0f;
						
						zombieAnims[nextZombie].Play("walk");
						zombieAnims[nextZombie].Play("emerge");
						
						zombieScripts[nextZombie].underground = true;
						
						zombieObjects[nextZombie].tag = "Zombie";
						
						dirtList[whichDirt].position = (zombiePen[nextZombie].position + new Vector3(0, 0, 0.07f));
						
						dirtAnimList[whichDirt].Play();
						
						StartCoroutine_Auto(hideDirt(whichDirt));
						
						whichDirt += 1;
						if (whichDirt > 3)
						{
							whichDirt = 0;
						}
						emergeSound.pitch = UnityEngine.Random.Range(0.9f, 1.2f);
						emergeSound.Play();
						
						assignZombieValues(nextZombie);
						
						spawnCooldown2 = Mathf.Clamp((Mathf.Clamp(maxSpawnDelay - (level * spawnRateIncreasePerLevel), (minSpawnDelay), (maxSpawnDelay + (maxSpawnDelay*spawnRateRandomRange))) + UnityEngine.Random.Range(-(Mathf.Clamp(maxSpawnDelay - (level * spawnRateIncreasePerLevel), (minSpawnDelay), (maxSpawnDelay + (maxSpawnDelay*spawnRateRandomRange))) * spawnRateRandomRange), 0)) *rightLeftBias, minSpawnDelay, maxSpawnDelay);
					}
					
					advanceNextZombie();
					
					updateZombieList();
				}
			}
		}
	}
	
	/// <summary>
	/// Lowers the given dirt effect to y -10 three seconds after it was placed.
	/// </summary>
	public virtual IEnumerator hideDirt(int theDirt)
	{
		yield return new WaitForSeconds(3);
		
		Vector3 tempPosition = dirtList[theDirt].localPosition;
		tempPosition.y = -10;
		dirtList[theDirt].localPosition = tempPosition;
	}
}
