/*
 * Part of the player component that applies a chosen skin's textures and stats, drives a vehicle,
 * reads mouse input, fits HUD corners to the screen, and runs a per-frame input coroutine.
 * switchSkin sets runSpeed, meleeStrikeDelay and the bonus fields. The input coroutine reads these
 * for movement, melee timing and damage, and animateCar and ejectFromCar use them too.
 * updateAnimationReferences must follow any change to animset: the coroutine plays clips by the
 * name built from animset, but fades them through the cached idleAnim, fireAnim and
 * runningfireAnim references. ejectFromCar calls switchSkin again to restore the on-foot state
 * after driving.
 */
using UnityEngine;

public partial class Playercontrol : MonoBehaviour
{
    /// <summary>
    /// Caches the six animation states that belong to the current animset. For example, animset 3
    /// binds idleAnim to "idle3" and fireAnim to "fire3". Values outside 1 to 6 leave every
    /// reference unchanged, so the previous set stays bound.
    /// </summary>
    public virtual void updateAnimationReferences()
    {
        // Each branch differs only by the digit appended to the clip names. A new set needs its
        // clips named the same way and a branch here.
        if (animset == 1)
        {
            idleAnim = myAnimation["idle1"];
            runAnim = myAnimation["run1"];
            fireAnim = myAnimation["fire1"];
            runningfireAnim = myAnimation["runningfire1"];
            pingAnim = myAnimation["ping1"];
            enterAnim = myAnimation["enter1"];
        }
        else
        {
            if (animset == 2)
            {
                idleAnim = myAnimation["idle2"];
                runAnim = myAnimation["run2"];
                fireAnim = myAnimation["fire2"];
                runningfireAnim = myAnimation["runningfire2"];
                pingAnim = myAnimation["ping2"];
                enterAnim = myAnimation["enter2"];
            }
            else
            {
                if (animset == 3)
                {
                    idleAnim = myAnimation["idle3"];
                    runAnim = myAnimation["run3"];
                    fireAnim = myAnimation["fire3"];
                    runningfireAnim = myAnimation["runningfire3"];
                    pingAnim = myAnimation["ping3"];
                    enterAnim = myAnimation["enter3"];
                }
                else
                {
                    if (animset == 4)
                    {
                        idleAnim = myAnimation["idle4"];
                        runAnim = myAnimation["run4"];
                        fireAnim = myAnimation["fire4"];
                        runningfireAnim = myAnimation["runningfire4"];
                        pingAnim = myAnimation["ping4"];
                        enterAnim = myAnimation["enter4"];
                    }
                    else
                    {
                        if (animset == 5)
                        {
                            idleAnim = myAnimation["idle5"];
                            runAnim = myAnimation["run5"];
                            fireAnim = myAnimation["fire5"];
                            runningfireAnim = myAnimation["runningfire5"];
                            pingAnim = myAnimation["ping5"];
                            enterAnim = myAnimation["enter5"];
                        }
                        else
                        {
                            if (animset == 6)
                            {
                                idleAnim = myAnimation["idle6"];
                                runAnim = myAnimation["run6"];
                                fireAnim = myAnimation["fire6"];
                                runningfireAnim = myAnimation["runningfire6"];
                                pingAnim = myAnimation["ping6"];
                                enterAnim = myAnimation["enter6"];
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies skin 1 to 7: 18 textures from that skin's array, one optional accessory renderer,
    /// run and melee timing, and the damage and cash modifiers. Any other value stores playerSkin
    /// and hides all accessories but changes nothing else, so the previous skin's textures and
    /// stats remain.
    /// </summary>
    public virtual void switchSkin(int whichSkin)
    {
        playerSkin = whichSkin;
        // All three accessories are hidden first so that at most one, enabled by the chosen skin
        // below, stays visible.
        clownHair.enabled = false;
        bandana.enabled = false;
        goredana.enabled = false;
        if (whichSkin == 1)
        {
            // Every skin array needs at least 18 entries. Index 0 is the melee texture, 1 to 16
            // the weapon poses, 17 the dead texture.
            playerMeleeTexture = hickSkin[0];
            pistolTexture1 = hickSkin[1];
            pistolTexture2 = hickSkin[2];
            pistolTexture3 = hickSkin[3];
            shotgunTexture1 = hickSkin[4];
            shotgunTexture2 = hickSkin[5];
            shotgunTexture3 = hickSkin[6];
            automaticTexture1 = hickSkin[7];
            automaticTexture2 = hickSkin[8];
            automaticTexture3 = hickSkin[9];
            automaticTexture3b = hickSkin[10];
            explosiveTexture1 = hickSkin[11];
            explosiveTexture2 = hickSkin[12];
            explosiveTexture3 = hickSkin[13];
            sustainedTexture1 = hickSkin[14];
            sustainedTexture2 = hickSkin[15];
            sustainedTexture3 = hickSkin[16];
            deadTexture = hickSkin[17];
            // The run clip speeds are only rewritten when runSpeed actually changes. Skins that
            // share 1.8 therefore leave the clip speeds as they are when switching between them.
            if (runSpeed != 1.8F)
            {
                runSpeed = 1.8F;
                // Clip speed 1 is paired with runSpeed 1.8. The other skins scale roughly with it:
                // 2.4 with 1.3, 2.0 with 1.14, 1.6 with 0.9.
                myAnimation["run1"].speed = 1F;
                myAnimation["run2"].speed = 1F;
                myAnimation["run3"].speed = 1F;
                myAnimation["run4"].speed = 1F;
                myAnimation["run5"].speed = 1F;
                myAnimation["run6"].speed = 1F;
            }

            // The input coroutine waits meleeStrikeDelay seconds before it checks for hits.
            // meleeAnim.speed is changed together with it, for example 0.2 with 2.1, or 0.43 with
            // 1.
            if (meleeStrikeDelay != 0.32F)
            {
                meleeStrikeDelay = 0.32F;
                meleeAnim.speed = 1.6F;
            }

            // Every branch sets all ten modifiers, so values from a previous skin never carry over
            // into a valid skin.
            bonusMeleeDamage = 0;
            critMod = 0;
            bonusBulletDamage = 1F;
            damageIntake = 1F;
            housesWithCash = 40;
            bonusAmmoChance = 0;
            bonusCash = 1F;
            bonusExplosiveDamage = 1F;
            bonusChainsawDamage = 1F;
            bonusSustainedDamage = 1F;
        }

        if (whichSkin == 2)
        {
            playerMeleeTexture = ninjaSkin[0];
            pistolTexture1 = ninjaSkin[1];
            pistolTexture2 = ninjaSkin[2];
            pistolTexture3 = ninjaSkin[3];
            shotgunTexture1 = ninjaSkin[4];
            shotgunTexture2 = ninjaSkin[5];
            shotgunTexture3 = ninjaSkin[6];
            automaticTexture1 = ninjaSkin[7];
            automaticTexture2 = ninjaSkin[8];
            automaticTexture3 = ninjaSkin[9];
            automaticTexture3b = ninjaSkin[10];
            explosiveTexture1 = ninjaSkin[11];
            explosiveTexture2 = ninjaSkin[12];
            explosiveTexture3 = ninjaSkin[13];
            sustainedTexture1 = ninjaSkin[14];
            sustainedTexture2 = ninjaSkin[15];
            sustainedTexture3 = ninjaSkin[16];
            deadTexture = ninjaSkin[17];
            // Skin 2 also enables the bandana accessory, runs faster and strikes sooner. It adds 3
            // melee damage and 15 critMod, takes 1.2 times the incoming damage and earns 0.6 times
            // the cash.
            bandana.enabled = true;
            if (runSpeed != 2.4F)
            {
                runSpeed = 2.4F;
                myAnimation["run1"].speed = 1.3F;
                myAnimation["run2"].speed = 1.3F;
                myAnimation["run3"].speed = 1.3F;
                myAnimation["run4"].speed = 1.3F;
                myAnimation["run5"].speed = 1.3F;
                myAnimation["run6"].speed = 1.3F;
            }

            if (meleeStrikeDelay != 0.2F)
            {
                meleeStrikeDelay = 0.2F;
                meleeAnim.speed = 2.1F;
            }

            bonusMeleeDamage = 3;
            critMod = 15;
            bonusBulletDamage = 1F;
            damageIntake = 1.2F;
            housesWithCash = 40;
            bonusAmmoChance = 0;
            bonusCash = 0.6F;
            bonusExplosiveDamage = 1F;
            bonusChainsawDamage = 1F;
            bonusSustainedDamage = 1F;
        }

        if (whichSkin == 3)
        {
            playerMeleeTexture = clownSkin[0];
            pistolTexture1 = clownSkin[1];
            pistolTexture2 = clownSkin[2];
            pistolTexture3 = clownSkin[3];
            shotgunTexture1 = clownSkin[4];
            shotgunTexture2 = clownSkin[5];
            shotgunTexture3 = clownSkin[6];
            automaticTexture1 = clownSkin[7];
            automaticTexture2 = clownSkin[8];
            automaticTexture3 = clownSkin[9];
            automaticTexture3b = clownSkin[10];
            explosiveTexture1 = clownSkin[11];
            explosiveTexture2 = clownSkin[12];
            explosiveTexture3 = clownSkin[13];
            sustainedTexture1 = clownSkin[14];
            sustainedTexture2 = clownSkin[15];
            sustainedTexture3 = clownSkin[16];
            deadTexture = clownSkin[17];
            // Skin 3 shows the clown hair. It takes double damage but gets 1.5 times cash and
            // housesWithCash of 60.
            clownHair.enabled = true;
            if (runSpeed != 2F)
            {
                runSpeed = 2F;
                myAnimation["run1"].speed = 1.14F;
                myAnimation["run2"].speed = 1.14F;
                myAnimation["run3"].speed = 1.14F;
                myAnimation["run4"].speed = 1.14F;
                myAnimation["run5"].speed = 1.14F;
                myAnimation["run6"].speed = 1.14F;
            }

            if (meleeStrikeDelay != 0.32F)
            {
                meleeStrikeDelay = 0.32F;
                meleeAnim.speed = 1.6F;
            }

            bonusMeleeDamage = 0;
            critMod = 0;
            bonusBulletDamage = 1F;
            damageIntake = 2F;
            housesWithCash = 60;
            bonusAmmoChance = 0;
            bonusCash = 1.5F;
            bonusExplosiveDamage = 1F;
            bonusChainsawDamage = 1F;
            bonusSustainedDamage = 1F;
        }

        if (whichSkin == 4)
        {
            playerMeleeTexture = goreSkin[0];
            pistolTexture1 = goreSkin[1];
            pistolTexture2 = goreSkin[2];
            pistolTexture3 = goreSkin[3];
            shotgunTexture1 = goreSkin[4];
            shotgunTexture2 = goreSkin[5];
            shotgunTexture3 = goreSkin[6];
            automaticTexture1 = goreSkin[7];
            automaticTexture2 = goreSkin[8];
            automaticTexture3 = goreSkin[9];
            automaticTexture3b = goreSkin[10];
            explosiveTexture1 = goreSkin[11];
            explosiveTexture2 = goreSkin[12];
            explosiveTexture3 = goreSkin[13];
            sustainedTexture1 = goreSkin[14];
            sustainedTexture2 = goreSkin[15];
            sustainedTexture3 = goreSkin[16];
            deadTexture = goreSkin[17];
            // Skin 4 shows the goredana. It gets 1.2 times bullet damage and a bonusAmmoChance of
            // 30, but takes 3 times the damage and has housesWithCash of 20.
            goredana.enabled = true;
            if (runSpeed != 1.8F)
            {
                runSpeed = 1.8F;
                myAnimation["run1"].speed = 1F;
                myAnimation["run2"].speed = 1F;
                myAnimation["run3"].speed = 1F;
                myAnimation["run4"].speed = 1F;
                myAnimation["run5"].speed = 1F;
                myAnimation["run6"].speed = 1F;
            }

            if (meleeStrikeDelay != 0.32F)
            {
                meleeStrikeDelay = 0.32F;
                meleeAnim.speed = 1.6F;
            }

            bonusMeleeDamage = 0;
            critMod = 0;
            bonusBulletDamage = 1.2F;
            damageIntake = 3F;
            housesWithCash = 20;
            bonusAmmoChance = 30;
            bonusCash = 0.9F;
            bonusExplosiveDamage = 1F;
            bonusChainsawDamage = 1F;
            bonusSustainedDamage = 1F;
        }

        if (whichSkin == 5)
        {
            // Skin 5 is the only skin whose melee swing uses meleeWeapons2 in the input coroutine.
            // It is slower on foot and in melee, with bonusMeleeDamage -1. It gets 1.75 times
            // bullet damage and takes 0.75 times the damage.
            playerMeleeTexture = copSkin[0];
            pistolTexture1 = copSkin[1];
            pistolTexture2 = copSkin[2];
            pistolTexture3 = copSkin[3];
            shotgunTexture1 = copSkin[4];
            shotgunTexture2 = copSkin[5];
            shotgunTexture3 = copSkin[6];
            automaticTexture1 = copSkin[7];
            automaticTexture2 = copSkin[8];
            automaticTexture3 = copSkin[9];
            automaticTexture3b = copSkin[10];
            explosiveTexture1 = copSkin[11];
            explosiveTexture2 = copSkin[12];
            explosiveTexture3 = copSkin[13];
            sustainedTexture1 = copSkin[14];
            sustainedTexture2 = copSkin[15];
            sustainedTexture3 = copSkin[16];
            deadTexture = copSkin[17];
            if (runSpeed != 1.6F)
            {
                runSpeed = 1.6F;
                myAnimation["run1"].speed = 0.9F;
                myAnimation["run2"].speed = 0.9F;
                myAnimation["run3"].speed = 0.9F;
                myAnimation["run4"].speed = 0.9F;
                myAnimation["run5"].speed = 0.9F;
                myAnimation["run6"].speed = 0.9F;
            }

            if (meleeStrikeDelay != 0.43F)
            {
                meleeStrikeDelay = 0.43F;
                meleeAnim.speed = 1F;
            }

            bonusMeleeDamage = -1;
            critMod = -100;
            bonusBulletDamage = 1.75F;
            damageIntake = 0.75F;
            housesWithCash = 40;
            bonusAmmoChance = 0;
            bonusCash = 0.9F;
            bonusExplosiveDamage = 1F;
            bonusChainsawDamage = 1F;
            bonusSustainedDamage = 1F;
        }

        if (whichSkin == 6)
        {
            playerMeleeTexture = docSkin[0];
            pistolTexture1 = docSkin[1];
            pistolTexture2 = docSkin[2];
            pistolTexture3 = docSkin[3];
            shotgunTexture1 = docSkin[4];
            shotgunTexture2 = docSkin[5];
            shotgunTexture3 = docSkin[6];
            automaticTexture1 = docSkin[7];
            automaticTexture2 = docSkin[8];
            automaticTexture3 = docSkin[9];
            automaticTexture3b = docSkin[10];
            explosiveTexture1 = docSkin[11];
            explosiveTexture2 = docSkin[12];
            explosiveTexture3 = docSkin[13];
            sustainedTexture1 = docSkin[14];
            sustainedTexture2 = docSkin[15];
            sustainedTexture3 = docSkin[16];
            deadTexture = docSkin[17];
            if (runSpeed != 1.8F)
            {
                runSpeed = 1.8F;
                myAnimation["run1"].speed = 1F;
                myAnimation["run2"].speed = 1F;
                myAnimation["run3"].speed = 1F;
                myAnimation["run4"].speed = 1F;
                myAnimation["run5"].speed = 1F;
                myAnimation["run6"].speed = 1F;
            }

            if (meleeStrikeDelay != 0.32F)
            {
                meleeStrikeDelay = 0.32F;
                meleeAnim.speed = 1.6F;
            }

            bonusMeleeDamage = 0;
            critMod = -100;
            bonusBulletDamage = 1F;
            damageIntake = 1F;
            housesWithCash = 40;
            bonusAmmoChance = 0;
            bonusCash = 1F;
            bonusExplosiveDamage = 1F;
            bonusChainsawDamage = 1F;
            bonusSustainedDamage = 1F;
        }

        if (whichSkin == 7)
        {
            // Skin 7 only changes the weapon-type multipliers: explosive 3.2, chainsaw 4.5 and
            // sustained 0.3. Its other stats match skin 1.
            playerMeleeTexture = workerSkin[0];
            pistolTexture1 = workerSkin[1];
            pistolTexture2 = workerSkin[2];
            pistolTexture3 = workerSkin[3];
            shotgunTexture1 = workerSkin[4];
            shotgunTexture2 = workerSkin[5];
            shotgunTexture3 = workerSkin[6];
            automaticTexture1 = workerSkin[7];
            automaticTexture2 = workerSkin[8];
            automaticTexture3 = workerSkin[9];
            automaticTexture3b = workerSkin[10];
            explosiveTexture1 = workerSkin[11];
            explosiveTexture2 = workerSkin[12];
            explosiveTexture3 = workerSkin[13];
            sustainedTexture1 = workerSkin[14];
            sustainedTexture2 = workerSkin[15];
            sustainedTexture3 = workerSkin[16];
            deadTexture = workerSkin[17];
            if (runSpeed != 1.8F)
            {
                runSpeed = 1.8F;
                myAnimation["run1"].speed = 1F;
                myAnimation["run2"].speed = 1F;
                myAnimation["run3"].speed = 1F;
                myAnimation["run4"].speed = 1F;
                myAnimation["run5"].speed = 1F;
                myAnimation["run6"].speed = 1F;
            }

            if (meleeStrikeDelay != 0.32F)
            {
                meleeStrikeDelay = 0.32F;
                meleeAnim.speed = 1.6F;
            }

            bonusMeleeDamage = 0;
            critMod = 0;
            bonusBulletDamage = 1F;
            damageIntake = 1F;
            housesWithCash = 40;
            bonusAmmoChance = 0;
            bonusCash = 1F;
            bonusExplosiveDamage = 3.2F;
            bonusChainsawDamage = 4.5F;
            bonusSustainedDamage = 0.3F;
        }
    }

    /// <summary>
    /// Moves the vehicle, stored as masterHouseList[6], along -x at gas units per second. While
    /// driving, the player moves along with it; after exit, the vehicle coasts while gas drains.
    /// Any zombie inside the vehicle's span while gas is positive is crushed, and the engine or
    /// helicopter loop follows the driving state.
    /// </summary>
    public virtual void animateCar()
    {
        if (driving && !(gas <= 0))
        {
            Vector3 playerPosition = myTransform.position;
            // The player and the vehicle get the same -gas * deltaTime shift, which keeps the
            // player in place relative to the vehicle. Gas is not drained in this branch.
            playerPosition.x = myTransform.position.x - gas * Time.deltaTime;
            myTransform.position = playerPosition;
            Vector3 carPosition = masterHouseList[6].position;
            carPosition.x = masterHouseList[6].position.x - gas * Time.deltaTime;
            masterHouseList[6].position = carPosition;
        }
        else if (!driving && !(gas <= 0))
        {
            Vector3 carPosition = masterHouseList[6].position;
            carPosition.x = masterHouseList[6].position.x - gas * Time.deltaTime;
            masterHouseList[6].position = carPosition;
            // Coasting loses 6 gas per second. For example, gas 3 stops the vehicle after about
            // 0.5 s; a frame that overshoots leaves gas negative until the next branch.
            gas = gas - Time.deltaTime * 6F;
        }
        else if (!driving && !(gas >= 0))
        {
            // A negative gas left by the coasting drain is clamped to 0 on a later call, so later
            // movement never reverses direction.
            gas = 0;
        }

        // The crush check only runs while the vehicle moves. Both bounds are strict, so a zombie
        // exactly level with vehicleFront or vehicleBack is not hit.
        if (!(gas <= 0))
        {
            int i = 0;
            var zombies = zombieList;
            int zombieCount = zombies.Length;
            for (; i < zombieCount; i++)
            {
                GameObject zombie = zombies[i];
                // Entries of zombieList may be destroyed or empty, and Unity's bool conversion
                // skips those.
                if (zombie)
                {
                    if (!(zombie.transform.position.x <= vehicleFront.position.x))
                    {
                        if (!(zombie.transform.position.x >= vehicleBack.position.x))
                        {
                            otherScriptFireBullet = (ZombieScript)zombie.GetComponent("ZombieScript");
                            // 10000 damage is applied on every frame the zombie stays inside the
                            // span.
                            otherScriptFireBullet.dealDamage(10000, 2);
                        }
                    }
                }
            }
        }

        // The helicopter flag picks which loop sound is used. Each loop starts only while driving
        // with positive gas, and stops as soon as driving is false, even while the vehicle still
        // coasts.
        if (!helicopter)
        {
            if (!(gas <= 0) && driving && !engineLoopSound.isPlaying)
            {
                engineLoopSound.Play();
            }
            else
            {
                if (engineLoopSound.isPlaying && !driving)
                {
                    engineLoopSound.Stop();
                }
            }
        }
        else
        {
            if (!(gas <= 0) && driving && !helicopterSound.isPlaying)
            {
                helicopterSound.Play();
            }
            else
            {
                if (helicopterSound.isPlaying && !driving)
                {
                    helicopterSound.Stop();
                }
            }
        }
    }

    /// <summary>
    /// Returns the player to foot after driving or being indoors. It resets the door button state,
    /// stops the firing clip, shows the player renderer and reapplies the current skin. Then it
    /// faces the player toward +x scale and replays the enter clip from the start.
    /// </summary>
    public virtual void ejectFromCar()
    {
        doorButton = 1;
        doorButtonReset = 0;
        indoors = false;
        // The clip name is built by appending animset, so animset 2 stops "fire2".
        myAnimation.Stop(Boo.Lang.Runtime.RuntimeServices.op_Addition("fire", animset));
        // driving is read before it is cleared below. The door only crossfades to idle when
        // leaving a vehicle, not when leaving a building.
        if (driving)
        {
            doorAnim.CrossFade("idle", 1F);
        }

        driving = false;
        myRenderer.enabled = true;
        // Calling switchSkin with the stored skin number reapplies its textures, accessory and
        // stats.
        switchSkin(playerSkin);
        Vector3 playerScale = myTransform.localScale;
        playerScale.x = 1;
        myTransform.localScale = playerScale;
        // enterAnim comes from updateAnimationReferences. Rewinding it to 0 makes the following
        // Play start the clip from its first frame.
        enterAnim.enabled = true;
        enterAnim.normalizedTime = 0F;
        myAnimation.Play(Boo.Lang.Runtime.RuntimeServices.op_Addition("enter", animset));
    }

    /// <summary>
    /// Stands in for touch input with the mouse. fakeTouchCount is reset on each call and becomes 1
    /// only while the left button is held. inputRay is only refreshed then, so it keeps its last
    /// value otherwise.
    /// </summary>
    public virtual void fakeTouches()
    {
        fakeTouchCount = 0;
        if (Input.GetMouseButton(0))
        {
            inputRay = cameraCamera.ScreenPointToRay(Input.mousePosition);
            fakeTouchCount++;
        }
    }

    /// <summary>
    /// Fits the four HUD corner anchors inside a 2% margin of the camera viewport, once the
    /// camera's object is active. hudAdjusted is set before the loops, so the adjustment happens
    /// only once per component.
    /// </summary>
    public virtual void HUDadjust()
    {
        if (!hudAdjusted && cameraCamera.gameObject.active)
        {
            hudAdjusted = true;
            // Moves the left corners by +0.01 world units at a time until their viewport x is at
            // most 0.02. The right corners below move by -0.01 until they reach at least 0.98. A
            // corner already inside its margin is not moved.
            for (; cameraCamera.WorldToViewportPoint(topLeftCorner.position).x > 0.02F; )
            {
                Vector3 cornerPosition = topLeftCorner.position;
                cornerPosition.x = topLeftCorner.position.x + 0.01F;
                topLeftCorner.position = cornerPosition;
            }

            for (; cameraCamera.WorldToViewportPoint(bottomLeftCorner.position).x > 0.02F; )
            {
                Vector3 cornerPosition = bottomLeftCorner.position;
                cornerPosition.x = bottomLeftCorner.position.x + 0.01F;
                bottomLeftCorner.position = cornerPosition;
            }

            for (; cameraCamera.WorldToViewportPoint(topRightCorner.position).x < 0.98F; )
            {
                Vector3 cornerPosition = topRightCorner.position;
                cornerPosition.x = topRightCorner.position.x - 0.01F;
                topRightCorner.position = cornerPosition;
            }

            for (; cameraCamera.WorldToViewportPoint(bottomRightCorner.position).x < 0.98F; )
            {
                Vector3 cornerPosition = bottomRightCorner.position;
                cornerPosition.x = bottomRightCorner.position.x - 0.01F;
                bottomRightCorner.position = cornerPosition;
            }
        }
    }

    /// <summary>
    /// Enumerable form of the per-frame input coroutine. Each GetEnumerator call creates a fresh
    /// InputEnumerator bound to the same Playercontrol, so each run starts from the initial state.
    /// </summary>
    [System.Serializable]
    internal sealed class InputGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Playercontrol self_;

        public InputGenerator(Playercontrol self_)
        {
            this.self_ = self_;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Playercontrol.InputGenerator.InputEnumerator(self_);
        }

        [System.Serializable]
        internal sealed class InputEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal Playercontrol self_;
            /// <summary>
            /// Loop variables are kept as fields rather than locals, so they live on the enumerator
            /// across MoveNext calls.
            /// </summary>
            internal float enemyDistance;
            internal ZombieScript zombieScript;
            internal int zombieIndex;
            internal GameObject[] zombies;
            internal int zombieCount;

            public InputEnumerator(Playercontrol self_)
            {
                this.self_ = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                    {
                        // While meleeing, all movement, facing, running animation and firing is
                        // skipped; only the melee start check below still runs.
                        if (!self_.meleeing)
                        {
                            // The right button moves along -x and faces scale.x 1. The left button
                            // moves along +x and faces -1. For example, runSpeed 1.8,
                            // playerSpeedMod 1 and a 0.02 s frame move 0.036 units.
                            if (self_.rightButton == 1 && self_.leftButton == 0)
                            {
                                self_.myTransform.Translate(-self_.runSpeed * self_.playerSpeedMod * Time.deltaTime, 0, 0);
                                if (self_.myTransform.localScale.x != 1)
                                {
                                    Vector3 facing = self_.myTransform.localScale;
                                    facing.x = 1;
                                    self_.myTransform.localScale = facing;
                                }

                                self_.myAnimation.CrossFade(Boo.Lang.Runtime.RuntimeServices.op_Addition("run", self_.animset), 0.15F);
                            }
                            else
                            {
                                if (self_.leftButton == 1 && self_.rightButton == 0)
                                {
                                    self_.myTransform.Translate(self_.runSpeed * self_.playerSpeedMod * Time.deltaTime, 0, 0);
                                    if (self_.myTransform.localScale.x != -1)
                                    {
                                        Vector3 facing = self_.myTransform.localScale;
                                        facing.x = -1;
                                        self_.myTransform.localScale = facing;
                                    }

                                    self_.myAnimation.CrossFade(Boo.Lang.Runtime.RuntimeServices.op_Addition("run", self_.animset), 0.15F);
                                    // Only +x movement is clamped: the player never passes
                                    // levelStart on that side.
                                    if (!(self_.myTransform.position.x <= self_.levelStart.position.x))
                                    {
                                        Vector3 clampedPosition = self_.myTransform.position;
                                        clampedPosition.x = self_.levelStart.position.x;
                                        self_.myTransform.position = clampedPosition;
                                    }
                                }
                                else
                                {
                                    // Both buttons or neither play the idle clip for the current
                                    // animset.
                                    self_.myAnimation.CrossFade(Boo.Lang.Runtime.RuntimeServices.op_Addition("idle", self_.animset), 0.15F);
                                }
                            }

                            // Standing fire needs the direction buttons to be equal, both up or
                            // both down, and the cooldown to be at most 0.
                            if (self_.fireButton == 1 && self_.leftButton == 0 && self_.rightButton == 0 && self_.fireCooldown <= 0 || self_.fireButton == 1 && self_.leftButton == 1 && self_.rightButton == 1 && !(self_.fireCooldown > 0))
                            {
                                // Without autofire, fireButton becomes 2, so a held button fires
                                // only once here until something sets it back to 1.
                                if (!self_.autofire)
                                {
                                    self_.fireButton = 2;
                                }

                                // The cached clip state is rewound and set to full weight before
                                // Play, so each shot restarts the fire clip. The fade near the end
                                // of MoveNext then lowers this same state.
                                self_.fireAnim.normalizedTime = 0F;
                                self_.fireAnim.weight = 1F;
                                self_.myAnimation.Play(Boo.Lang.Runtime.RuntimeServices.op_Addition("fire", self_.animset));
                                self_.fireBullet();
                            }
                            else
                            {
                                // Reached only when the first test fails, so with fireButton 1 and
                                // the cooldown at most 0, this means exactly one direction is
                                // held: the running-fire clip is used.
                                if (self_.fireButton == 1 && self_.leftButton == 1 && self_.fireCooldown <= 0 || self_.fireButton == 1 && self_.rightButton == 1 && !(self_.fireCooldown > 0))
                                {
                                    if (!self_.autofire)
                                    {
                                        self_.fireButton = 2;
                                    }

                                    self_.runningfireAnim.normalizedTime = 0F;
                                    self_.runningfireAnim.weight = 1F;
                                    self_.myAnimation.Play(Boo.Lang.Runtime.RuntimeServices.op_Addition("runningfire", self_.animset));
                                    self_.fireBullet();
                                }
                            }
                        }

                        // A swing starts only when both the melee clip and the fire clip are at
                        // time 0 and the player is outdoors. Setting meleeButton to 2 prevents a
                        // held button from restarting it.
                        if (self_.meleeButton == 1 && self_.meleeAnim.normalizedTime == 0 && self_.fireAnim.normalizedTime == 0 && !self_.indoors)
                        {
                            self_.meleeButton = 2;
                            self_.meleeing = true;
                            self_.myAnimation.Play("melee");
                            self_.meleeWeaponRenderer.enabled = true;
                            if (self_.playerSkin == 5)
                            {
                                self_.meleeWeaponRenderer.material.mainTexture = self_.meleeWeapons2;
                            }
                            else
                            {
                                self_.meleeWeaponRenderer.material.mainTexture = self_.meleeWeapons1;
                            }

                            Vector2 weaponOffset = self_.meleeWeaponRenderer.material.mainTextureOffset;
                            // Selects one third of the weapon strip by tier: tier 1 gives offset
                            // 0, tier 2 gives 0.3333, tier 3 gives 0.6666.
                            weaponOffset.x = self_.meleeTier * 0.3333F - 0.3333F;
                            self_.meleeWeaponRenderer.material.mainTextureOffset = weaponOffset;
                            self_.myRenderer.material.mainTexture = self_.playerMeleeTexture;
                            // The tail below is skipped on this pass. It runs after the wait, when
                            // MoveNext resumes in state 2.
                            return Yield(2, new WaitForSeconds(self_.meleeStrikeDelay));
                        }

                        break;
                    }

                    case 2:
                    {
                        // Skips the strike if meleeing was cleared during the wait.
                        if (self_.meleeing)
                        {
                            self_.swingSound.pitch = UnityEngine.Random.Range(0.87F, 1.17F);
                            self_.swingSound.Play();
                            zombieIndex = 0;
                            zombies = self_.zombieList;
                            zombieCount = zombies.Length;
                            for (; zombieIndex < zombieCount; zombieIndex++)
                            {
                                GameObject zombieObject = zombies[zombieIndex];
                                if (zombieObject)
                                {
                                    enemyDistance = self_.myTransform.position.x - zombieObject.transform.position.x;
                                    // The distance is multiplied by the facing sign so the hit
                                    // window points the way the player faces. A hit needs -0.4 <
                                    // d*scale < 1.6. For example, facing scale 1 with a zombie 1
                                    // unit toward -x gives 1, which is a hit.
                                    if (!(enemyDistance * self_.myTransform.localScale.x <= -0.4F))
                                    {
                                        if (!(enemyDistance * self_.myTransform.localScale.x >= 1.6F))
                                        {
                                            zombieScript = (ZombieScript)zombieObject.GetComponent("ZombieScript");
                                            // Damage is 3 per tier minus 2, plus the skin bonus.
                                            // For example, tier 2 with skin 2's +3 gives 6 - 2 + 3
                                            // = 7.
                                            zombieScript.dealDamage(self_.meleeTier * 3 - 2 + self_.bonusMeleeDamage, 10 + self_.meleeTier);
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    }

                    case 1:
                    {
                        return false;
                    }
                }

                // Past the clip's halfway point, the weight drops 10 per second, so a full weight
                // fades out in about 0.1 s.
                if (!(self_.fireAnim.normalizedTime < 0.5F))
                {
                    self_.fireAnim.weight = self_.fireAnim.weight - 10 * Time.deltaTime;
                }

                if (!(self_.runningfireAnim.normalizedTime < 0.5F))
                {
                    self_.runningfireAnim.weight = self_.runningfireAnim.weight - 10 * Time.deltaTime;
                }

                // The swing ends once the melee clip reaches its end at full weight. silentMode is
                // set to 1 before weaponSwap restores the current weapon, and the melee weapon
                // renderer is hidden again.
                if (!(self_.meleeAnim.normalizedTime < 1) && self_.meleeAnim.weight == 1)
                {
                    self_.silentMode = 1;
                    self_.weaponSwap(self_.weapon);
                    self_.myAnimation.Stop("melee");
                    self_.meleeWeaponRenderer.enabled = false;
                    self_.meleeing = false;
                }

                // While alive, with exitSequence 0 and outside demo mode, the sidewalk scrolls and
                // both spawners run. With exitSequence 2 or in demo mode, only the sidewalk
                // scrolls, and nothing runs in any other state.
                if (self_.health > 0 && self_.exitSequence == 0 && !self_.demoMode)
                {
                    self_.endlessSidewalk();
                    self_.spawnZombies();
                    self_.spawnZombies2();
                }
                else
                {
                    if (self_.exitSequence == 2 || self_.demoMode == true)
                    {
                        self_.endlessSidewalk();
                    }
                }

                // YieldDefault is passed state 1, the case that returns false, and this pass also
                // returns false. So the enumeration ends after one pass, or after the swing wait.
                YieldDefault(1);
                return false;
            }
        }
    }
}
