public partial class Playercontrol : UnityEngine.MonoBehaviour
{
    // The scripted menu demo as the engine's compiler emitted it: the generator hands out an
    // enumerator whose MoveNext runs one step of the script per call.
    internal sealed class DemoGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// The Playercontrol instance whose fields the demo drives. The generator only stores it
        /// and passes the same reference to every enumerator it creates.
        /// </summary>
        internal Playercontrol fa;

        public DemoGenerator(Playercontrol fa)
        {
            this.fa = fa;
        }

        /// <summary>
        /// Each call builds a new DemoEnumerator, whose state starts at its default. Enumerating
        /// the generator twice therefore runs the script twice from the first step, and both runs
        /// act on the same Playercontrol.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new DemoEnumerator(fa);
        }

        /// <summary>
        /// A state machine in which _state picks the step that MoveNext runs next. Each step does
        /// its work, then returns Yield with the number of the following step and the
        /// WaitForSeconds to hand back. Unity resumes the coroutine after that delay, and the next
        /// MoveNext call lands on the recorded case.
        /// </summary>
        internal sealed class DemoEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// The script's locals, kept as fields so they hold their values across the yields.
            /// </summary>
            internal Playercontrol fa;
            /// <summary>
            /// Holds the most recently spawned balloon. Each balloon step overwrites it. Its only
            /// use is to pass that balloon's GameObject to destroyAfterTimer, so the field never
            /// has to outlive the step that fills it.
            /// </summary>
            internal UnityEngine.Transform balloon;
            /// <summary>
            /// Filled in step 44 from the fader object, then used only to set its fade direction.
            /// </summary>
            internal Fadein fadeScript;

            public DemoEnumerator(Playercontrol fa)
            {
                this.fa = fa;
            }

            /// <summary>
            /// Steps run strictly in order from 0 through 45, each chained to the next by the
            /// number passed to Yield. The scheduled waits add up to about 53.5 seconds: 4 + 0.3 +
            /// 3.2 + 3.8 + … + 2.7 + 1.2. Inserting a step means renumbering every later case and
            /// every Yield target that points past it.
            /// </summary>
            public override bool MoveNext()
            {
                // Scratch copy for Transform vectors. localPosition and localScale are
                // struct-valued properties, so C# will not let a single component be assigned on
                // them directly. Each change reads the vector, edits one axis here, and writes the
                // whole vector back.
                UnityEngine.Vector3 position;
                switch (_state)
                {
                    // The finished state that step 45 sets through YieldDefault(1). Any later
                    // MoveNext call returns false at once without touching the player.
                    case 1:
                        return false;
                    case 2:
                        // Ends the 4-second right press that state 0 began. Only the flag is
                        // cleared here; the button graphic is not moved in this step.
                        fa.rightButton = 0;
                        return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                    case 3:
                        // Balloons are placed relative to the camera, with z pulled back by 16.5.
                        // Here the balloon's timer (2.8 s) is shorter than this step's wait (3.2
                        // s), so it is gone before the next balloon appears. Most later balloon
                        // steps keep a similar gap.
                        balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon1, fa.cameraTransform.position + new UnityEngine.Vector3(0f, 0f, -16.5f), UnityEngine.Quaternion.identity);
                        fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 2.8f));
                        return Yield(4, new UnityEngine.WaitForSeconds(3.2f));
                    case 4:
                        balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon2, fa.cameraTransform.position + new UnityEngine.Vector3(0f, -0.1f, -16.5f), UnityEngine.Quaternion.identity);
                        fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3.5f));
                        return Yield(5, new UnityEngine.WaitForSeconds(3.8f));
                    case 5:
                        // In this script the right button's graphic sits at y -0.07 while
                        // rightButton is 1 and at y -4.37 while it is 0. Flag and graphic are
                        // always changed together in the steps that move the graphic.
                        fa.rightButton = 1;
                        position = fa.rightButtonGraphic.localPosition;
                        position.y = -0.07f;
                        fa.rightButtonGraphic.localPosition = position;
                        return Yield(6, new UnityEngine.WaitForSeconds(0.7f));
                    case 6:
                        // Swaps the press from right to left for 1 second. Both graphics move in
                        // the same step, so they never appear pressed at once.
                        fa.rightButton = 0;
                        fa.leftButton = 1;
                        position = fa.rightButtonGraphic.localPosition;
                        position.y = -4.37f;
                        fa.rightButtonGraphic.localPosition = position;
                        position = fa.leftButtonGraphic.localPosition;
                        position.y = -0.07f;
                        fa.leftButtonGraphic.localPosition = position;
                        return Yield(7, new UnityEngine.WaitForSeconds(1f));
                    case 7:
                        // Swaps back to right for 0.8 seconds, mirroring the previous step.
                        fa.rightButton = 1;
                        fa.leftButton = 0;
                        position = fa.rightButtonGraphic.localPosition;
                        position.y = -0.07f;
                        fa.rightButtonGraphic.localPosition = position;
                        position = fa.leftButtonGraphic.localPosition;
                        position.y = -4.37f;
                        fa.leftButtonGraphic.localPosition = position;
                        return Yield(8, new UnityEngine.WaitForSeconds(0.8f));
                    case 8:
                        fa.rightButton = 0;
                        position = fa.rightButtonGraphic.localPosition;
                        position.y = -4.37f;
                        fa.rightButtonGraphic.localPosition = position;
                        return Yield(9, new UnityEngine.WaitForSeconds(0.6f));
                    case 9:
                        // Only control schemes 1 and 2 get a balloon here. For any other value no
                        // balloon is spawned, but the 3.5-second wait still runs, so the timing of
                        // later steps does not change.
                        if (fa.controlScheme == 1)
                        {
                            balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon3, fa.cameraTransform.position + new UnityEngine.Vector3(0f, -0.5f, -16.5f), UnityEngine.Quaternion.identity);
                            fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3.5f));
                        }
                        else if (fa.controlScheme == 2)
                        {
                            balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon9, fa.cameraTransform.position + new UnityEngine.Vector3(-0.5f, -0.4f, -16.5f), UnityEngine.Quaternion.identity);
                            fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3.5f));
                        }
                        return Yield(10, new UnityEngine.WaitForSeconds(3.5f));
                    case 10:
                        // Zombie slot 0 is set up by hand in this order. It is enabled, then
                        // placed 2.5 units left of the player with z raised by 0.17. Its x scale
                        // is set to -1, which mirrors it horizontally. It then plays "emerge", is
                        // flagged underground and tagged "Zombie", and has its values assigned.
                        fa.zombieScripts[0].enabled = true;
                        fa.zombiePen[0].position = fa.myTransform.position + new UnityEngine.Vector3(-2.5f, -0.015f, 0.17f);
                        position = fa.zombiePen[0].localScale;
                        position.x = -1;
                        fa.zombiePen[0].localScale = position;
                        fa.zombieAnims[0].Play("emerge");
                        fa.zombieScripts[0].underground = true;
                        fa.zombieObjects[0].tag = "Zombie";
                        fa.assignZombieValues(0);
                        // The dirt effect for slot 0 sits at the zombie's position with z raised
                        // by 0.07. Its cleanup is handed to the hideDirt coroutine for the same
                        // index.
                        fa.dirtList[0].position = fa.zombiePen[0].position + new UnityEngine.Vector3(0f, 0f, 0.07f);
                        fa.dirtAnimList[0].Play();
                        fa.StartCoroutine_Auto(fa.hideDirt(0));
                        // Random pitch between 0.9 and 1.2 on each emerge. updateZombieList is
                        // called last, after the tag and values for slot 0 are in place.
                        fa.emergeSound.pitch = UnityEngine.Random.Range(0.9f, 1.2f);
                        fa.emergeSound.Play();
                        fa.updateZombieList();
                        return Yield(11, new UnityEngine.WaitForSeconds(1f));
                    case 11:
                        // Steps 11 through 25 tap fire at 0.11-second intervals. The red graphic
                        // sits at y 0 while fireButton is 1 and at y -4 while it is 0. Presses
                        // begin in steps 11, 13, 15, 17, 19, 21 and 23.
                        fa.fireButton = 1;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = 0;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(12, new UnityEngine.WaitForSeconds(0.11f));
                    case 12:
                        fa.fireButton = 0;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = -4;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(13, new UnityEngine.WaitForSeconds(0.11f));
                    case 13:
                        fa.fireButton = 1;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = 0;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(14, new UnityEngine.WaitForSeconds(0.11f));
                    case 14:
                        fa.fireButton = 0;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = -4;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(15, new UnityEngine.WaitForSeconds(0.11f));
                    case 15:
                        fa.fireButton = 1;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = 0;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(16, new UnityEngine.WaitForSeconds(0.11f));
                    case 16:
                        fa.fireButton = 0;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = -4;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(17, new UnityEngine.WaitForSeconds(0.11f));
                    case 17:
                        fa.fireButton = 1;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = 0;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(18, new UnityEngine.WaitForSeconds(0.11f));
                    case 18:
                        fa.fireButton = 0;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = -4;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(19, new UnityEngine.WaitForSeconds(0.11f));
                    case 19:
                        fa.fireButton = 1;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = 0;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(20, new UnityEngine.WaitForSeconds(0.11f));
                    case 20:
                        fa.fireButton = 0;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = -4;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(21, new UnityEngine.WaitForSeconds(0.11f));
                    case 21:
                        fa.fireButton = 1;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = 0;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(22, new UnityEngine.WaitForSeconds(0.11f));
                    case 22:
                        fa.fireButton = 0;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = -4;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(23, new UnityEngine.WaitForSeconds(0.11f));
                    case 23:
                        fa.fireButton = 1;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = 0;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(24, new UnityEngine.WaitForSeconds(0.11f));
                    case 24:
                        // This step releases and then re-presses within the same call, so no frame
                        // sees the release. The net effect is that fire stays down from step 23
                        // until step 25, about 0.22 seconds.
                        fa.fireButton = 0;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = -4;
                        fa.redButtonGraphic.localPosition = position;
                        fa.fireButton = 1;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = 0;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(25, new UnityEngine.WaitForSeconds(0.11f));
                    case 25:
                        // Final release of the tapping sequence, followed by a longer 0.6-second
                        // pause before the next balloon.
                        fa.fireButton = 0;
                        position = fa.redButtonGraphic.localPosition;
                        position.y = -4;
                        fa.redButtonGraphic.localPosition = position;
                        return Yield(26, new UnityEngine.WaitForSeconds(0.6f));
                    case 26:
                        // Same scheme check as step 9, now choosing between balloon10 and
                        // balloon11 with their own offsets and a 3-second timer. Other schemes
                        // show nothing but still wait 3.2 seconds.
                        if (fa.controlScheme == 1)
                        {
                            balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon10, fa.cameraTransform.position + new UnityEngine.Vector3(0f, 0f, -16.5f), UnityEngine.Quaternion.identity);
                            fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3f));
                        }
                        else if (fa.controlScheme == 2)
                        {
                            balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon11, fa.cameraTransform.position + new UnityEngine.Vector3(0.45f, -0.4f, -16.5f), UnityEngine.Quaternion.identity);
                            fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3f));
                        }
                        return Yield(27, new UnityEngine.WaitForSeconds(3.2f));
                    case 27:
                        // The melee button is held for 0.75 seconds. Its green graphic uses y 0
                        // while held and y -3 once released.
                        fa.meleeButton = 1;
                        position = fa.greenButtonGraphic.localPosition;
                        position.y = 0;
                        fa.greenButtonGraphic.localPosition = position;
                        return Yield(28, new UnityEngine.WaitForSeconds(0.75f));
                    case 28:
                        fa.meleeButton = 0;
                        position = fa.greenButtonGraphic.localPosition;
                        position.y = -3;
                        fa.greenButtonGraphic.localPosition = position;
                        return Yield(29, new UnityEngine.WaitForSeconds(0.75f));
                    case 29:
                        // The right button is held for 2.1 seconds, with the graphic moved to its
                        // pressed height and then back to its released height in the next step.
                        fa.rightButton = 1;
                        position = fa.rightButtonGraphic.localPosition;
                        position.y = -0.07f;
                        fa.rightButtonGraphic.localPosition = position;
                        return Yield(30, new UnityEngine.WaitForSeconds(2.1f));
                    case 30:
                        fa.rightButton = 0;
                        position = fa.rightButtonGraphic.localPosition;
                        position.y = -4.37f;
                        fa.rightButtonGraphic.localPosition = position;
                        return Yield(31, new UnityEngine.WaitForSeconds(0.5f));
                    case 31:
                        balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon4, fa.cameraTransform.position + new UnityEngine.Vector3(0f, 0f, -16.5f), UnityEngine.Quaternion.identity);
                        fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3.5f));
                        return Yield(32, new UnityEngine.WaitForSeconds(3.9f));
                    case 32:
                        // The door marker and the "House"-tagged object are looked up each time
                        // this step runs. Rewinding normalizedTime to 0 before Play makes the door
                        // animation start from its beginning even if it has played before.
                        fa.door = UnityEngine.GameObject.Find("DoorMarker").transform;
                        fa.doorAnim = UnityEngine.GameObject.FindWithTag("House").animation;
                        fa.doorAnim["door"].normalizedTime = 0f;
                        fa.doorAnim.Play("door");
                        fa.indoors = true;
                        fa.door1Sound.Play();
                        fa.houseTimer = 0;
                        fa.myAnimation.Play("enter" + fa.animset);
                        // The player faces the door by the sign of its x scale. Example: door at x
                        // 3 and player at x 1 gives 3 <= 1 as false, so the branch taken sets
                        // scale x to -1. With the door at or left of the player, scale x becomes
                        // 1.
                        if (!(fa.door.position.x <= fa.myTransform.position.x))
                        {
                            position = fa.myTransform.localScale;
                            position.x = -1;
                            fa.myTransform.localScale = position;
                        }
                        else
                        {
                            position = fa.myTransform.localScale;
                            position.x = 1;
                            fa.myTransform.localScale = position;
                        }
                        return Yield(33, new UnityEngine.WaitForSeconds(3.5f));
                    case 33:
                        balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon5, fa.cameraTransform.position + new UnityEngine.Vector3(-0.2f, 0.4f, -16.5f), UnityEngine.Quaternion.identity);
                        fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3.5f));
                        return Yield(34, new UnityEngine.WaitForSeconds(3.9f));
                    case 34:
                        // Leaves the house. indoors is cleared, the door animation is rewound and
                        // replayed, the renderer is switched back on, and the player is forced to
                        // face scale x 1. enterAnim is enabled and rewound before "enter" +
                        // animset plays again.
                        fa.indoors = false;
                        fa.doorAnim["door"].normalizedTime = 0f;
                        fa.doorAnim.Play("door");
                        fa.door1Sound.Play();
                        fa.myRenderer.enabled = true;
                        position = fa.myTransform.localScale;
                        position.x = 1;
                        fa.myTransform.localScale = position;
                        fa.enterAnim.enabled = true;
                        fa.enterAnim.normalizedTime = 0f;
                        fa.myAnimation.Play("enter" + fa.animset);
                        // The right press is started in this same step, so the player walks off as
                        // the exit begins. It is released after 1 second in step 35.
                        fa.rightButton = 1;
                        position = fa.rightButtonGraphic.localPosition;
                        position.y = -0.07f;
                        fa.rightButtonGraphic.localPosition = position;
                        return Yield(35, new UnityEngine.WaitForSeconds(1f));
                    case 35:
                        fa.rightButton = 0;
                        position = fa.rightButtonGraphic.localPosition;
                        position.y = -4.37f;
                        fa.rightButtonGraphic.localPosition = position;
                        return Yield(36, new UnityEngine.WaitForSeconds(0.4f));
                    case 36:
                        balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon6, fa.cameraTransform.position + new UnityEngine.Vector3(0.2f, 0.4f, -16.5f), UnityEngine.Quaternion.identity);
                        fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3.5f));
                        return Yield(37, new UnityEngine.WaitForSeconds(3.9f));
                    case 37:
                        // After weaponSwap(2), the script waits 1.1 seconds and then fires twice.
                        // Each shot is a 0.1-second tap about 1 second apart. Unlike steps 11 to
                        // 25, these taps leave the red graphic where it is.
                        fa.weaponSwap(2);
                        return Yield(38, new UnityEngine.WaitForSeconds(1.1f));
                    case 38:
                        fa.fireButton = 1;
                        return Yield(39, new UnityEngine.WaitForSeconds(0.1f));
                    case 39:
                        fa.fireButton = 0;
                        return Yield(40, new UnityEngine.WaitForSeconds(1f));
                    case 40:
                        fa.fireButton = 1;
                        return Yield(41, new UnityEngine.WaitForSeconds(0.1f));
                    case 41:
                        fa.fireButton = 0;
                        return Yield(42, new UnityEngine.WaitForSeconds(1.4f));
                    case 42:
                        // This right press is not released until step 45, so it stays held through
                        // the last balloon and the fade-out.
                        fa.rightButton = 1;
                        return Yield(43, new UnityEngine.WaitForSeconds(1f));
                    case 43:
                        // The timer on this balloon (3.5 s) outlasts the script's remaining waits
                        // (2.7 s and then 1.2 s). It can therefore still be alive while the menu
                        // is being restored.
                        balloon = (UnityEngine.Transform)UnityEngine.Object.Instantiate(fa.balloon7, fa.cameraTransform.position + new UnityEngine.Vector3(0f, 0f, -16.5f), UnityEngine.Quaternion.identity);
                        fa.StartCoroutine_Auto(fa.destroyAfterTimer(balloon.gameObject, 3.5f));
                        return Yield(44, new UnityEngine.WaitForSeconds(2.7f));
                    case 44:
                        // The fader object is activated before its Fadein component is read.
                        // Setting fadeType to "out" is the only change made to that component.
                        fa.fader.active = true;
                        fadeScript = (Fadein)fa.fader.GetComponent(typeof(Fadein));
                        fadeScript.fadeType = "out";
                        return Yield(45, new UnityEngine.WaitForSeconds(1.2f));
                    case 45:
                        // Shutdown order: the held right press is released, audio stops, the menu
                        // is restored, and demoMode is cleared. The state is then moved to 1, and
                        // returning false ends the coroutine with no further wait.
                        fa.rightButton = 0;
                        fa.audio.Stop();
                        fa.returnToMenu();
                        fa.demoMode = false;
                        YieldDefault(1);
                        return false;
                    // State 0 starts the script. Because default shares this case, any state
                    // number with no case of its own also lands here and restarts from the opening
                    // 4-second right press.
                    case 0:
                    default:
                        fa.rightButton = 1;
                        return Yield(2, new UnityEngine.WaitForSeconds(4f));
                }
            }
        }
    }
}
