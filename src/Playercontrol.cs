using System;
using UnityEngine;

[Serializable]
public partial class Playercontrol : MonoBehaviour
{
	//initializable variables

	//vehicular drive system 
	//this applies to basically everything, driving through intersections and through houses and stuff 
	//the distance walked is multiplied by some modifier so the player reaches these shortcuts quicker
	public bool spawnSurvivor;
	public Transform[] masterHouseList;
	public int vehicleSpawnChance;
	public bool driving;
	public float gas;
	public Transform vehicleFront;
	public Transform vehicleBack;
	public bool helicopter;
	public AIcontrol AIScript;
	public Transform AITransform;			
	//
	
	//increase melee damage done, speed, and rate
	public float meleeStrikeDelay = 0.32f;
	public int bonusMeleeDamage;
	public int critMod;   //won't be used in a while but reserved just in case. 
	public float bonusBulletDamage = 1;
	public float bonusExplosiveDamage = 1;
	public float bonusChainsawDamage = 1;
	public float bonusSustainedDamage = 1;
	//reduce damage recieved
	public float damageIntake = 1;
	public int bonusAmmoChance; 
	public float bonusCash = 1;
	private ZombieScript zombieBrainScript;
	private bool paused;
	//0 is off, 1 is on, 2 is welcome button
	private int pauseButton;

	//control schemes:
	//these are, in turn, 
	//1 : normal (autopilot, with use doors and open inventory buttons)
	//2 : tripple touch (tripple touch to jump direction, tripple touch to change weapons)
	//3 : dual touch (touch to jump direction and use door/open inventory, tripple touch to fire)
	//4 : touch to choose lane and tripple touch to fire
	//5 : autopilot continuous fire
	//6 : dual tap (full move controls, left tap to jump direction and tap once to use weapon, double tap to use and/or change weapon, entering doors is automatic upon touching)
	//7 : same as 6, but faster. rarely used in the game, so no in-game appearance (use /)
	//8 : tripple tap (full move controls, left tap to jump direction, tripple touch to fire, double tap to change and/or use weapon, entering doors is automatic upon touching)
	public int controlScheme = 1;

	//melee animation variables
	public Renderer meleeWeaponRenderer;
	public Texture2D meleeWeapons1;
	public Texture2D meleeWeapons2;
	public AnimationState meleeAnim;
	public int meleeButton;
	public bool meleeing;

	public int difficulty = 2;
	public int startingLives = 1;
	

	public int lives;
	public Renderer livesRenderer;
	public Transform livesDisplay;

	private int silentMode; //0 for noise mode, 1 for silence mode, 2 for normal mode



	public Transform pauseText;
	public Transform pauseFader;
	public bool godMode;
	
	public GameObject menuCamera;
	public GameObject menuFader;
	public TitleScreenManager menuScript;
	public bool demoMode;
	
	
	//level control
	public int level = 1;
	public int zombiesKilled;

	//zombie control
	//left over from diamond drop
	//the overall bias towards zombies spawning to the right of the player
	//i.e, with the right and left biases of 0.5 and 0.5, there would be an equal chance of the zombies spawning in any lane
	//with an overall of 0.75 and the right/left bias at 0.5/0.5, 75% of zombies would spawn in the right two lanes
	public float rightLeftBias = 0.65f;

	public float hidingBonus = 3; //a multiplier the chance of a zombie spawning, if the player is hiding in the building. 0.75 rightLeeftBias * 4 hidingBonus = 3, or 100% chance of zombie spawn if player hides. 

	//some zombies may spawn underground at some point. the zombie first instantiates in the background, snaps to the ground surface briefly, and then erupts into play. 
	//not to be confused with the above mechanic. This basically means that the game won't ACTUALLY spawn zombies at spawn ZA, but instead spawn them in the background and quickly position them to spawn ZA. 
	//the player has trouble seeing zombies from the corner of his eye, and sometimes confuses them with things like trees
	//this adds that element intentionally. 
	public float undergroundZombies = 0.5f;
	
	//Fun with math and scaling
	//these variables control the speed of the zombie spawns
	public float maxSpawnDelay = 10;
	public float minSpawnDelay = 0.5f;
	public float spawnRateIncreasePerLevel = 0.5f;
	public float spawnRateRandomRange = 0.2f;
	
