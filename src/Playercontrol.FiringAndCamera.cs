/*
 * Handles the player's shots, the per-call motion of ejected casings and debris, the camera follow
 * and the sidewalk wrapping, all along the x axis. fireBullet picks targets from zombieList by x
 * distance on the side given by the sign of myTransform.localScale.x, calls
 * ZombieScript.dealDamage, spends ammo, plays sounds, and pushes reused depot transforms onto five
 * parallel lists (shells, shellsX, shellsY, shellsSpin, shellsMaterial). animateParticles reads
 * and shrinks those same lists, so every push and removal must touch all five at the same index.
 * cameraAnimation moves cameraTransform, and endlessSidewalk places the two sidewalk pieces
 * relative to that camera x.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class Playercontrol : MonoBehaviour
{
   	virtual public void fireBullet()
	{
		// Per-shot search state: lastDistance starts at 1000, so a zombie 1000 or more units away
		// is never picked as the closest target.
		closestZombie = null;
		otherScriptFireBullet = null;
		lastDistance = 1000;
		thisDistance = 0;
		// Each weapon branch runs only when that weapon has ammo of its own type; any other case,
		// including an unknown weapon number, falls through to the dry-fire branch at the end.
		if (weapon == 1 && pistolAmmo > 0)
		{
			fireCooldown = 0.01f;
			// Casings are reused from shellCasingDepot by name, cycling shell1 to shell18, so a
			// casing's transform is taken again once the counter wraps.
			tempParticleTransform = shellCasingDepot.Find(RuntimeServices.op_Addition("shell", whichShell));
			// The x offset and the pushed x velocity and spin are multiplied by localScale.x, so
			// casings leave on the side opposite the one the shot targets and mirror with the
			// player.
			tempParticleTransform.position = shellReference.position + new Vector3(0.3f * myTransform.localScale.x, 0.18f, -0.1f);
			tempParticleTransform.rotation = Quaternion.identity;
			whichShell++;
			if (whichShell > 18)
			{
				whichShell = 1;
			}
			// The five pushes belong together because animateParticles reads all five lists with
			// the same index; material 1 marks a casing that bounces before it is retired.
			shells.Push( tempParticleTransform);
			shellsX.Push( UnityEngine.Random.Range(1.7f, 3.7f) * myTransform.localScale.x);
			shellsY.Push( UnityEngine.Random.Range(5.1f, 7.2f));
			shellsSpin.Push( UnityEngine.Random.Range(-1.7f, -5.1f) * myTransform.localScale.x);
			shellsMaterial.Push(1);
			// A zombie counts only when (player x − zombie x) has the same sign as localScale.x
			// and it is nearer than the best so far. With localScale.x = 1, a player at x 5 and
			// zombies at 3 and 1 give distances 2 and 4, so the one at 3 is chosen. The product
			// matches the stored absolute distance only when localScale.x is 1 or −1.
			foreach(GameObject zombie in zombieList)
			{
			// Destroyed zombies still in the list test false here and are skipped.
			if(zombie)
			{
			thisDistance = myTransform.position.x - zombie.transform.position.x;
			if (!(thisDistance * myTransform.localScale.x <= 0))
			{
			if (!(thisDistance * myTransform.localScale.x >= lastDistance))
			{
			closestZombie = zombie;
			lastDistance = Mathf.Abs(thisDistance);
			}
			}
			}
			}
			if (closestZombie)
			{
				otherScriptFireBullet = (ZombieScript)closestZombie.GetComponent("ZombieScript");
				// Tiers are 1-based indexes into the damage arrays; only the closest zombie is
				// hit, with damage type 1.
				otherScriptFireBullet.dealDamage(pistolDamage[pistolTier - 1], 1);
			}
			pistolAmmo--;
			ammoDisplay();
			// soundToggler alternates between two sources so a new shot does not restart the
			// previous one's clip; pitch varies by up to 10% either way.
			if (pistolTier == 3)
			{
				if (soundToggler == 0)
				{
					handgun2aSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					handgun2aSound.Play();
					soundToggler = 1;
				}
				else
				{
					handgun2bSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					handgun2bSound.Play();
					soundToggler = 0;
				}
			}
			else
			{
				if (soundToggler == 0)
				{
					handgun1Sound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					handgun1Sound.Play();
					soundToggler = 1;
				}
				else
				{
					handgun1bSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					handgun1bSound.Play();
					soundToggler = 0;
				}
			}
		}
		else if (weapon == 2 && shotgunAmmo > 0)
		{
			fireCooldown = 0.01f;
			
			// Shotgun hulls cycle through only two reused objects, shotty1 and shotty2.
			tempParticleTransform = shellCasingDepot.Find(RuntimeServices.op_Addition("shotty", whichShotty));
			tempParticleTransform.position = shellReference.position + new Vector3(0.8f * myTransform.localScale.x, 0.18f, 0.1f);
			tempParticleTransform.rotation = Quaternion.identity;
			whichShotty++;
			if (whichShotty > 2)
			{
				whichShotty = 1;
			}
			shells.Push( tempParticleTransform);
			shellsX.Push( UnityEngine.Random.Range(1.7f, 3.7f) * myTransform.localScale.x);
			shellsY.Push( UnityEngine.Random.Range(6.1f, 8.2f));
			shellsSpin.Push( UnityEngine.Random.Range(-3.7f, -5.1f) * myTransform.localScale.x);
			shellsMaterial.Push(1);
			foreach(GameObject zombie in zombieList)
			{
						if(zombie)
						{
			thisDistance = myTransform.position.x - zombie.transform.position.x;
			if (!(thisDistance * myTransform.localScale.x <= 0))
			{
			if (!(thisDistance * myTransform.localScale.x >= lastDistance))
			{
			closestZombie = zombie;
			lastDistance = Mathf.Abs(thisDistance);
			}
			}
			}
			}
			if (closestZombie)
			{
				damage = shotgunDamage[shotgunTier - 1];
				otherScriptFireBullet = (ZombieScript)closestZombie.GetComponent("ZombieScript");
				// Damage falls off with range: five times the tier damage minus five per unit of
				// distance, kept in 1..100. Tier damage 10 at distance 3 gives 50 − 15 = 35; at
				// distance 12 it gives −10, clamped to 1.
				otherScriptFireBullet.dealDamage(Mathf.Clamp(damage + damage * 4 - Mathf.RoundToInt(lastDistance * 5), 1, 100), 1);
			}
			shotgunAmmo--;
			ammoDisplay();
			// Integer Random.Range excludes its upper bound, so this picks 0 or 1 with even odds.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				shotgun1Sound.Play();
			}
			else
			{
				shotgun2Sound.Play();
			}
		}
		else if (weapon == 3 && automaticAmmo > 0)
		{
			fireCooldown = 0.01f;
			
			// Shares the whichShell counter with the pistol, so both weapons draw from the same 18
			// casings.
			tempParticleTransform = shellCasingDepot.Find(RuntimeServices.op_Addition("shell", whichShell));
			if (automaticTier == 1)
			{
				tempParticleTransform.position = shellReference.position + new Vector3(0.3f * myTransform.localScale.x, 0.18f, -0.1f);
			}
			else
			{
				// Tiers above 1 eject from a point further out along x, level with shellReference.
				tempParticleTransform.position = shellReference.position + new Vector3(0.9f * myTransform.localScale.x, 0, 0.1f);
			}
			tempParticleTransform.rotation = Quaternion.identity;
			whichShell++;
			if (whichShell > 18)
			{
				whichShell = 1;
			}
			shells.Push( tempParticleTransform);
			shellsX.Push( UnityEngine.Random.Range(1.7f, 3.7f) * myTransform.localScale.x);
			shellsY.Push( UnityEngine.Random.Range(5.1f, 7.2f));
			shellsSpin.Push( UnityEngine.Random.Range(-1.7f, -5.1f) * myTransform.localScale.x);
			shellsMaterial.Push(1);
			foreach(GameObject zombie in zombieList)
			{
						if(zombie)
						{
			thisDistance = myTransform.position.x - zombie.transform.position.x;
			if (!(thisDistance * myTransform.localScale.x <= 0))
			{
			if (!(thisDistance * myTransform.localScale.x >= lastDistance))
			{
			closestZombie = zombie;
			lastDistance = Mathf.Abs(thisDistance);
			}
			}
			}
			}
			if (closestZombie)
			{
				otherScriptFireBullet = (ZombieScript)closestZombie.GetComponent("ZombieScript");
				otherScriptFireBullet.dealDamage(automaticDamage[automaticTier - 1], 1);
			}
			automaticAmmo--;
			ammoDisplay();
			// Tier 3 uses a single source with no alternation; the other tiers alternate like the
			// pistol.
			if (automaticTier == 3)
			{
				minigun1Sound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
				minigun1Sound.Play();
			}
			else
			{
				if (soundToggler == 0)
				{
					automatic1Sound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					automatic1Sound.Play();
					soundToggler = 1;
				}
				else
				{
					automatic1bSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					automatic1bSound.Play();
					soundToggler = 0;
				}
			}
		}
		else if (weapon == 4 && explosiveAmmo > 0)
		{
			fireCooldown = 0.01f;
			
			// The explosion position is an x offset from the player; with no target it sits 2.65
			// units out on the targeted side.
			var explosionXposition = 2.65f * -myTransform.localScale.x;
			foreach(GameObject zombie in zombieList)
			{
						if(zombie)
						{
			thisDistance = myTransform.position.x - zombie.transform.position.x;
			if (!(thisDistance * myTransform.localScale.x <= 0))
			{
			if (!(thisDistance * myTransform.localScale.x >= lastDistance))
			{
			closestZombie = zombie;
			lastDistance = Mathf.Abs(thisDistance);
			}
			}
			}
			}
			if (closestZombie)
			{
				explosionXposition = closestZombie.transform.position.x - myTransform.position.x;
			}
			// A blast nearer than its own radius (0.8 per tier) is pushed out to exactly that
			// radius, so its damage band never starts behind the player. Tier 2 with a target 1
			// unit away: radius 1.6, so the offset becomes 1.6 on the targeted side.
			if (!(Mathf.Abs(explosionXposition) >= 0.8f * explosiveTier))
			{
				explosionXposition = 0.8f * explosiveTier * -myTransform.localScale.x;
			}
			// Visual size grows with tier; a tier outside 1..3 creates no explosion object here.
			if (explosiveTier == 1)
			{
				generateExplosion(new Vector3(1.5f, 1.5f, 1.5f), explosionXposition);
			}
			else if (explosiveTier == 2)
			{
				generateExplosion(new Vector3(2.1f, 2.1f, 2.1f), explosionXposition);
			}
			else if (explosiveTier == 3)
			{
				generateExplosion(new Vector3(2.7f, 2.7f, 2.7f), explosionXposition);
			}
			// Every zombie whose forward distance lies strictly inside |offset| ± radius takes
			// type 2 damage, not just the closest. Tier 2 with offset 3 hits zombies between 1.4
			// and 4.6 units ahead.
			foreach(GameObject zombie in zombieList)
			{
						if(zombie)
						{
			thisDistance = myTransform.position.x - zombie.transform.position.x;
			if (!(thisDistance * myTransform.localScale.x <= Mathf.Abs(explosionXposition) - 0.8f * explosiveTier))
			{
			if (!(thisDistance * myTransform.localScale.x >= Mathf.Abs(explosionXposition) + 0.8f * explosiveTier))
			{
			otherScriptFireBullet = (ZombieScript)zombie.GetComponent("ZombieScript");
			otherScriptFireBullet.dealDamage(explosiveDamage[explosiveTier - 1], 2);
			}
			}
			}
			}
			explosiveAmmo--;
			ammoDisplay();
			explosionSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			explosionSound.Play();
		}
		else if (weapon == 5 && sustainedAmmo > 0)
		{
			fireCooldown = 0.01f;
			
			// The tier selects the reach and damage types 3, 4 or 5; for any other tier damageType
			// keeps its previous value.
			var sustainedReach = sustainedRange[sustainedTier - 1];
			if (sustainedTier == 1)
			{
				damageType = 3;
			}
			else if (sustainedTier == 2)
			{
				damageType = 4;
			}
			else if (sustainedTier == 3)
			{
				damageType = 5;
			}
			// Unlike the single-target weapons, every zombie ahead and nearer than the reach is
			// damaged on each shot.
			foreach(GameObject zombie in zombieList)
			{
						if(zombie)
						{
			thisDistance = myTransform.position.x - zombie.transform.position.x;
			if (!(thisDistance * myTransform.localScale.x <= 0))
			{
			if (!(thisDistance * myTransform.localScale.x >= sustainedReach))
			{
			otherScriptFireBullet = (ZombieScript)zombie.GetComponent("ZombieScript");
			otherScriptFireBullet.dealDamage(sustainedDamage[sustainedTier - 1], damageType);
			// chainsawingSomething is only ever set to true in this method, never cleared.
			if (damageType == 3)
			{
				chainsawingSomething = true;
			}
			}
			}
			}
			}
			if (sustainedTier == 3)
			{
				// Tier 3 lines the laser up with shellReference and mirrors it with the player; a
				// laser already animating is rewound to 10% instead of restarted, so continuous
				// firing keeps it showing.
				laserRoot.position = shellReference.position;
				{
					Vector3 laserScale = laserRoot.localScale;
					laserScale.x = myTransform.localScale.x;
					laserRoot.localScale = laserScale;
				}
				if (laserAnimation["laser"].enabled)
				{
					laserAnimation["laser"].normalizedTime = 0.1f;
				}
				else
				{
					laserAnimation.Play();
				}
			}
			sustainedAmmo--;
			ammoDisplay();
			if (sustainedTier == 1)
			{
				// A chainsaw volume of exactly 0 stays 0; any other volume is reset to 0.6..0.8.
				// Play restarts the clip on every shot.
				if (chainsawSound.volume != 0)
				{
					chainsawSound.volume = UnityEngine.Random.Range(0.6f, 0.8f);
				}
				chainsawSound.pitch = UnityEngine.Random.Range(1f, 1.1f);
				chainsawSound.Play();
			}
			else if (sustainedTier == 2)
			{
				// Flamer and laser start their loop and a one-off burst only when the loop is not
				// already playing, so continuous firing does not restart them.
				if (flamerLoopSound.isPlaying)
				{
				}
				else
				{
					flamerLoopSound.Play();
					flamerBurstSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					flamerBurstSound.Play();
				}
			}
			else if (sustainedTier == 3)
			{
				if (laserLoopSound.isPlaying)
				{
				}
				else
				{
					laserLoopSound.Play();
					laserBurstSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					laserBurstSound.Play();
				}
			}
		}
		else
		{
			// Empty or unknown weapon: a longer cooldown of 3, the dry-fire sound, and both firing
			// animations switched off.
			fireCooldown = 3f;
			dryFireSound.Play();
			fireAnim.enabled = false;
			runningfireAnim.enabled = false;
		}
	}

	/// <summary>
	/// Moves every tracked particle by its stored velocity times deltaTime, subtracts 35 per second
	/// from its y velocity, and handles landing at the floor height 0.08 according to its material
	/// code.
	/// </summary>
	virtual public void animateParticles()
	{
		Transform shellTransform = null;
		tempSpawn = null;
		int i = 0;
		// shells.length is read again on each pass, and every removal is followed by i-- so the
		// entry that shifts into slot i is not skipped.
		for ( i = 0; i < shells.length; i++)
		{
			tempMaterial = RuntimeServices.UnboxInt32(shellsMaterial[i]);
			// Entries with material 6 are neither moved nor removed here.
			if (tempMaterial != 6)
			{
				shellTransform = (Transform) shells[i];
				tempX = RuntimeServices.UnboxSingle(shellsX[i]);
				tempY = RuntimeServices.UnboxSingle(shellsY[i]);
				tempSpin = RuntimeServices.UnboxSingle(shellsSpin[i]);
				shellTransform.Translate(tempX * Time.deltaTime, tempY * Time.deltaTime, 0, Space.World);

				// A spin of 777 is a marker, not a speed: the particle is then angled from its
				// vertical velocity instead of spun.
				if (tempSpin != 777)
				{
					shellTransform.Rotate(0, 0, tempSpin * 360 * Time.deltaTime);
				}
				else if (!(tempX <= 0))
				{
					// For x velocity above 0, tempY is clamped to −10..10 and mapped to 180..360
					// degrees: tempY 0 gives (10/2)·18 + 180 = 270, and tempY −10 gives 180.
					angleCalc = Mathf.Clamp(tempY + 10, 0, 20) / 2;
					Vector3 euler = shellTransform.localEulerAngles;
					euler.z = angleCalc * 18 + 180;
					shellTransform.localEulerAngles = euler;
				}
				else
				{
					// Otherwise tempY −10 gives (−20/2)·−18 = 180, tempY 0 gives 90, and tempY 10
					// gives 0.
					angleCalc = Mathf.Clamp(tempY - 10, -20, 0) / 2;
					Vector3 euler = shellTransform.localEulerAngles;
					euler.z = angleCalc * -18;
					shellTransform.localEulerAngles = euler;
				}

				// The stored velocity gets gravity, while this pass's landing checks still use
				// tempY, the value from before it.
				shellsY[i] = tempY - 35f * Time.deltaTime;
				if (tempMaterial == 1)
				{
					// A casing at or below the floor that is falling at 8 or less, or rising, is
					// retired: parked at y −5 and dropped from all five lists.
					if (!(shellTransform.position.y > 0.08f) && !(tempY < -8f))
					{
						Vector3 shellPos = shellTransform.position;
						shellPos.y = -5;
						shellTransform.position = shellPos;
						shells.RemoveAt(i);
						shellsX.RemoveAt(i);
						shellsY.RemoveAt(i);
						shellsSpin.RemoveAt(i);
						shellsMaterial.RemoveAt(i);
						i--;
					}
					else if (!(shellTransform.position.y > 0.08f))
					{
						// A faster landing snaps to the floor and bounces at half speed,
						// overwriting the gravity update: tempY −12 becomes 6.
						Vector3 shellPos = shellTransform.position;
						shellPos.y = 0.08f;
						shellTransform.position = shellPos;
						shellsY[i] = tempY * -0.5f;
					}
				}
				else
				{
					if (tempMaterial == 2)
					{
						if (!(shellTransform.position.y > 0.08f))
						{
							// Materials 2, 3 and 4 each leave a reused decal where they land, just
							// below the floor and 0.1 further along z, cycling pile1..5,
							// bonepile1..5 and puddle1..15 respectively.
							tempSpawn = shellCasingDepot.Find(RuntimeServices.op_Addition("pile", whichMeatPile));
							tempSpawn.position = shellTransform.position;
							Vector3 spawnPos = tempSpawn.position;
							spawnPos.y = -0.02f;
							tempSpawn.position = spawnPos;
							spawnPos = tempSpawn.position;
							spawnPos.z = tempSpawn.position.z + 0.1f;
							tempSpawn.position = spawnPos;
							tempSpawn.rotation = Quaternion.identity;
							whichMeatPile++;
							if (whichMeatPile > 5)
							{
								whichMeatPile = 1;
							}
							Vector3 shellPos = shellTransform.position;
							shellPos.y = -5;
							shellTransform.position = shellPos;
							shells.RemoveAt(i);
							shellsX.RemoveAt(i);
							shellsY.RemoveAt(i);
							shellsSpin.RemoveAt(i);
							shellsMaterial.RemoveAt(i);
							i--;
							// The entry has been removed, so continue skips the remaining material
							// checks for this index.
							continue;
						}
					}
					if (tempMaterial == 3)
					{
						if (!(shellTransform.position.y > 0.08f))
						{
							tempSpawn = shellCasingDepot.Find(RuntimeServices.op_Addition("bonepile", whichBonepile));
							tempSpawn.position = shellTransform.position;
							Vector3 spawnPos = tempSpawn.position;
							spawnPos.y = -0.02f;
							tempSpawn.position = spawnPos;
							spawnPos = tempSpawn.position;
							spawnPos.z = tempSpawn.position.z + 0.1f;
							tempSpawn.position = spawnPos;
							tempSpawn.rotation = Quaternion.identity;
							whichBonepile++;
							if (whichBonepile > 5)
							{
								whichBonepile = 1;
							}
							Vector3 shellPos = shellTransform.position;
							shellPos.y = -5;
							shellTransform.position = shellPos;
							shells.RemoveAt(i);
							shellsX.RemoveAt(i);
							shellsY.RemoveAt(i);
							shellsSpin.RemoveAt(i);
							shellsMaterial.RemoveAt(i);
							i--;
							continue;
						}
					}
					if (tempMaterial == 4)
					{
						if (!(shellTransform.position.y > 0.08f))
						{
							tempSpawn = shellCasingDepot.Find(RuntimeServices.op_Addition("puddle", whichPuddle));
							tempSpawn.position = shellTransform.position;
							Vector3 spawnPos = tempSpawn.position;
							spawnPos.y = -0.02f;
							tempSpawn.position = spawnPos;
							spawnPos = tempSpawn.position;
							spawnPos.z = tempSpawn.position.z + 0.1f;
							tempSpawn.position = spawnPos;
							tempSpawn.rotation = Quaternion.identity;
							whichPuddle++;
							if (whichPuddle > 15)
							{
								whichPuddle = 1;
							}
							Vector3 shellPos = shellTransform.position;
							shellPos.y = -5;
							shellTransform.position = shellPos;
							shells.RemoveAt(i);
							shellsX.RemoveAt(i);
							shellsY.RemoveAt(i);
							shellsSpin.RemoveAt(i);
							shellsMaterial.RemoveAt(i);
							i--;
							continue;
						}
					}
					// Material 5 is retired on landing without leaving anything behind.
					if (tempMaterial == 5)
					{
						if (!(shellTransform.position.y > 0.08f))
						{
							Vector3 shellPos = shellTransform.position;
							shellPos.y = -5;
							shellTransform.position = shellPos;
							shells.RemoveAt(i);
							shellsX.RemoveAt(i);
							shellsY.RemoveAt(i);
							shellsSpin.RemoveAt(i);
							shellsMaterial.RemoveAt(i);
							i--;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Eases the camera toward a target: Lerp with t = rate·deltaTime closes that fraction of the
	/// gap per call, so rate 5.5 at 60 frames per second closes about 9%. At 5.5 frames per second
	/// or fewer, t reaches 1 and the camera jumps to the target.
	/// </summary>
	virtual public void cameraAnimation()
	{
		if (!indoors)
		{
			// Outdoors the camera sits 0.7 units toward lower x when localScale.x is exactly 1 and
			// toward higher x for any other value, at a fixed height.
			if (myTransform.localScale.x == 1)
			{
				Vector3 posX = cameraTransform.position;
				posX.x = Mathf.Lerp(cameraTransform.position.x, myTransform.position.x - 0.7f, 5.5f * Time.deltaTime);
				cameraTransform.position = posX;
				Vector3 posY = cameraTransform.position;
				posY.y = Mathf.Lerp(cameraTransform.position.y, 0.8321476f, 5.5f * Time.deltaTime);
				cameraTransform.position = posY;
			}
			else
			{
				Vector3 posX = cameraTransform.position;
				posX.x = Mathf.Lerp(cameraTransform.position.x, myTransform.position.x + 0.7f, 5.5f * Time.deltaTime);
				cameraTransform.position = posX;
				Vector3 posY = cameraTransform.position;
				posY.y = Mathf.Lerp(cameraTransform.position.y, 0.8321476f, 5.5f * Time.deltaTime);
				cameraTransform.position = posY;
			}
			// Camera x is held between levelEnd.x + 3 and levelStart.x − 3, with at most one bound
			// applied per call.
			if (!(cameraTransform.position.x <= levelStart.position.x - 3))
			{
				Vector3 clamped = cameraTransform.position;
				clamped.x = levelStart.position.x - 3;
				cameraTransform.position = clamped;
			}
			else if (!(cameraTransform.position.x >= levelEnd.position.x + 3))
			{
				Vector3 clamped = cameraTransform.position;
				clamped.x = levelEnd.position.x + 3;
				cameraTransform.position = clamped;
			}
		}
		else if (indoors && !driving)
		{
				Vector3 posX = cameraTransform.position;
				posX.x = Mathf.Lerp(cameraTransform.position.x, door.position.x, 5.5f * Time.deltaTime);
				cameraTransform.position = posX;
				Vector3 posY = cameraTransform.position;
				posY.y = Mathf.Lerp(cameraTransform.position.y, 1.1f, 5.5f * Time.deltaTime);
				cameraTransform.position = posY;
		}
		else if (indoors && driving)
		{
				// Indoors while driving it eases faster, at rate 9.5, toward 1.7 units below the
				// door's x, and keeps the same level clamp as outdoors.
				Vector3 posX = cameraTransform.position;
				posX.x = Mathf.Lerp(cameraTransform.position.x, door.position.x - 1.7f, 9.5f * Time.deltaTime);
				cameraTransform.position = posX;
				Vector3 posY = cameraTransform.position;
				posY.y = Mathf.Lerp(cameraTransform.position.y, 0.8321476f, 9.5f * Time.deltaTime);
				cameraTransform.position = posY;
			if (!(cameraTransform.position.x <= levelStart.position.x - 3))
			{
				Vector3 clamped = cameraTransform.position;
				clamped.x = levelStart.position.x - 3;
				cameraTransform.position = clamped;
			}
			else if (!(cameraTransform.position.x >= levelEnd.position.x + 3))
			{
				Vector3 clamped = cameraTransform.position;
				clamped.x = levelEnd.position.x + 3;
				cameraTransform.position = clamped;
			}
		}
	}

	/// <summary>
	/// Keeps two sidewalk pieces near the camera: a piece 8 or more units toward higher x moves
	/// back 16, and one more than 8 toward lower x moves forward 16. With the camera at 0,
	/// sidewalk1 at 9 moves to −7. The else-if chain moves at most one piece per call, and
	/// sidewalk2 is checked only when sidewalk1 needs no move.
	/// </summary>
	virtual public void endlessSidewalk()
	{
		if (!(sidewalk1.position.x - cameraTransform.position.x < 8))
		{
			Vector3 swPos = sidewalk1.position;
			swPos.x = sidewalk1.position.x - 16;
			sidewalk1.position = swPos;
		}
		else if (!(sidewalk1.position.x - cameraTransform.position.x >= -8))
		{
			Vector3 swPos = sidewalk1.position;
			swPos.x = sidewalk1.position.x + 16;
			sidewalk1.position = swPos;
		}
		else if (!(sidewalk2.position.x - cameraTransform.position.x < 8))
		{
			Vector3 swPos = sidewalk2.position;
			swPos.x = sidewalk2.position.x - 16;
			sidewalk2.position = swPos;
		}
		else if (!(sidewalk2.position.x - cameraTransform.position.x >= -8))
		{
			Vector3 swPos = sidewalk2.position;
			swPos.x = sidewalk2.position.x + 16;
			sidewalk2.position = swPos;
		}
	}
}
