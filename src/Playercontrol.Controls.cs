public partial class Playercontrol : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Runs once per frame. HUD and car animation always update, but touch handling only runs while
	/// gameActive and not in demoMode. After input come autopilot, effects, weapon sounds, the
	/// movement coroutine, the level-end check and the explosion animation, in that order.
	/// </summary>
	public virtual void Update() {
		HUDadjust();
		animateCar();
		// On this platform fakeTouches is called, and the touch loops below skip GetTouch. Each
		// raycast then reuses whatever inputRay already holds instead of building one from a real
		// touch.
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor) {
			fakeTouches();
		}
		int touchCount;
		// Declared outside the touch loops and only overwritten when a raycast hit carries a
		// transform. A later hit without one therefore reuses the control found by an earlier
		// touch in the same frame.
		UnityEngine.Transform hitTransform = null;
		if (gameActive) {
			UnityEngine.Transform doorMarker;
			UnityEngine.Vector3 position;
			UnityEngine.Color color;
			if (!demoMode) {
				// Every frame the direction buttons are released and their graphics lowered to the
				// released heights (-4.37 for arrows, -3 for coloured buttons). Touches below
				// press them again, so a button counts as held only while a touch is on it this
				// frame.
				rightButton = 0;
				position = rightButtonGraphic.localPosition;
				position.y = -4.37f;
				rightButtonGraphic.localPosition = position;
				position = redButtonGraphic.localPosition;
				position.y = -3;
				redButtonGraphic.localPosition = position;
				leftButton = 0;
				position = leftButtonGraphic.localPosition;
				position.y = -4.37f;
				leftButtonGraphic.localPosition = position;
				position = greenButtonGraphic.localPosition;
				position.y = -3;
				greenButtonGraphic.localPosition = position;
				// A value of 2 marks a press that has already been acted on. It is kept here so
				// that holding the control does not re-trigger it, and only the release step after
				// the loop clears it.
				if (fireButton != 2) {
					fireButton = 0;
				}
				if (weaponButton != 2) {
					weaponButton = 0;
				}
				// Each reset flag starts at 1 and is cleared by any touch on its control. Any flag
				// still at 1 after the loop means that control was released this frame, and its
				// button is set back to 0 below.
				fireButtonReset = 1;
				meleeButtonReset = 1;
				weaponButtonReset = 1;
				doorButtonReset = 1;
				storeButtonReset = 1;
				// A non-zero fakeTouchCount takes the place of the real touch count.
				if (fakeTouchCount != 0) {
					touchCount = fakeTouchCount;
				} else {
					touchCount = UnityEngine.Input.touchCount;
				}
				// Entering a house or vehicle is driven by houseTimer. For the first 0.33 s the
				// player is pulled toward the door at a rate of 14 * deltaTime, with z kept at 0.
				// After that the player's renderers are hidden and the idle animation plays.
				if (indoors && !paused) {
					houseTimer += UnityEngine.Time.deltaTime;
					if (!(houseTimer > 0.33f)) {
						myTransform.position = UnityEngine.Vector3.Lerp(myTransform.position, door.position, 14f * UnityEngine.Time.deltaTime);
						position = myTransform.position;
						position.z = 0;
						myTransform.position = position;
					} else if (!(houseTimer < 0.33f)) {
						myRenderer.enabled = false;
						bandana.enabled = false;
						clownHair.enabled = false;
						goredana.enabled = false;
						myAnimation.Play("idle" + animset);
						enterAnim.enabled = false;
						// The houseTimer < 5 checks keep these one-shot actions from repeating
						// after the branches below jump the timer to 5.
						if (driving && !(houseTimer >= 5)) {
							doorAnim.Play("enter");
							if (!engineStartSound.isPlaying) {
								engineStartSound.Play();
							}
						}
					}
					// Plays the helicopter takeoff sound once 0.7 s have passed while in a
					// helicopter, unless it is already playing.
					if (!(houseTimer < 0.7f) && !(houseTimer >= 5) && !heliTakeoffSound.isPlaying && helicopter && driving) {
						heliTakeoffSound.Play();
					}
					// On foot, the house is looted at 1.4 s. Setting houseTimer to 5 makes every
					// later frame fail the < 5 checks. For example, 1.42 becomes 5, and the next
					// frame's 5.02 triggers nothing. The house's geometry also switches to its
					// altTexture.
					if (!(houseTimer < 1.4f) && !(houseTimer >= 5f) && !driving) {
						houseTimer = 5f;
						houseScriptTemp = (HouseScript) doorAnim.gameObject.GetComponent(typeof(HouseScript));
						doorAnim.gameObject.transform.Find("houseGeo").renderer.material.mainTexture = houseScriptTemp.altTexture;
						lootHouse(houseScriptTemp);
					} else if (!(houseTimer < 1.2f) && !(houseTimer >= 5f) && driving) {
						houseTimer = 5f;
						if (!helicopter) {
							peelOffSound.Play();
						}
						gas = 6.5f;
						spawnCooldown = UnityEngine.Random.Range(0.22f, 0.5f);
						doorAnim.CrossFade("drive", 0.15f);
					}
					cameraAnimation();
					// While inside, a touch on pause or the weapon marker works as normal. Any
					// other hit on the control mask leaves the house or vehicle, but only on a
					// fresh press (doorButton 0). A held touch just keeps doorButtonReset cleared
					// so the press stays latched.
					for (int touchIndex = 0; touchIndex < touchCount; touchIndex++) {
						if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.OSXEditor) {
							UnityEngine.Touch touch = UnityEngine.Input.GetTouch(touchIndex);
							inputRay = cameraCamera.ScreenPointToRay(touch.position);
						}
						if (UnityEngine.Physics.Raycast(inputRay, out inputHit, 100, controlMask)) {
							if (inputHit.transform) {
								hitTransform = inputHit.transform;
							}
							if (hitTransform && hitTransform.name == "pauseButton") {
								audio.volume = 0;
								UnityEngine.Time.timeScale = 0;
								paused = true;
								pauseButton = 1;
								position = pauseText.localPosition;
								position.y = 0.25f;
								pauseText.localPosition = position;
								position = pauseFader.localPosition;
								position.y = 0;
								pauseFader.localPosition = position;
							} else if (hitTransform && hitTransform.name == "weaponmarker") {
								if (weaponButton != 2) {
									weaponButton = 1;
								}
								weaponButtonReset = 0;
							} else if (doorButton == 0) {
								doorButton = 1;
								doorButtonReset = 0;
								indoors = false;
								myAnimation.Stop("fire" + animset);
								// Leaving on foot reopens the door and, if a survivor is pending
								// and AIScript is disabled, generates the AI once. Leaving a
								// vehicle fades it back to idle. Either way the player is shown
								// again, facing scale x = 1, and the enter animation restarts from
								// time 0.
								if (!driving) {
									doorAnim["door"].normalizedTime = 0;
									doorAnim.Play("door");
									door1Sound.Play();
									if (spawnSurvivor && !AIScript.enabled) {
										AIScript.generateAI();
										spawnSurvivor = false;
									}
								} else if (driving) {
									doorAnim.CrossFade("idle", 1f);
								}
								driving = false;
								myRenderer.enabled = true;
								switchSkin(playerSkin);
								position = myTransform.localScale;
								position.x = 1;
								myTransform.localScale = position;
								enterAnim.enabled = true;
								enterAnim.normalizedTime = 0;
								myAnimation.Play("enter" + animset);
							} else {
								doorButtonReset = 0;
							}
						}
					}
				} else if (health > 0 && !autoPilot && !indoors && !paused) {
					cameraAnimation();
					for (int touchIndex = 0; touchIndex < touchCount; touchIndex++) {
						if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.OSXEditor) {
							UnityEngine.Touch touch = UnityEngine.Input.GetTouch(touchIndex);
							inputRay = cameraCamera.ScreenPointToRay(touch.position);
						}
						if (UnityEngine.Physics.Raycast(inputRay, out inputHit, 100, controlMask)) {
							if (inputHit.transform) {
								hitTransform = inputHit.transform;
							}
							if (hitTransform && hitTransform.name == "pauseButton") {
								audio.volume = 0;
								UnityEngine.Time.timeScale = 0;
								paused = true;
								pauseButton = 1;
								position = pauseText.localPosition;
								position.y = 0.25f;
								pauseText.localPosition = position;
								position = pauseFader.localPosition;
								position.y = 0;
								pauseFader.localPosition = position;
							} else if (hitTransform && hitTransform.name == "rightButton2") {
								rightButton = 1;
								position = rightButtonGraphic.localPosition;
								position.y = -0.07f;
								rightButtonGraphic.localPosition = position;
							} else if (hitTransform && hitTransform.name == "leftButton2") {
								leftButton = 1;
								position = leftButtonGraphic.localPosition;
								position.y = -0.07f;
								leftButtonGraphic.localPosition = position;
							} else if (hitTransform && hitTransform.name == "weaponmarker") {
								if (weaponButton != 2) {
									weaponButton = 1;
								}
								weaponButtonReset = 0;
							} else if (hitTransform && (hitTransform.name == "House1(Clone)" || hitTransform.name == "House2(Clone)" || hitTransform.name == "House3(Clone)" || hitTransform.name == "House4(Clone)")) {
								doorMarker = hitTransform.Find("DoorMarker");
								if (doorButton == 0 && exitSequence == 0 && !(UnityEngine.Vector3.Distance(myTransform.position, doorMarker.position) >= 1.5f)) {
									// Any melee swing in progress is cancelled before entering.
									// meleeing is cleared, which also stops a delayed strike in
									// leakyCode. weaponSwap restores the current weapon, with
									// silentMode set to 1 first.
									meleeing = true;
									myAnimation.Stop("melee");
									meleeWeaponRenderer.enabled = false;
									silentMode = 1;
									weaponSwap(weapon);
									meleeing = false;
									door = doorMarker;
									doorAnim = hitTransform.gameObject.animation;
									doorAnim["door"].normalizedTime = 0;
									doorAnim.Play("door");
									indoors = true;
									door1Sound.Play();
									houseTimer = 0;
									myAnimation.Play("enter" + animset);
									position = myTransform.localScale;
									// Faces the player toward the door using the sign leakyCode
									// uses for movement: scale x = -1 faces +x, where leftButton
									// moves.
									if (!(door.position.x <= myTransform.position.x)) {
										position.x = -1;
									} else {
										position.x = 1;
									}
									myTransform.localScale = position;
								}
								// Set even when entry was refused, so holding a finger on a house
								// does not retry every frame until it is lifted.
								doorButton = 1;
								doorButtonReset = 0;
							} else if (hitTransform && (hitTransform.name == "Ambulance(Clone)" || hitTransform.name == "Helicopter(Clone)" || hitTransform.name == "snowPlow(Clone)" || hitTransform.name == "sportsCar(Clone)")) {
								if (doorButton == 0 && exitSequence == 0 && !(UnityEngine.Vector3.Distance(myTransform.position, hitTransform.position) >= 1.8f)) {
									meleeing = true;
									myAnimation.Stop("melee");
									meleeWeaponRenderer.enabled = false;
									silentMode = 1;
									weaponSwap(weapon);
									meleeing = false;
									door = masterHouseList[6];
									doorAnim = masterHouseList[6].gameObject.animation;
									indoors = true;
									driving = true;
									houseTimer = 0;
									myAnimation.Play("enter" + animset);
									position = myTransform.localScale;
									position.x = 1;
									myTransform.localScale = position;
									carDoorSound.Play();
								}
								doorButton = 1;
								doorButtonReset = 0;
							} else if (hitTransform && hitTransform.name == "greenButton1") {
								// The melee press is latched the same way as fire. The green
								// graphic rises to y = 0 while it is touched.
								if (meleeButton != 2) {
									meleeButton = 1;
								}
								meleeButtonReset = 0;
								position = greenButtonGraphic.localPosition;
								position.y = 0;
								greenButtonGraphic.localPosition = position;
							} else if (hitTransform && hitTransform.name == "redButton1") {
								if (fireButton != 2) {
									fireButton = 1;
								}
								fireButtonReset = 0;
								position = redButtonGraphic.localPosition;
								position.y = 0;
								redButtonGraphic.localPosition = position;
							} else if (exitSequence > 0 && hitTransform) {
								if (storeButton == 0) {
									buyStuff(hitTransform);
								}
								storeButton = 1;
								storeButtonReset = 0;
							}
						}
					}
					if (chainsawingSomething) {
						playerSpeedMod = 1.5f;
					} else if (pingAnim.enabled) {
						playerSpeedMod = 1.5f;
					} else {
						playerSpeedMod = 1.5f;
					}
					// chainsawingSomething is cleared only once the fire cooldown has run out.
					if (!(fireCooldown > 0)) {
						chainsawingSomething = false;
					}
				} else if (paused) {
					// While paused, raycasts use pauseMask so only the pause menu can be hit.
					for (int touchIndex = 0; touchIndex < touchCount; touchIndex++) {
						if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.OSXEditor) {
							UnityEngine.Touch touch = UnityEngine.Input.GetTouch(touchIndex);
							inputRay = cameraCamera.ScreenPointToRay(touch.position);
						}
						if (UnityEngine.Physics.Raycast(inputRay, out inputHit, 100, pauseMask)) {
							if (inputHit.transform) {
								hitTransform = inputHit.transform;
							}
							// Resuming latches doorButton and storeButton with their resets
							// cleared. The resuming touch therefore cannot count as a fresh door
							// or store press until it is lifted.
							if (hitTransform && hitTransform.name == "resume") {
								audio.volume = 0.8f;
								UnityEngine.Time.timeScale = 1;
								paused = false;
								position = pauseText.localPosition;
								position.y = -10;
								pauseText.localPosition = position;
								position = pauseFader.localPosition;
								position.y = -10;
								pauseFader.localPosition = position;
								storeButton = 1;
								storeButtonReset = 0;
								doorButton = 1;
								doorButtonReset = 0;
							} else if (hitTransform && hitTransform.name == "quit") {
								// Progress is saved before the application quits.
								save();
								UnityEngine.Application.Quit();
							}
						}
					}
				}
				// Releasing fire stops the flamer or laser loop and plays its matching stop sound.
				// At most one of the two is handled per release.
				if (fireButtonReset == 1) {
					fireButton = 0;
					if (flamerLoopSound.isPlaying) {
						flamerLoopSound.Stop();
						flamerStopSound.Play();
					} else if (laserLoopSound.isPlaying) {
						laserLoopSound.Stop();
						laserStopSound.Play();
					}
				}
				if (meleeButtonReset == 1) {
					meleeButton = 0;
				}
				if (weaponButtonReset == 1) {
					weaponButton = 0;
				}
				if (doorButtonReset == 1) {
					doorButton = 0;
				}
				if (storeButtonReset == 1) {
					storeButton = 0;
				}
			}
			if (autoPilot) {
				autoPilotScript();
			}
			animateParticles();
			animateLootIcons();
			healthBar();
			// The enlarged gun icon eases back to scale 1 at a rate of 9 * deltaTime, and only
			// while its x scale is above 1.
			if (oversizedGunIcon) {
				if (!(oversizedGunIcon.localScale.x <= 1)) {
					oversizedGunIcon.localScale = UnityEngine.Vector3.Lerp(oversizedGunIcon.localScale, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Time.deltaTime * 9f);
				}
			}
			// Swaps weapon once per press by moving 1 to 2. This waits while meleeing, so a press
			// released during melee is lost when the release step resets it to 0.
			if (weaponButton == 1 && !meleeing) {
				weaponButton = 2;
				weaponSwap(0);
			}
			// Store icons shrink back to scale 1 while the exit sequence runs.
			if (exitSequence > 0) {
				if (!(storeAnim1.localScale.x <= 1)) {
					storeAnim1.localScale = UnityEngine.Vector3.Lerp(storeAnim1.localScale, new UnityEngine.Vector3(1, 1, 1), 9f * UnityEngine.Time.deltaTime);
				}
				if (!(storeAnim2.localScale.x <= 1)) {
					storeAnim2.localScale = UnityEngine.Vector3.Lerp(storeAnim2.localScale, new UnityEngine.Vector3(1, 1, 1), 9f * UnityEngine.Time.deltaTime);
				}
				if (!(storeAnim3.localScale.x <= 1)) {
					storeAnim3.localScale = UnityEngine.Vector3.Lerp(storeAnim3.localScale, new UnityEngine.Vector3(1, 1, 1), 9f * UnityEngine.Time.deltaTime);
				}
				if (!(storeAnim4.localScale.x <= 1)) {
					storeAnim4.localScale = UnityEngine.Vector3.Lerp(storeAnim4.localScale, new UnityEngine.Vector3(1, 1, 1), 9f * UnityEngine.Time.deltaTime);
				}
				if (!(storeAnim5.localScale.x <= 1)) {
					storeAnim5.localScale = UnityEngine.Vector3.Lerp(storeAnim5.localScale, new UnityEngine.Vector3(1, 1, 1), 9f * UnityEngine.Time.deltaTime);
				}
				if (!(storeAnim6.localScale.x <= 1)) {
					storeAnim6.localScale = UnityEngine.Vector3.Lerp(storeAnim6.localScale, new UnityEngine.Vector3(1, 1, 1), 9f * UnityEngine.Time.deltaTime);
				}
				if (!(storeAnim7.localScale.x <= 1)) {
					storeAnim7.localScale = UnityEngine.Vector3.Lerp(storeAnim7.localScale, new UnityEngine.Vector3(1, 1, 1), 9f * UnityEngine.Time.deltaTime);
				}
			}
			// The chainsaw idle loop starts only at sustainedTier 1 with weapon 5. It stops when
			// the tier changes or the player texture is no longer sustainedTexture1.
			if (sustainedTier == 1 && !chainsawIdleSound.isPlaying) {
				if (weapon == 5) {
					chainsawIdleSound.Play();
				}
			} else if (myRenderer.material.mainTexture != sustainedTexture1 && chainsawIdleSound.isPlaying || sustainedTier != 1 && chainsawIdleSound.isPlaying) {
				chainsawIdleSound.Stop();
			}
			// The cooldown counts down by frame time and may end slightly below 0. Firing checks
			// for <= 0.
			if (!(fireCooldown <= 0)) {
				fireCooldown -= UnityEngine.Time.deltaTime;
			}
			// While the tier-3 automatic fires, its sound playing, the player texture alternates
			// between two frames every frame. Otherwise it settles back on automaticTexture3.
			if (automaticTier == 3 && minigun1Sound.isPlaying && health > 0 && !meleeing) {
				if (weapon == 3) {
					if (myRenderer.material.mainTexture == automaticTexture3) {
						myRenderer.material.mainTexture = automaticTexture3b;
					} else {
						myRenderer.material.mainTexture = automaticTexture3;
					}
				}
			} else if (automaticTier == 3 && myRenderer.material.mainTexture == automaticTexture3b && !meleeing && weapon == 3) {
				myRenderer.material.mainTexture = automaticTexture3;
			}
			// The laser root is parked at y = -15 whenever its laser animation state is not
			// enabled.
			if (laserRoot.localPosition.y != -15 && !laserAnimation["laser"].enabled) {
				position = laserRoot.localPosition;
				position.y = -15;
				laserRoot.localPosition = position;
			}
			// A new leakyCode coroutine starts every frame. Its code up to the first yield runs
			// immediately inside this call, so movement and firing happen this frame.
			StartCoroutine_Auto(leakyCode());
			// The level runs toward decreasing x, since leftButton's +x movement is clamped at
			// levelStart. The end is reached when x drops below levelEnd.x + 2; for example, with
			// levelEnd.x at -100 it triggers below -98. Exit sequence 0 becomes 1 with autopilot
			// on, and the player is ejected from any car.
			if (!(myTransform.position.x >= levelEnd.position.x + 2f) && exitSequence == 0 && !demoMode) {
				autoPilot = true;
				exitSequence = 1;
				levelClearTextRenderer.enabled = true;
				levelClearTextAnimation.Play();
				if (driving) {
					ejectFromCar();
				}
			} else if (!(myTransform.position.x >= levelEnd.position.x + 2f) && exitSequence == 2) {
				autoPilot = true;
				exitSequence = 3;
			}
			// explosionTimer of -1 marks the explosion as idle. While active, the explosion grows
			// by 1 unit per second on each axis. The white flash fades at a rate of 10 * deltaTime
			// and is parked at y = -10 once alpha drops to 0.02 or below.
			if (!(explosionTimer < 0)) {
				explosion.localScale = explosion.localScale + new UnityEngine.Vector3(1f * UnityEngine.Time.deltaTime, 1f * UnityEngine.Time.deltaTime, 1f * UnityEngine.Time.deltaTime);
				color = whiteFlashRenderer.material.color;
				color.a = UnityEngine.Mathf.Lerp(color.a, 0, 10f * UnityEngine.Time.deltaTime);
				whiteFlashRenderer.material.color = color;
				if (!(whiteFlashRenderer.material.color.a > 0.02f)) {
					position = whiteFlash.localPosition;
					position.y = -10;
					whiteFlash.localPosition = position;
				}
				// Frame durations (1.2, 1.6, 1.2, 2.4 and 2.2 timer units) are divided by
				// explosionSpeed. With explosionSpeed 2, for example, the first frame lasts 0.6 s.
				// After the fifth frame the texture returns to the first, the timer goes back to
				// -1 and the object is parked at y = -5.
				explosionTimer += explosionSpeed * UnityEngine.Time.deltaTime;
				if (explosionRenderer.material.mainTexture == explosionTexture1 && !(explosionTimer < 1.2f)) {
					explosionRenderer.material.mainTexture = explosionTexture2;
					explosionTimer = 0;
				} else if (explosionRenderer.material.mainTexture == explosionTexture2 && !(explosionTimer < 1.6f)) {
					explosionRenderer.material.mainTexture = explosionTexture3;
					explosionTimer = 0;
				} else if (explosionRenderer.material.mainTexture == explosionTexture3 && !(explosionTimer < 1.2f)) {
					explosionRenderer.material.mainTexture = explosionTexture4;
					explosionTimer = 0;
				} else if (explosionRenderer.material.mainTexture == explosionTexture4 && !(explosionTimer < 2.4f)) {
					explosionRenderer.material.mainTexture = explosionTexture5;
					explosionTimer = 0;
				} else if (explosionRenderer.material.mainTexture == explosionTexture5 && !(explosionTimer < 2.2f)) {
					explosionRenderer.material.mainTexture = explosionTexture1;
					explosionTimer = -1f;
					position = explosion.localPosition;
					position.y = -5;
					explosion.localPosition = position;
				}
				// During the last two frames the explosion loses 1.6 alpha per second and rises 1
				// unit per second.
				if (explosionRenderer.material.mainTexture == explosionTexture4 || explosionRenderer.material.mainTexture == explosionTexture5) {
					color = explosionRenderer.material.color;
					color.a = color.a - (1.6f * UnityEngine.Time.deltaTime);
					explosionRenderer.material.color = color;
					position = explosion.localPosition;
					position.y += UnityEngine.Time.deltaTime;
					explosion.localPosition = position;
				}
			}
		}
	}
	/// <summary>
	/// Handles movement, firing, melee and world streaming. Only the melee branch yields. When it
	/// does, the code after the wait, and the anim-fade and spawning steps below it, run again in
	/// that instance after meleeStrikeDelay, on top of each frame's new instance.
	/// </summary>
	public virtual System.Collections.IEnumerator leakyCode() {
		if (!meleeing) {
			// Exactly one arrow moves the player by runSpeed * playerSpeedMod per second.
			// rightButton moves -x and sets scale x to 1; leftButton moves +x, sets scale x to -1
			// and is clamped at levelStart.x. Both or neither plays idle.
			if (rightButton == 1 && leftButton == 0) {
				myTransform.Translate(-runSpeed * playerSpeedMod * UnityEngine.Time.deltaTime, 0, 0);
				if (myTransform.localScale.x != 1) {
					UnityEngine.Vector3 scale = myTransform.localScale;
					scale.x = 1;
					myTransform.localScale = scale;
				}
				myAnimation.CrossFade("run" + animset, 0.15f);
			} else if (leftButton == 1 && rightButton == 0) {
				myTransform.Translate(runSpeed * playerSpeedMod * UnityEngine.Time.deltaTime, 0, 0);
				if (myTransform.localScale.x != -1) {
					UnityEngine.Vector3 scale = myTransform.localScale;
					scale.x = -1;
					myTransform.localScale = scale;
				}
				myAnimation.CrossFade("run" + animset, 0.15f);
				if (!(myTransform.position.x <= levelStart.position.x)) {
					UnityEngine.Vector3 position = myTransform.position;
					position.x = levelStart.position.x;
					myTransform.position = position;
				}
			} else {
				myAnimation.CrossFade("idle" + animset, 0.15f);
			}
			// Standing fire is used when no arrow or both arrows are held, running fire when
			// exactly one is held. Without autofire the press latches to 2, giving one shot per
			// tap.
			if (fireButton == 1 && leftButton == 0 && rightButton == 0 && fireCooldown <= 0 || fireButton == 1 && leftButton == 1 && rightButton == 1 && !(fireCooldown > 0)) {
				if (!autofire) {
					fireButton = 2;
				}
				fireAnim.normalizedTime = 0;
				fireAnim.weight = 1;
				myAnimation.Play("fire" + animset);
				fireBullet();
			} else if (fireButton == 1 && leftButton == 1 && fireCooldown <= 0 || fireButton == 1 && rightButton == 1 && !(fireCooldown > 0)) {
				if (!autofire) {
					fireButton = 2;
				}
				runningfireAnim.normalizedTime = 0;
				runningfireAnim.weight = 1;
				myAnimation.Play("runningfire" + animset);
				fireBullet();
			}
		}
		// Melee starts only on a fresh press while the melee and fire animations are both at time
		// 0 and the player is outdoors.
		if (meleeButton == 1 && meleeAnim.normalizedTime == 0 && fireAnim.normalizedTime == 0 && !indoors) {
			meleeButton = 2;
			meleeing = true;
			myAnimation.Play("melee");
			meleeWeaponRenderer.enabled = true;
			if (playerSkin == 5) {
				meleeWeaponRenderer.material.mainTexture = meleeWeapons2;
			} else {
				meleeWeaponRenderer.material.mainTexture = meleeWeapons1;
			}
			UnityEngine.Vector2 offset = meleeWeaponRenderer.material.mainTextureOffset;
			// The melee weapon texture is a strip of thirds. Tier 1 gives offset 0, tier 2 gives
			// 0.3333 and tier 3 gives 0.6666. Skin 5 uses a separate strip.
			offset.x = meleeTier * 0.3333f - 0.3333f;
			meleeWeaponRenderer.material.mainTextureOffset = offset;
			myRenderer.material.mainTexture = playerMeleeTexture;
			yield return new UnityEngine.WaitForSeconds(meleeStrikeDelay);
			// Re-checked after the wait because entering a house or vehicle clears meleeing, which
			// cancels the strike.
			if (meleeing) {
				swingSound.pitch = UnityEngine.Random.Range(0.87f, 1.17f);
				swingSound.Play();
				UnityEngine.GameObject[] zombies = zombieList;
				for (int zombieIndex = 0; zombieIndex < zombies.Length; zombieIndex++) {
					// Destroyed or empty entries in the zombie list test false and are skipped.
					if (zombies[zombieIndex]) {
						var rangeCheck = myTransform.position.x - zombies[zombieIndex].transform.position.x;
						// Hits zombies whose x offset times the facing is above -0.4 and below
						// 1.6. Facing scale 1 with a zombie 1 unit toward -x gives 1 (hit); one
						// 0.5 toward +x gives -0.5 (miss). Damage is meleeTier * 3 - 2 plus the
						// bonus, so tier 2 deals 4 plus the bonus.
						if (!(rangeCheck * myTransform.localScale.x <= -0.4f)) {
							if (!(rangeCheck * myTransform.localScale.x >= 1.6f)) {
								ZombieScript theZombieScript = (ZombieScript) zombies[zombieIndex].GetComponent("ZombieScript");
								theZombieScript.dealDamage(meleeTier * 3 - 2 + bonusMeleeDamage, 10 + meleeTier);
							}
						}
					}
				}
			}
		}
		// Past the halfway point, fire poses lose 10 weight per second, blending out in about 0.1
		// s.
		if (!(fireAnim.normalizedTime < 0.5f)) {
			fireAnim.weight = fireAnim.weight - 10 * UnityEngine.Time.deltaTime;
		}
		if (!(runningfireAnim.normalizedTime < 0.5f)) {
			runningfireAnim.weight = runningfireAnim.weight - 10 * UnityEngine.Time.deltaTime;
		}
		// When the melee clip finishes at full weight, the ranged weapon is restored silently, the
		// melee weapon is hidden and meleeing is cleared.
		if (!(meleeAnim.normalizedTime < 1) && meleeAnim.weight == 1) {
			silentMode = 1;
			weaponSwap(weapon);
			myAnimation.Stop("melee");
			meleeWeaponRenderer.enabled = false;
			meleeing = false;
		}
		// Sidewalk and zombie spawning run only while alive in normal play. During exit stage 2 or
		// demo mode only the sidewalk keeps extending.
		if (health > 0 && exitSequence == 0 && !demoMode) {
			endlessSidewalk();
			spawnZombies();
			spawnZombies2();
		} else if (exitSequence == 2 || demoMode) {
			endlessSidewalk();
		}
	}

}