	//zombie speed
	public float minSpeed = 0.8f;
	public float speedIncreasePerLevel = 0.09f;
	public float speedRandomRange = 0.2f;
		
	//zombie value
	public int minValue = 15;
	public int valueIncreasePerLevel = 5;
	public float valueRandomRange = 0.3f;
	
	//zombie health
	public int minHealth = 10;
	public float healthIncreasePerLevel;
	public float healthRandomRange = 0.2f;
	
	//zombie attack
	public int minAttack = 5;
	public float attackIncreasePerLevel = 0.2f;
	
	//Hells Bells. Fixes problems
	public float minimumUndergroundDistance = 1.2f;

	public GameObject[] zombieList;
	public Transform[] dirtList;
	public Animation[] dirtAnimList;
	private int whichDirt;
	public Transform[] zombiePen;
	public ZombieScript[] zombieScripts;
	public Animation[] zombieAnims;
	public GameObject[] zombieObjects;
	public int nextZombie;
	public float spawnCooldown = 10;
	public float spawnCooldown2 = 4;
	
	//fun with money
	public int cash;
	private int cashDisplayed = -1;
	private UnityScript.Lang.Array lastUsedDigits = new UnityScript.Lang.Array();
	public Transform dollarSign;
	
	public Transform healthBar1;
	public Transform healthBar2;
	
	public int health = 100;
	public int maxHealth = 100;
	private int lastDisplayedHealth = 100;
	private float healthBarFlash;
	
	//flash a wiper across the screen when the player dashes
	public Transform wiper;
	
	//variables used for fading the screen to black at the end of a level or at the player's death
	public GameObject fader;
	
//skinning

//textures for the zombies
	public Texture2D zombieTextureNormal1;
	public Texture2D zombieTextureNormal2;
	public Texture2D zombieTextureFast1;
	public Texture2D zombieTextureFast2;
	public Texture2D zombieTextureSlow1;
	public Texture2D zombieTextureSlow2;

//textures for the player
	public int playerSkin = 1;
	
	public Texture2D playerMeleeTexture;
	
	public Texture2D pistolTexture1;
	public Texture2D pistolTexture2;
	public Texture2D pistolTexture3;
	public Texture2D shotgunTexture1;
	public Texture2D shotgunTexture2;
	public Texture2D shotgunTexture3;
	public Texture2D automaticTexture1;
	public Texture2D automaticTexture2;
	public Texture2D automaticTexture3;
	public Texture2D automaticTexture3b;
	public Texture2D explosiveTexture1;
	public Texture2D explosiveTexture2;
	public Texture2D explosiveTexture3;
	public Texture2D sustainedTexture1;
	public Texture2D sustainedTexture2;
	public Texture2D sustainedTexture3;
	public Texture2D deadTexture;

	public Transform deathScreen;

//skins	
	//the player AND the zombies may have alternate skins, which are edited here.
	//the new textures are plugged in via an array [16], with the front and back of each skin
	//front and back textures are in 8 tier pairs
	public Texture2D[] hickSkin;
	public Texture2D[] ninjaSkin;
	public Texture2D[] clownSkin;
	public Texture2D[] goreSkin;
	public Texture2D[] copSkin;
	public Texture2D[] docSkin;
	public Texture2D[] workerSkin;

	
	public Renderer bandana;
	public Renderer clownHair;
	public Renderer goredana;

	
	public Transform zombiePrefab;
	
	//control schemes
	//the controller buttons will be changed based on what the user is currently doing
	//for example, the door button does nothing if no door is nearby. the weapon button rotates weapons when he isn't in a door, so it is used for opening doors. 
	public int rightButton;
	public int leftButton;
	public int fireButton;
	public int weaponButton;
	public int doorButton;
	public int storeButton;
	public Transform store;
	public Transform door;
	public Animation doorAnim;
	public bool indoors;
	public float houseTimer;
	
	//running speed
	public float runSpeed = 1.8f;
	private float playerSpeedMod = 1.5f;
	private bool chainsawingSomething;
	
	//variables for the ammunition indicator
	private UnityScript.Lang.Array lastUsedAmmoDigits = new UnityScript.Lang.Array();
	private bool weaponGreyOut;
	private Transform oversizedGunIcon;
	public int ammoDisplayed = -1;
	
