/*
 * Spawns pooled gore pieces with randomized motion, keeps the health bar, cash counter and ammo
 * counter in step with the player's numbers, cycles weapons, and applies house loot with a rising
 * reward icon. Gore pieces are found by name in shellCasingDepot, placed, and recorded in five
 * parallel stacks (shells, shellsX, shellsY, shellsSpin, shellsMaterial), each of which gets
 * exactly one push per piece so their entries stay aligned. The HUD methods compare the live value
 * against a last-shown copy and redraw only on change. weaponSwap and lootHouse change ammo or
 * weapon and then call ammoDisplay or cashDisplay themselves so the counters refresh in the same
 * frame, while animateLootIcons moves the icon that lootHouse creates.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Playercontrol : MonoBehaviour
{
    
    /// <summary>
    /// Emits one brain, one eyeball, two spleens, three blood pieces, two organs and one limb at
    /// whatPosition, eleven pieces in all. Each piece is reused rather than created: its name is a
    /// prefix plus a rotating counter, so a sixth brain reuses the first one. Every piece gets a
    /// jitter of up to ±0.2 in x and ±0.4 in y, a random z rotation and a uniform scale. The pushed
    /// horizontal value is offset by whatDirection, e.g. whatDirection 1 turns the brain range
    /// -2.2..2.2 into -1.2..3.2.
    /// </summary>
    public virtual void chainsawDeath(Vector3 whatPosition, float whatDirection)
    {
        Transform it = null;
        Vector3 angles;
        float scale;
        // The name is "brains" followed by the counter, e.g. whichBrain 3 finds "brains3"; the
        // lookup assumes that child exists.
        it = shellCasingDepot.Find(RuntimeServices.op_Addition("brains", whichBrain));
        it.position = whatPosition + new Vector3(
                          UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.4f, 0.4f),
                          0f);
        // Euler angles are copied, edited and written back because a Transform's angle vector
        // cannot be changed in place.
        angles = it.localEulerAngles;
        angles.z = UnityEngine.Random.Range(0f, 360f);
        it.localEulerAngles = angles;
        scale = UnityEngine.Random.Range(1.3f, 1.4f);
        it.localScale = new Vector3(scale, scale, scale);
        // The counter wraps from 5 back to 1, so only the children numbered 1 to 5 are ever used.
        whichBrain = whichBrain + 1;
        if (whichBrain > 5)
        {
            whichBrain = 1;
        }

        // All five stacks are pushed together for every piece; skipping one push would shift every
        // later entry onto the wrong piece.
        shells.Push(it);
        shellsX.Push(UnityEngine.Random.Range(-2.2f, 2.2f) + whatDirection);
        shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
        shellsSpin.Push(UnityEngine.Random.Range(-3.2f, 3.3f));
        shellsMaterial.Push(2);
        it = shellCasingDepot.Find(RuntimeServices.op_Addition("eyeball", whichEyeball));
        it.position = whatPosition + new Vector3(
                          UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.4f, 0.4f),
                          0f);
        angles = it.localEulerAngles;
        angles.z = UnityEngine.Random.Range(0f, 360f);
        it.localEulerAngles = angles;
        // Both bounds are 1.7, so the eyeball scale is fixed at 1.7.
        scale = UnityEngine.Random.Range(1.7f, 1.7f);
        it.localScale = new Vector3(scale, scale, scale);
        whichEyeball = whichEyeball + 1;
        if (whichEyeball > 5)
        {
            whichEyeball = 1;
        }

        shells.Push(it);
        shellsX.Push(UnityEngine.Random.Range(-4.2f, 4.2f) + whatDirection);
        shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
        shellsSpin.Push(UnityEngine.Random.Range(-3.2f, -1.3f));
        shellsMaterial.Push(2);
        it = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
        it.position = whatPosition + new Vector3(
                          UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.4f, 0.4f),
                          0f);
        angles = it.localEulerAngles;
        angles.z = UnityEngine.Random.Range(0f, 360f);
        it.localEulerAngles = angles;
        scale = UnityEngine.Random.Range(1.1f, 1.5f);
        it.localScale = new Vector3(scale, scale, scale);
        whichSpleen = whichSpleen + 1;
        if (whichSpleen > 5)
        {
            whichSpleen = 1;
        }

        shells.Push(it);
        shellsX.Push(UnityEngine.Random.Range(0.2f, 3.2f) + whatDirection);
        shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
        shellsSpin.Push(UnityEngine.Random.Range(-1.2f, -1.3f));
        shellsMaterial.Push(5);
        // The second spleen takes the counter already advanced by the first, so the two spleens of
        // one call are different children, e.g. "spleen2" then "spleen3".
        it = shellCasingDepot.Find(RuntimeServices.op_Addition("spleen", whichSpleen));
        it.position = whatPosition + new Vector3(
                          UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.4f, 0.4f),
                          0f);
        angles = it.localEulerAngles;
        angles.z = UnityEngine.Random.Range(0f, 360f);
        it.localEulerAngles = angles;
        scale = UnityEngine.Random.Range(1.1f, 1.4f);
        it.localScale = new Vector3(scale, scale, scale);
        whichSpleen = whichSpleen + 1;
        if (whichSpleen > 5)
        {
            whichSpleen = 1;
        }

        shells.Push(it);
        // Unlike the first spleen's positive range, this one is negative, so the two spleens leave
        // on opposite sides of whatDirection.
        shellsX.Push(UnityEngine.Random.Range(-3.2f, -0.2f) + whatDirection);
        shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
        shellsSpin.Push(UnityEngine.Random.Range(-1.2f, -1.3f));
        shellsMaterial.Push(5);
        int i = 1;
        // With i starting at 1 and a bound of 4, this loop runs three times, taking three
        // consecutive blood children.
        while (i < 4)
        {
            it = shellCasingDepot.Find(RuntimeServices.op_Addition("blood", whichBlood));
            it.position = whatPosition + new Vector3(
                              UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.4f, 0.4f),
                              0f);
            angles = it.localEulerAngles;
            angles.z = UnityEngine.Random.Range(0f, 360f);
            it.localEulerAngles = angles;
            scale = UnityEngine.Random.Range(0.8f, 1.9f);
            it.localScale = new Vector3(scale, scale, scale);
            whichBlood = whichBlood + 1;
            // Blood cycles over 15 children instead of 5, so up to five calls' worth of blood can
            // be on screen before a child is reused.
            if (whichBlood > 15)
            {
                whichBlood = 1;
            }

            shells.Push(it);
            shellsX.Push(UnityEngine.Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
            // Blood pieces push the constant 777 instead of a random spin, unlike every other
            // piece in this method.
            shellsSpin.Push(777);
            shellsMaterial.Push(4);
            i++;
        }

        i = 1;
        // Runs twice, for two organs.
        while (i < 3)
        {
            it = shellCasingDepot.Find(RuntimeServices.op_Addition("organ", whichOrgan));
            it.position = whatPosition + new Vector3(
                              UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.4f, 0.4f),
                              0f);
            angles = it.localEulerAngles;
            angles.z = UnityEngine.Random.Range(0f, 360f);
            it.localEulerAngles = angles;
            scale = UnityEngine.Random.Range(1.4f, 1.9f);
            it.localScale = new Vector3(scale, scale, scale);
            whichOrgan = whichOrgan + 1;
            if (whichOrgan > 5)
            {
                whichOrgan = 1;
            }

            shells.Push(it);
            shellsX.Push(UnityEngine.Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
            shellsSpin.Push(UnityEngine.Random.Range(-3.2f, -1.3f));
            shellsMaterial.Push(2);
            i++;
        }

        i = 1;
        // Runs once, so only one limb is emitted per call.
        while (i < 2)
        {
            it = shellCasingDepot.Find(RuntimeServices.op_Addition("limb", whichLimb));
            it.position = whatPosition + new Vector3(
                              UnityEngine.Random.Range(-0.2f, 0.2f), UnityEngine.Random.Range(-0.4f, 0.4f),
                              0f);
            angles = it.localEulerAngles;
            angles.z = UnityEngine.Random.Range(0f, 360f);
            it.localEulerAngles = angles;
            scale = UnityEngine.Random.Range(1f, 1.3f);
            it.localScale = new Vector3(scale, scale, scale);
            whichLimb = whichLimb + 1;
            if (whichLimb > 5)
            {
                whichLimb = 1;
            }

            shells.Push(it);
            shellsX.Push(UnityEngine.Random.Range(-4.2f, 4.2f) + whatDirection);
            shellsY.Push(UnityEngine.Random.Range(1.1f, 8.2f));
            shellsSpin.Push(UnityEngine.Random.Range(-3.2f, -1.3f));
            shellsMaterial.Push(3);
            i++;
        }
    }
    
    /// <summary>
    /// Rescales both bar transforms along x to the health fraction, only when health has changed,
    /// and then makes healthBar2 blink for a while. The division uses float copies, so health 30 of
    /// maxHealth 120 gives a scale of 0.25 even if the fields are whole numbers.
    /// </summary>
    public virtual void healthBar()
    {
        if (health != lastDisplayedHealth)
        {
            float currentHealth = health;
            float fullHealth = maxHealth;
            float ratio = currentHealth / fullHealth;
            Vector3 scale1 = healthBar1.localScale;
            scale1.x = ratio;
            healthBar1.localScale = scale1;
            Vector3 scale2 = healthBar2.localScale;
            scale2.x = currentHealth / fullHealth;
            healthBar2.localScale = scale2;
            // Recording the shown value stops the rescale and the flash restart from running every
            // frame.
            lastDisplayedHealth = health;
            // Any change, up or down, starts a 0.6 second blink window.
            healthBarFlash = 0.6f;
        }

        if (healthBarFlash > 0)
        {
            healthBarFlash -= Time.deltaTime;
            // Each frame during the window flips healthBar2 between local y 1 and -0.5762576,
            // which produces the blink. The exact float comparisons work because only these two
            // values are ever written here; a bar at any other y is left alone.
            if (healthBar2.localPosition.y == 1)
            {
                Vector3 position = healthBar2.localPosition;
                position.y = -0.5762576f;
                healthBar2.localPosition = position;
            }
            else if (healthBar2.localPosition.y == -0.5762576f)
            {
                Vector3 position = healthBar2.localPosition;
                position.y = 1;
                healthBar2.localPosition = position;
            }
        }
        else if (healthBar2.localPosition.y != 1)
        {
            Vector3 position = healthBar2.localPosition;
            position.y = 1;
            healthBar2.localPosition = position;
        }
    }
    
    /// <summary>
    /// Redraws the cash counter only when cash differs from what is shown. Each digit is its own
    /// pooled transform named by digit and slot, so repeated digits such as the two 5s in 55 use
    /// different objects.
    /// </summary>
    public virtual void cashDisplay()
    {
        int index = 0;
        
        if (cashDisplayed != cash)
        {
            
            // Digits from the previous value are moved to local y 3 and forgotten, so only the new
            // digits stay at marker positions.
            foreach (Transform it in lastUsedDigits)
            {
                Vector3 position = it.localPosition;
                position.y = 3;
                it.localPosition = position;
            }
            lastUsedDigits.Clear();
            // The clamp is written back into cash itself, so cash never goes above 9999 or below 0
            // after a redraw.
            if (cash > 9999)
            {
                cash = 9999;
            }
            else if (cash < 0)
            {
                cash = 0;
            }

            cashDisplayed = cash;
            cashString = cash.ToString();
            // Slots count from the right. For cash 305, index 2 gives "cash51" at cashmarker1,
            // index 1 gives "cash02" at cashmarker2, and index 0 gives "cash33" at cashmarker3.
            for (index = cashString.Length - 1; index >= 0; index--)
            {
                Transform it = UI.Find(
                    RuntimeServices.op_Addition(RuntimeServices.op_Addition("cash", cashString[index]),
                        cashString.Length - index));
                it.position = UI.Find(RuntimeServices.op_Addition("corner_topRight/cashmarker",
                    cashString.Length - index)).position;
                lastUsedDigits.Push(it);
            }

            // The dollar sign sits one slot past the leftmost digit, e.g. cashmarker4 for a
            // three-digit amount.
            dollarSign.position = UI.Find(RuntimeServices.op_Addition("corner_topRight/cashmarker",
                cashString.Length + 1)).position;
        }
    }
    
    /// <summary>
    /// Draws the ammo count of the current weapon and switches the weapon icon between its normal
    /// and greyed forms when that count reaches or leaves zero. Only the selected weapon's count is
    /// shown, so a change to another weapon's ammo causes no redraw until that weapon is selected.
    /// </summary>
    public virtual void ammoDisplay()
    {
        // A weapon value outside 1 to 5 leaves tempAmmo as it was from the previous call.
        if (weapon == 1)
        {
            tempAmmo = pistolAmmo;
        }
        else if (weapon == 2)
        {
            tempAmmo = shotgunAmmo;
        }
        else if (weapon == 3)
        {
            tempAmmo = automaticAmmo;
        }
        else if (weapon == 4)
        {
            tempAmmo = explosiveAmmo;
        }
        else if (weapon == 5)
        {
            tempAmmo = sustainedAmmo;
        }

        int index = 0;
        
        if (ammoDisplayed != tempAmmo)
        {
            
            // Digits from the previous count are moved to local y 3 and dropped from the list, as
            // in cashDisplay.
            foreach (Transform it in lastUsedAmmoDigits)
            {
                Vector3 position = it.localPosition;
                position.y = 3;
                it.localPosition = position;
            }
            lastUsedAmmoDigits.Clear();
            // Only the copy in tempAmmo is clamped to 0..999; the per-weapon ammo field is not
            // changed here.
            if (tempAmmo > 999)
            {
                tempAmmo = 999;
            }
            else if (tempAmmo < 0)
            {
                tempAmmo = 0;
            }

            ammoDisplayed = tempAmmo;
            ammoString = tempAmmo.ToString();
            // Unlike the cash counter, slots count from the left: for 42, "ammo41" goes to
            // ammomarker1 and "ammo22" to ammomarker2.
            for (index = ammoString.Length - 1; index >= 0; index--)
            {
                Transform it = UI.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("ammo", ammoString[index]),
                    index + 1));
                it.position =
                    UI.Find(RuntimeServices.op_Addition("corner_topLeft/ammomarker", index + 1)).position;
                lastUsedAmmoDigits.Push(it);
            }

            // An empty weapon swaps in its "2" icon unless the player is meleeing. The name is the
            // weapon number followed by "2", e.g. "32" for weapon 3.
            if (tempAmmo == 0 && !meleeing)
            {
                weaponGreyOut = true;
                // The icon enlarged before goes back to scale 1 so only one icon is ever shown
                // enlarged.
                if (oversizedGunIcon)
                    oversizedGunIcon.localScale = new Vector3(1f, 1f, 1f);
                oversizedGunIcon = UI.Find(RuntimeServices.op_Addition(weapon, "2"));
                // The greyed icon is placed over the normal "<weapon>1" icon with a z offset of
                // 0.1.
                oversizedGunIcon.position = UI.Find(RuntimeServices.op_Addition(weapon, "1")).position +
                                            new Vector3(0.0f, 0.0f, 0.1f);
                oversizedGunIcon.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
            else if (tempAmmo > 0 && weaponGreyOut)
            {
                weaponGreyOut = false;
                Vector3 position = UI.Find(RuntimeServices.op_Addition(weapon, "2")).localPosition;
                position.x = 9;
                UI.Find(RuntimeServices.op_Addition(weapon, "2")).localPosition = position;
                oversizedGunIcon = UI.Find(RuntimeServices.op_Addition(weapon, "1"));
                oversizedGunIcon.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
        }
    }
    
    /// <summary>
    /// Switches weapon, either to the next owned one when requestedWeapon is 0 or straight to
    /// requestedWeapon 1 to 5. It then resets texture, autofire, animation set, icon and ammo
    /// counter. Nothing but silentMode and the animation references changes while enterAnim is
    /// enabled. A silentMode of 1 keeps the old icons in place, and any non-zero silentMode skips
    /// the icon enlargement and swap sound. silentMode is cleared at the end, so it lasts for a
    /// single call.
    /// </summary>
    public virtual void weaponSwap(int requestedWeapon)
    {
        if (!enterAnim.enabled)
        {
            // A looping flamer sound is cut and the stop sound played so it does not carry over to
            // the next weapon.
            if (flamerLoopSound.isPlaying)
            {
                flamerLoopSound.Stop();
                flamerStopSound.Play();
            }

            // The current weapon's normal and greyed icons are both moved to local x 9 before the
            // new weapon's icon is placed.
            if (weaponsOwned > 1 && silentMode != 1)
            {
                fireCooldown = 0;
                soundToggler = 0;
                Vector3 iconPosition = UI.Find(RuntimeServices.op_Addition(weapon, "1")).localPosition;
                iconPosition.x = 9;
                UI.Find(RuntimeServices.op_Addition(weapon, "1")).localPosition = iconPosition;
                Vector3 greyIconPosition = UI.Find(RuntimeServices.op_Addition(weapon, "2")).localPosition;
                greyIconPosition.x = 9;
                UI.Find(RuntimeServices.op_Addition(weapon, "2")).localPosition = greyIconPosition;
            }

            // && binds tighter than ||, so a direct request of 2 selects the shotgun whatever
            // weaponsOwned is, while requestedWeapon 0 only steps forward from weapon 1 when at
            // least two weapons are owned.
            if (weapon == 1 && weaponsOwned >= 2 && requestedWeapon == 0
                || requestedWeapon == 2)
            {
                weapon = 2;
                animset = 2;
                // A tier outside 1 to 3 leaves the previous texture on the renderer; shotgun tier
                // 3 is the only shotgun tier with autofire.
                if (shotgunTier == 1)
                {
                    myRenderer.material.mainTexture = shotgunTexture1;
                    autofire = false;
                }
                else if (shotgunTier == 2)
                {
                    myRenderer.material.mainTexture = shotgunTexture2;
                    autofire = false;
                }
                else if (shotgunTier == 3)
                {
                    myRenderer.material.mainTexture = shotgunTexture3;
                    autofire = true;
                }
            }
            else if (weapon == 2 && weaponsOwned >= 3 && requestedWeapon == 0
                     || requestedWeapon == 3)
            {
                weapon = 3;
                autofire = true;
                if (automaticTier == 1)
                {
                    animset = 1;
                    myRenderer.material.mainTexture = automaticTexture1;
                }
                else if (automaticTier == 2)
                {
                    animset = 2;
                    myRenderer.material.mainTexture = automaticTexture2;
                }
                else if (automaticTier == 3)
                {
                    animset = 3;
                    myRenderer.material.mainTexture = automaticTexture3;
                }
            }
            else if (weapon == 3 && weaponsOwned >= 4 && requestedWeapon == 0
                     || requestedWeapon == 4)
            {
                weapon = 4;
                autofire = false;
                if (explosiveTier == 1)
                {
                    animset = 2;
                    myRenderer.material.mainTexture = explosiveTexture1;
                }
                else if (explosiveTier == 2)
                {
                    animset = 5;
                    myRenderer.material.mainTexture = explosiveTexture2;
                }
                else if (explosiveTier == 3)
                {
                    animset = 5;
                    myRenderer.material.mainTexture = explosiveTexture3;
                }
            }
            else if (weapon == 4 && weaponsOwned == 5 && requestedWeapon == 0
                     || requestedWeapon == 5)
            {
                weapon = 5;
                autofire = true;
                if (sustainedTier == 1)
                {
                    animset = 4;
                    myRenderer.material.mainTexture = sustainedTexture1;
                }
                else if (sustainedTier == 2)
                {
                    animset = 6;
                    myRenderer.material.mainTexture = sustainedTexture2;
                }
                else if (sustainedTier == 3)
                {
                    animset = 6;
                    myRenderer.material.mainTexture = sustainedTexture3;
                }
            }
            else if (weapon == 2 && weaponsOwned <= 2 || weapon == 3 && weaponsOwned <= 3 ||
                     weapon == 4 && weaponsOwned <= 4 || weapon == 5
                     || requestedWeapon == 1)
            {
                weapon = 1;
                autofire = false;
                animset = 1;
                if (pistolTier == 1) myRenderer.material.mainTexture = pistolTexture1;
                else if (pistolTier == 2) myRenderer.material.mainTexture = pistolTexture2;
                else if (pistolTier == 3) myRenderer.material.mainTexture = pistolTexture3;
            }

            // The icon named by the weapon number and "1", e.g. "21", moves to the weapon marker
            // and becomes the enlarged icon.
            oversizedGunIcon = UI.Find(RuntimeServices.op_Addition(weapon, "1"));
            oversizedGunIcon.position = UI.Find("corner_topLeft/weaponmarker").position;
            if (silentMode == 0)
                oversizedGunIcon.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            // -1 can never equal the clamped count, which is at least 0, so the following
            // ammoDisplay call always redraws for the new weapon.
            ammoDisplayed = -1;
            ammoDisplay();
            // Plays the idle clip for the chosen set, e.g. "idle2", and turns off both fire
            // animations.
            myAnimation.Play(RuntimeServices.op_Addition("idle", animset));
            fireAnim.enabled = false;
            runningfireAnim.enabled = false;
            if (health > 0 && silentMode == 0)
                weaponSwapSound.Play();
        }

        silentMode = 0;
        // Runs even when the swap was skipped, so animation references are refreshed on every
        // call.
        updateAnimationReferences();
    }
    
    /// <summary>
    /// Stores a snapshot of the objects tagged "Zombie"; objects tagged later are missing from
    /// zombieList until this is called again.
    /// </summary>
    public virtual void updateZombieList()
    {
        zombieList = GameObject.FindGameObjectsWithTag("Zombie");
    }
    
    /// <summary>
    /// Applies a house's reward once, using the looted flag, and plays the money sound. It moves
    /// any survivor flag onto spawnSurvivor and heals skin 6 players. It then adds cash or ammo,
    /// refreshes the matching counter and spawns the rising reward icon. A reward string that
    /// matches none of the branches still marks the house looted and plays the sound, but adds
    /// nothing and spawns no icon.
    /// </summary>
    public virtual void lootHouse(HouseScript theHouse)
    {
        if (!theHouse.looted)
        {
            theHouse.looted = true;
            if (theHouse.survivor)
            {
                spawnSurvivor = true;
                // Clearing the house's flag after copying it keeps the same survivor from being
                // handed over twice.
                theHouse.survivor = false;
            }

            moneySound.Play();
            if (playerSkin == 6)
            {
                // The heal is capped, e.g. 95 of 100 becomes 103 and then 100.
                health += 8;
                if (health > maxHealth)
                    health = maxHealth;
            }

            // An icon still rising from an earlier loot is removed before a new one takes the
            // animatedLootIcon reference.
            if (animatedLootIcon)
                UnityEngine.Object.Destroy(animatedLootIcon.gameObject);
            if (theHouse.reward == "cash")
            {
                // cash is not clamped here; the following cashDisplay call limits it to 9999 when
                // it redraws.
                cash += theHouse.cashValue;
                cashDisplay();
                // The icon appears 1.3 above and 2 in z from the door transform, not from the
                // house, and starts at scale 1.4 so animateLootIcons can shrink it.
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconCash,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "pistolAmmo1")
            {
                // Each ammo reward is clamped to 0..999 straight away, matching the largest number
                // the three-digit counter can show.
                pistolAmmo += 25;
                pistolAmmo = Mathf.Clamp(pistolAmmo, 0, 999);
                // The counter only changes if the pistol is the current weapon, because
                // ammoDisplay shows just that weapon's count.
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconPistol1,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "pistolAmmo2")
            {
                pistolAmmo += 50;
                pistolAmmo = Mathf.Clamp(pistolAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconPistol2,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "pistolAmmo3")
            {
                pistolAmmo += 100;
                pistolAmmo = Mathf.Clamp(pistolAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconPistol3,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "shottyAmmo1")
            {
                // Shotgun and explosive rewards are smaller than pistol, automatic and sustained
                // ones: 5, 10 and 20 per tier rather than 25, 50 and 100.
                shotgunAmmo += 5;
                shotgunAmmo = Mathf.Clamp(shotgunAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconShotty1,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "shottyAmmo2")
            {
                shotgunAmmo += 10;
                shotgunAmmo = Mathf.Clamp(shotgunAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconShotty2,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "shottyAmmo3")
            {
                shotgunAmmo += 20;
                shotgunAmmo = Mathf.Clamp(shotgunAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconShotty3,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "autoAmmo1")
            {
                automaticAmmo += 25;
                automaticAmmo = Mathf.Clamp(automaticAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconAuto1,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "autoAmmo2")
            {
                automaticAmmo += 50;
                automaticAmmo = Mathf.Clamp(automaticAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconAuto2,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "autoAmmo3")
            {
                automaticAmmo += 100;
                automaticAmmo = Mathf.Clamp(automaticAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconAuto3,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "explosiveAmmo1")
            {
                explosiveAmmo += 5;
                explosiveAmmo = Mathf.Clamp(explosiveAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconExplosive1,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "explosiveAmmo2")
            {
                explosiveAmmo += 10;
                explosiveAmmo = Mathf.Clamp(explosiveAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconExplosive2,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "explosiveAmmo3")
            {
                explosiveAmmo += 20;
                explosiveAmmo = Mathf.Clamp(explosiveAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconExplosive3,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "sustainedAmmo1")
            {
                sustainedAmmo += 25;
                sustainedAmmo = Mathf.Clamp(sustainedAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconSustained1,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "sustainedAmmo2")
            {
                sustainedAmmo += 50;
                sustainedAmmo = Mathf.Clamp(sustainedAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconSustained2,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
            else if (theHouse.reward == "sustainedAmmo3")
            {
                sustainedAmmo += 100;
                sustainedAmmo = Mathf.Clamp(sustainedAmmo, 0, 999);
                ammoDisplay();
                animatedLootIcon = (Transform)UnityEngine.Object.Instantiate(lootIconSustained3,
                    door.position + new Vector3(0.0f, 1.3f, 2f),
                    UnityEngine.Quaternion.identity);
                animatedLootIcon.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            }
        }
    }
    
    /// <summary>
    /// Moves the single live loot icon upward by 0.4 world units per second and eases its scale
    /// toward 0.9, destroying it at world y 2.5. With the door at y 0, the icon starts at 1.3 and
    /// takes 1.2 / 0.4 = 3 seconds to get there.
    /// </summary>
    public virtual void animateLootIcons()
    {
        if (animatedLootIcon)
        {
            animatedLootIcon.Translate(0.0f, 0.4f * Time.deltaTime, 0.0f, Space.World);
            // The lerp factor 8 × deltaTime is about 0.13 at 60 frames per second, so each frame
            // closes about 13% of the gap from 1.4 toward 0.9.
            animatedLootIcon.localScale = Vector3.Lerp(animatedLootIcon.localScale,
                new Vector3(0.9f, 0.9f, 0.9f), 8f * Time.deltaTime);
            // After the destroy takes effect, the Unity object test above reads false, so the icon
            // stops being moved without its reference being cleared.
            if (animatedLootIcon.position.y >= 2.5f)
                UnityEngine.Object.Destroy(animatedLootIcon.gameObject);
        }
    }
}