	//variables for guns
	//each gun has 3 upgrade tiers, and an amount of ammo currently held by the player
	public int pistolAmmo = 100;
	public int shotgunAmmo = 50;
	public int automaticAmmo = 250;
	public int explosiveAmmo = 50;
	public int sustainedAmmo = 100;
	
	public int weaponsOwned = 3;
	
	public int pistolTier = 1;
	public int shotgunTier = 1;
	public int automaticTier = 1;
	public int explosiveTier = 1;
	public int sustainedTier = 1;
	public int meleeTier = 1;
	
	public int[] pistolDamage;
	public int[] shotgunDamage;
	public int[] automaticDamage;
	public int[] explosiveDamage;
	public int[] sustainedDamage;
	public float[] sustainedRange;
	public float[] automaticROF;
	
	//which gun is currently in use
	public int weapon = 1;	
	public int animset = 1; 
	private float fireCooldown; 
	
	public bool autofire;
	public Transform shellReference;
	
	private Transform myTransform;
	private Animation myAnimation;
	private Renderer myRenderer;
	
	public Transform cameraTransform;
	public Camera cameraCamera;

	public Transform UI;	
	public Transform rightButtonGraphic;
	public Transform leftButtonGraphic;
	public Transform greenButtonGraphic;
	public Transform redButtonGraphic;
	
//all explodey things
	private float explosionTimer = -1;
	public float explosionSpeed = 9;
	public Transform explosion;
	public Transform whiteFlash;
	public Renderer whiteFlashRenderer;
	public Renderer explosionRenderer;
	public Texture2D explosionTexture1;
	public Texture2D explosionTexture2;
	public Texture2D explosionTexture3;
	public Texture2D explosionTexture4;
	public Texture2D explosionTexture5;
	
//laser things
//i don't know what these do precisely, but they deal with the laser chaingun. 
	public Transform laserRoot;
 	public Animation laserAnimation;
	
//shell and blood computations
//this is a really unconventional and odd way of dealing with this, but this is all so it doesn't use so much processing time
	public Transform shellCasingDepot;

	public int whichShell = 1;
	public int whichShotty = 1;
	public int whichBlood = 1;
	public int whichBrain = 1;
	public int whichSpleen = 1;
	public int whichMeatPile = 1;
	public int whichPuddle = 1;
	public int whichLimb = 1;
	public int whichBonepile = 1;
	public int whichOrgan = 1;
	public int whichEyeball = 1;
	
	public UnityScript.Lang.Array shells = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array shellsX = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array shellsY = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array shellsSpin = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array shellsMaterial = new UnityScript.Lang.Array();
	
public Transform storeAnim1;
public Transform storeAnim2;
public Transform storeAnim3;
public Transform storeAnim4;
public Transform storeAnim5;
public Transform storeAnim6;
public Transform storeAnim7;

//sounds

	//weapon sounds
	public AudioSource weaponSwapSound;
	public AudioSource shotgun1Sound;  
	public AudioSource shotgun2Sound;  
	public AudioSource handgun1Sound;  
	public AudioSource handgun1bSound;  
	public AudioSource handgun2aSound;  
	public AudioSource handgun2bSound;  
	public AudioSource automatic1Sound;  
	public AudioSource automatic1bSound;  

	//dry fire
	public AudioSource dryFireSound;

	//feedback sounds
	public AudioSource zombieDeath1Sound;
	public AudioSource zombieDeath2Sound;
	public AudioSource door1Sound;
	public AudioSource moneySound;
	public AudioSource playerDeathSound;
	public AudioSource errorSound;
	public AudioSource punchSound1;
	public AudioSource punchSound2;

	public AudioSource minigun1Sound;
	public AudioSource explosionSound;
	public AudioSource splatSound;
	public AudioSource emergeSound;
	
	public AudioSource chainsawIdleSound;
	public AudioSource chainsawSound;
	public AudioSource decapSound;
	

	public AudioSource flamerStopSound;
	public AudioSource flamerLoopSound;
	public AudioSource flamerBurstSound;
	
	public AudioSource laserStopSound;
	public AudioSource laserLoopSound;
	public AudioSource laserBurstSound;
	
	public AudioSource deathOrganSound;

	public AudioSource swingSound;
	public AudioSource meleeHitSound;   //generic hit sound 
	public AudioSource swordHitSound;   //hit by blade sound

	public AudioSource engineStartSound;
	public AudioSource carDoorSound;
	public AudioSource engineLoopSound;
	public AudioSource peelOffSound;
	public AudioSource helicopterSound;
	public AudioSource heliTakeoffSound;

	private AnimationState idleAnim;
	private AnimationState runAnim;
	private AnimationState fireAnim;
	private AnimationState runningfireAnim;
	private AnimationState pingAnim;
	private AnimationState enterAnim;
	
	//variable used exclusively for what is displayed at the end of a level
	public int soundToggler;
	public int soundToggler2;


	//audio listeners
	public AudioListener menuListener;
	public AudioListener myListener;
	
	public bool gameActive = false;
	private bool introSequence = true;
	public int exitSequence = 0;
	public bool autoPilot = true;
	
	//variables for the level clear scripting
	public Renderer levelClearTextRenderer;
	public Animation levelClearTextAnimation;
	
	private int fireButtonReset = 1;
	private int meleeButtonReset = 1;
	private int weaponButtonReset = 1;
	private int doorButtonReset = 1;
	private int storeButtonReset = 1;
	
	private HouseScript houseScriptTemp;

	//inputs
	private Ray inputRay;
	private RaycastHit inputHit;
	public LayerMask controlMask;
	public LayerMask pauseMask;

	//the level transition number shuffle

	public GameObject levelTextObject;
	public Renderer levelTextRenderer;
	private Transform levelDigit1;
	private Transform levelDigit2;
	private Transform levelDigit3;
	public Transform level1;
	public Transform level2;
	public Transform level3;
	public Transform level4;
	public Transform level5;
	public Transform level6;
	public Transform level7;
	public Transform level8;
	public Transform level9;
	public Transform level0;

public int[] fastZombieTable;
public int[] slowZombieTable;
private int zombieTypeRoll;
private int zombieTypeLowBound;
private int zombieTypeHighBound;


	public Transform tempParticleTransform;

	private GameObject closestZombie;
	private float lastDistance = 1000;
	private float thisDistance;
	private ZombieScript otherScriptFireBullet;
	private int damage;
	private int damageType;
	private float tempX;
	private float tempY;
	private float tempSpin;
	private int tempMaterial;
	private Transform tempSpawn;
	private float angleCalc;


	public Transform sidewalk1;
	public Transform sidewalk2;

	private string cashString;
	private int tempAmmo;
	private string ammoString;
	
	//variables for the various pickups, helps to do it all in one function with minimal code
	public Transform lootIconCash;       //this is so it is in the BOTTOM of the hierarchy, so that the sustained weapon itself will cover up it's upgradish end. 
	public Transform lootIconPistol1;    //it isn't uber-professional, but is a cheap solution that works. 
	public Transform lootIconPistol2;
	public Transform lootIconPistol3;
	public Transform lootIconShotty1;
	public Transform lootIconShotty2;
	public Transform lootIconShotty3;
	public Transform lootIconAuto1;
	public Transform lootIconAuto2;
	public Transform lootIconAuto3;
	public Transform lootIconExplosive1;
	public Transform lootIconExplosive2;
	public Transform lootIconExplosive3;
	public Transform lootIconSustained1;
	public Transform lootIconSustained2;
	public Transform lootIconSustained3;
	
	public Transform animatedLootIcon;

	public int housesWithCash = 50;
	public int houseCashBaseline = 30;
	public int houseCashScaling = 3;
	public float houseCashRandomRange = 0.2f;
	
	public int tier3AmmoChance = 15;
	public int tier2AmmoChance = 50;
	public int tier3MaxChance = 20;
	public int tier2MaxChance = 60;
	public float tier3AdjustmentPerLevel = 0.6f;
	public float tier2AdjustmentPerLevel = 0.6f;
	
	//variables used for generating houses
	public float houseMinSpace = 12;
	public float houseMaxSpace = 15;
	public int housesPerLevel = 1;
	public Transform housePrefab1;
	public Transform housePrefab2;
	public Transform housePrefab3;
	public Transform housePrefab4;
	public Transform levelStart;
	public Transform levelEnd;	
	
	private Transform houseSpawn;
	private Transform houseType;
	
	public Transform carPrefab;
	public Transform plowPrefab;
	public Transform emsPrefab;
	public Transform heliPrefab;	
	public Transform ammoText1;
	public Transform ammoText2;
	public Transform ammoText3;
	public Transform ammoText4;
	public Transform ammoText5;

//weapon and melee costs

	public int pistol2Price = 500;
	public int pistol3Price = 800;
	public int shotgun1Price = 500; 
	public int shotgun2Price = 1000;
	public int shotgun3Price = 1500;
	public int automatic1Price = 500; 
	public int automatic2Price = 1000;
	public int automatic3Price = 1500;
	
	public int explosive1Price = 500; 
	public int explosive2Price = 1000;
	public int explosive3Price = 1500;
	
	public int sustained1Price = 500; 
	public int sustained2Price = 1000;
	public int sustained3Price = 1500;
	
	public int melee2Price = 650;
	public int melee3Price = 1100;
	
	public int medicPrice = 750;
	
	
	public Transform menuScreen;
	public Transform balloon1;
	public Transform balloon2;
	public Transform balloon3;
	public Transform balloon4;
	public Transform balloon5;
	public Transform balloon6;
	public Transform balloon7;
	public Transform balloon8;
	public Transform balloon9;
	public Transform balloon10;
	public Transform balloon11;
	private ZombieScript deleteAllZombiesTemp;
	private int fakeTouchCount = 0;
	private bool heldLeft;
	private bool heldRight;
	private bool heldAttack;
	
	public colliderAssignment[] buttons;
	
	public Transform topLeftCorner;
	public Transform topRightCorner;
	public Transform bottomLeftCorner;
	public Transform bottomRightCorner;
	
	private bool hudAdjusted;
	
	public virtual void Awake () {
		// Caps the frame rate at 60 before anything else runs, so every per-frame timer in this
		// controller advances at the same pace.
		Application.targetFrameRate = 60;
	
		myTransform = transform;
		myAnimation = animation;
		
		// Looks up the animation states once and caches them. Each name must exist as a clip on
		// this object, because the state returned for a missing name is null and the layer and
		// speed settings below would fail on it.
		meleeAnim = myAnimation["melee"];
		idleAnim = myAnimation["idle1"];
		runAnim = myAnimation["run1"];
		fireAnim = myAnimation["fire1"];
		runningfireAnim = myAnimation["runningfire1"];
		pingAnim = myAnimation["ping1"];
		enterAnim = myAnimation["enter1"];		
		myRenderer = myTransform.Find("geometry").renderer;
		
		//melee
		meleeAnim.layer = 10;
		meleeAnim.speed = 1.6f;
		// With PingPong the clip plays forward and then backward instead of stopping on its last
		// frame. Anything that needs the swing to end has to stop it explicitly.
		meleeAnim.wrapMode = WrapMode.PingPong;      //attempt to fix the freezing thing
		
		//animation layering
		
		//layer 2, running, goes only on the upper body.
		animation["runningfire1"].layer = 2;
		animation["runningfire2"].layer = 2;
		animation["runningfire3"].layer = 2;
		animation["runningfire4"].layer = 2;
		animation["runningfire5"].layer = 2;
		animation["runningfire6"].layer = 2;		
		
		//standing and firing. both weapon and player body
		animation["fire1"].layer = 2;
		animation["fire2"].layer = 2;
		animation["fire3"].layer = 2;
		animation["fire4"].layer = 2;
		animation["fire5"].layer = 2;
		animation["fire6"].layer = 2;
		
		//standard run, full body
		animation["run1"].layer = 1;
		animation["run1"].wrapMode = WrapMode.Loop;
		animation["run2"].layer = 1;
		animation["run2"].wrapMode = WrapMode.Loop;
		animation["run3"].layer = 1;
		animation["run3"].wrapMode = WrapMode.Loop;		
		animation["run4"].layer = 1;
		animation["run4"].wrapMode = WrapMode.Loop;
		animation["run5"].layer = 1;
		animation["run5"].wrapMode = WrapMode.Loop;
		animation["run6"].layer = 1;
		animation["run6"].wrapMode = WrapMode.Loop;
		
		//standard idle, full body
		animation["idle1"].layer = 1;
		animation["idle1"].wrapMode = WrapMode.Loop;	
		animation["idle2"].layer = 1;
		animation["idle2"].wrapMode = WrapMode.Loop;
		animation["idle3"].layer = 1;
		animation["idle3"].wrapMode = WrapMode.Loop;
		animation["idle4"].layer = 1;
		animation["idle4"].wrapMode = WrapMode.Loop;	
		animation["idle5"].layer = 1;
		animation["idle5"].wrapMode = WrapMode.Loop;
		animation["idle6"].layer = 1;
		animation["idle6"].wrapMode = WrapMode.Loop;
		
		//ping layer, what happens when you pick up a weapon or climb out of a car. not used when you touch a door
		animation["ping1"].layer = 3;
		animation["ping1"].blendMode = AnimationBlendMode.Additive;	//the animation is fully additive, so it overrides what he SHOULD be doing with something else.	
		animation["ping2"].layer = 3;
		animation["ping2"].blendMode = AnimationBlendMode.Additive;
		animation["ping3"].layer = 3;
		animation["ping3"].blendMode = AnimationBlendMode.Additive;
		animation["ping4"].layer = 3;
		animation["ping4"].blendMode = AnimationBlendMode.Additive;
		animation["ping5"].layer = 3;
		animation["ping5"].blendMode = AnimationBlendMode.Additive;
		animation["ping6"].layer = 3;
		animation["ping6"].blendMode = AnimationBlendMode.Additive;
		
		// Running-fire clips are limited to the weaponarm subtree. That leaves the legs and the
		// rest of the body to the layer 1 run, which is what lets the player fire while running.
		Transform spineWithoutAhead = myTransform.Find("Uberroot/weaponarm");		//wow! look how long that line is. 
			// The same transform is reused for all six clips, so each animation set (1 to 6) gets
			// the same mask. A new set added here needs its own AddMixingTransform call.
			animation["runningfire1"].AddMixingTransform(spineWithoutAhead);
			animation["runningfire2"].AddMixingTransform(spineWithoutAhead);
			animation["runningfire3"].AddMixingTransform(spineWithoutAhead);
			animation["runningfire4"].AddMixingTransform(spineWithoutAhead);
			animation["runningfire5"].AddMixingTransform(spineWithoutAhead);
			animation["runningfire6"].AddMixingTransform(spineWithoutAhead);
		
		// Standing-fire clips are masked from Uberroot, so they drive the whole hierarchy under
		// that node, both weapon and body.
		spineWithoutAhead = myTransform.Find("Uberroot");
			animation["fire1"].AddMixingTransform(spineWithoutAhead);
			animation["fire2"].AddMixingTransform(spineWithoutAhead);
			animation["fire3"].AddMixingTransform(spineWithoutAhead);
			animation["fire4"].AddMixingTransform(spineWithoutAhead);
			animation["fire5"].AddMixingTransform(spineWithoutAhead);
			animation["fire6"].AddMixingTransform(spineWithoutAhead);

		
		animation["enter1"].layer = 4;  //unused. the entering animation is now played with "ping" so he doesn't stop running to enter a house. just more spectacular. 
		animation["enter2"].layer = 4;
		animation["enter3"].layer = 4;
		animation["enter4"].layer = 4;
		animation["enter5"].layer = 4;
		animation["enter6"].layer = 4;
		
		// Death is on layer 5, above everything here except melee. It also needs an explicit
		// enable, because gameStart turns it off at the start of every run.
		animation["death"].layer = 5;  //death layer
		animation["death"].wrapMode = WrapMode.PingPong;   //cheap trick, since the animation's rotation is identical at the end. 
		
		BoxCollider objectCollider;
		// Builds a BoxCollider for each touch button from its configured size and center. This
		// runs only once in Awake, so a button added to the array later gets no collider. If two
		// entries point at the same GO, that object ends up with two colliders.
		for (int i = 0; i < buttons.Length; i++){
				objectCollider = buttons[i].GO.AddComponent<BoxCollider>();
				objectCollider.size = buttons[i].scale;
				objectCollider.center = buttons[i].centerPoint;
			}	

		}
			
	public virtual void gameStart() {
		// Clears any death pose left from a previous run before the level starts.
		animation["death"].enabled = false;
	
		
		//if this is an actual level, and not the demo. write it. 
		if (!demoMode) {
			// A saved level of 0 means there is no save yet. In that case the inspector defaults
			// are kept for level, weapons and ammo.
			if (PlayerPrefs.GetInt("level") != 0) load();    //if the player's level is saved as 0, the player hasn't played the game before. generate a world for a debut. 
			//otherwise, the game will load the last level the player was on from the last game, along with key variables like weapons, level, and ammo. 
			
			switchSkin(playerSkin);
			HUDadjust();
			
			// The player texture follows the pistol tier. Any tier other than 2 or 3, including an
			// unexpected saved value, falls back to tier 1.
			if (pistolTier == 2) myRenderer.material.mainTexture = pistolTexture2;
			else if (pistolTier == 3) myRenderer.material.mainTexture = pistolTexture3;
			else myRenderer.material.mainTexture = pistolTexture1;
			
			interpretDifficulty();
			
			// gameActive is set before levelAnnounce starts, so the coroutine's first frame
			// already sees the game as running.
			gameActive = true;
			StartCoroutine(levelAnnounce());
			cashDisplay();
			ammoDisplay();
			
			// The level is generated only after the saved state and the difficulty are applied, so
			// generation works from the restored level number.
			generateLevel();
		
			// These per-level values are reset on every new level, even right after a load, so a
			// save can never start a level mid-exit or with autofire still on.
			weapon = 1;
			//resets when entering a new level
			autoPilot = true;
			autofire = false;
			introSequence = true;
			exitSequence = 0;
			playerSpeedMod = 1.5f;
			chainsawingSomething = false;
			// The campaign starts at 4 and 6, while the field defaults are 10 and 4. This branch
			// always replaces the defaults.
			spawnCooldown = 4;
			spawnCooldown2 = 6;
			
			// Only set 1 is chosen here. The six numbered clip families match animset values 1 to
			// 6.
			animset = 1;	//animation set switcher. on =  animation 1 (player normal), 2 = animation 2 (player NO HEAD), 3 = animation 3 (pirates)
			// Re-points the cached states at the set 1 clips, because an earlier level may have
			// left them on another set.
			idleAnim = myAnimation["idle1"];
			runAnim = myAnimation["run1"];
			fireAnim = myAnimation["fire1"];
			runningfireAnim = myAnimation["runningfire1"];
			pingAnim = myAnimation["ping1"];
			enterAnim = myAnimation["enter1"];
			
			// Runs last, after all the per-level resets, so the saved weapon is restored on top of
			// weapon = 1.
			initializeWeapon();			//ugly sound hack
		}	
		else if (demoMode) {	//this is the menu demo game. the player approaches a single house and kills off the few zombies that attack him as best he can. 
			
			//some animation stuff
			animset = 1;
			HUDadjust();
			
			idleAnim = myAnimation["idle1"];
			runAnim = myAnimation["run1"];
			fireAnim = myAnimation["fire1"];
			runningfireAnim = myAnimation["runningfire1"];
			pingAnim = myAnimation["ping1"];
			enterAnim = myAnimation["enter1"];

			//resetting some player values to limit their recurring patterns, which i'm not TOO worried about
				health = 100;
				pistolAmmo = 100;
				shotgunAmmo = 20;
				cash = 0;
				weapon = 1;
				weaponsOwned = 2;
				pistolTier = 1;
				shotgunTier = 1;
				autoPilot = true;
				autofire = false;
				// introSequence is false only in the demo, so the menu demo skips the level intro
				// sequence.
				introSequence = false;
				exitSequence = 0;
				// The demo runs at speed modifier 1.0, while a real level uses 1.5.
				playerSpeedMod = 1.0f;
				chainsawingSomething = false;
				gameActive = true;
				cashDisplay();
				ammoDisplay(); 
				
				myRenderer.material.mainTexture = pistolTexture1;
			
			generateTutorialLevel();
			// Silent mode is set before weaponSwap(1), so the swap done as part of the reset uses
			// silent mode 1.
			silentMode = 1;
			weaponSwap(1);						//resetting sound scripts
			// The demo coroutine starts only after the tutorial level exists, because it drives
			// the player toward that level's house and zombies.
			StartCoroutine(new DemoGenerator(this).GetEnumerator());				//demo script
		}
	}
	public virtual void initializeWeapon() { 
		// Mode 2 (normal) replaces any silent mode left from the demo before the saved weapon is
		// swapped in.
		silentMode = 2;
		// A stored 0 means no last weapon was saved, so the player stays on weapon 1. Any other
		// value is passed to weaponSwap without a range check.
		if (PlayerPrefs.GetInt("lastWeapon") != 0) weaponSwap(PlayerPrefs.GetInt("lastWeapon"));		//nasty nasty fix to delay the audio
	}
	}
