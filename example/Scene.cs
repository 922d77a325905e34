// The scene the engine would load, built in code from blank placeholders: every object, named
// child and inspector value the scripts look up. Touch and Wait do the host's part of a turn.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds a fresh scene of plain GameObjects wired into one Playercontrol and one
/// TitleScreenManager, then runs a single frame so behaviours on active objects get their Awake
/// before the first command. Build resets the engine first, fills Playercontrol's references by
/// hand, turns houses, vehicles, loot icons and balloons into prefabs taken out of the live list,
/// and ends with reflection passes that fill any sound and texture fields still null. Wait and
/// Touch then drive the frame loop: Touch puts a finger in Engine.touches over a collider's screen
/// position, holds it through Wait, then lifts it for one more frame.
/// </summary>
public class Scene
{
	/// <summary>
	/// Buttons and store icons sit on these layers; the masks built from them are 1 &lt;&lt; 8 =
	/// 256 and 1 &lt;&lt; 9 = 512.
	/// </summary>
	public const int ControlLayer = 8, PauseLayer = 9;
	public Playercontrol player;
	public TitleScreenManager title;

	public static Scene Build()
	{
		// Must come before the first Make: it clears the object list, coroutines, touches and
		// time, so nothing from an earlier scene survives.
		Engine.Reset();
		Scene scene = new Scene();
		// The same x as levelStart below, so the player begins at the start of the street.
		GameObject me = Make("player", null, 6.093491f, 0, 0);
		Playercontrol p = scene.player = me.AddComponent<Playercontrol>();
		me.AddComponent<AudioSource>().loop = true;
		Animation moves = me.AddComponent<Animation>();
		// Six clip names times six sets gives 36 clips, "idle1" through "enter6", plus melee and
		// death.
		foreach (string clip in new[] { "idle", "run", "fire", "runningfire", "ping", "enter" })
			for (int set = 1; set <= 6; set++) moves.AddClip(clip + set);
		moves.AddClip("melee");
		moves.AddClip("death");
		Make("geometry", me.transform).AddComponent<Renderer>();
		Make("weaponarm", Make("Uberroot", me.transform).transform);
		p.shellReference = Make("shellReference", me.transform, 0, 0.8f, 0).transform;
		p.meleeWeaponRenderer = Make("meleeWeapon", me.transform).AddComponent<Renderer>();
		p.bandana = Make("bandana", me.transform).AddComponent<Renderer>();
		p.clownHair = Make("clownHair", me.transform).AddComponent<Renderer>();
		p.goredana = Make("goredana", me.transform).AddComponent<Renderer>();

		// The game camera starts off: the title menu shows through the menu camera.
		GameObject eye = Make("Main Camera", null, 0, 0.8321476f, 24.37534f);
		// Engine.Live skips inactive objects, so the camera's components get no Awake or Update
		// until playGame activates it.
		eye.active = false;
		p.cameraTransform = eye.transform;
		p.cameraCamera = eye.AddComponent<Camera>();
		p.myListener = eye.AddComponent<AudioListener>();
		p.myListener.enabled = false;
		p.menuCamera = Make("Menu Camera", null, 0, 0.8321476f, 24.37534f);
		p.menuCamera.AddComponent<Camera>();
		p.menuListener = p.menuCamera.AddComponent<AudioListener>();
		scene.title = Make("TitleScreen", null).AddComponent<TitleScreenManager>();
		scene.title.player = p;
		p.menuScript = scene.title;
		p.menuFader = Fader("menuFader", p.menuCamera.transform);
		p.fader = Fader("fader", eye.transform);
		// Inactive, its Fadein does not run until something switches it on.
		p.fader.active = false;
		Make("HouseholdGods", null);
		p.wiper = Make("wiper", eye.transform, 0, 0, -1).transform;
		p.wiper.gameObject.active = false;

		// The HUD sits 2 in front of the camera, where the screen is 3.46 wide and 2.31 high;
		// world +x is the left of the screen.
		Transform ui = p.UI = Make("UI", eye.transform, 0, 0, -2).transform;
		// Half the visible area is 1.73 by 1.155, so corners at x ±1.5 and y 1 or -0.9 stay on
		// screen.
		p.topLeftCorner = Make("corner_topLeft", ui, 1.5f, 1, 0).transform;
		p.topRightCorner = Make("corner_topRight", ui, -1.5f, 1, 0).transform;
		p.bottomLeftCorner = Make("corner_bottomLeft", ui, 1.5f, -0.9f, 0).transform;
		p.bottomRightCorner = Make("corner_bottomRight", ui, -1.5f, -0.9f, 0).transform;
		GameObject weaponMarker = Make("weaponmarker", p.topLeftCorner, -0.15f, -0.1f, 0);
		// ammomarker1 to 3 land at x -0.35, -0.45 and -0.55 relative to the top-left corner.
		for (int i = 1; i <= 3; i++) Make("ammomarker" + i, p.topLeftCorner, -0.25f - 0.1f * i, -0.1f, 0);
		for (int i = 1; i <= 5; i++) Make("cashmarker" + i, p.topRightCorner, 0.1f * i - 0.05f, -0.1f, 0);
		for (int digit = 0; digit <= 9; digit++)
		{
			// Parked at y 3, above the top edge at 1.155; names run like "cash03", digit 0 in
			// place 3.
			for (int i = 1; i <= 4; i++) Make("cash" + digit + i, ui, 0, 3, 0);
			for (int i = 1; i <= 3; i++) Make("ammo" + digit + i, ui, 0, 3, 0);
		}
		// Names "11" to "52", two per weapon, parked at x 9, off screen to the left.
		for (int w = 1; w <= 5; w++) { Make(w + "1", ui, 9, 1, 0); Make(w + "2", ui, 9, 1, 0); }
		p.dollarSign = Make("dollarSign", ui, 0, 3, 0).transform;
		p.healthBar1 = Make("healthBar1", ui, 0, 1.05f, 0).transform;
		p.healthBar2 = Make("healthBar2", ui, 0, 1, 0).transform;
		p.pauseText = Make("pauseText", ui, 0, -10, 0).transform;
		p.pauseFader = Make("pauseFader", ui, 0, -10, 0.1f).transform;
		GameObject pause = Make("pauseButton", ui, 0, 1, 0);
		GameObject resume = Make("resume", p.pauseText, 0.3f, -0.4f, 0);
		GameObject quit = Make("quit", p.pauseText, -0.3f, -0.4f, 0);
		GameObject left = Make("leftButton2", p.bottomLeftCorner, -0.2f, 0, 0);
		GameObject right = Make("rightButton2", p.bottomLeftCorner, -0.65f, 0, 0);
		GameObject red = Make("redButton1", p.bottomRightCorner, 0.2f, 0, 0);
		GameObject green = Make("greenButton1", p.bottomRightCorner, 0.65f, 0, 0);
		p.leftButtonGraphic = Make("leftArrow", left.transform, 0, -4.37f, 0).transform;
		p.rightButtonGraphic = Make("rightArrow", right.transform, 0, -4.37f, 0).transform;
		p.redButtonGraphic = Make("redPressed", red.transform, 0, -3, 0).transform;
		p.greenButtonGraphic = Make("greenPressed", green.transform, 0, -3, 0).transform;
		List<colliderAssignment> buttons = new List<colliderAssignment>();
		// Eight buttons; resume and quit go on the pause layer, so a raycast with pauseMask finds
		// only them and controlMask finds the other six.
		foreach (GameObject button in new[] { right, left, red, green, weaponMarker, pause, resume, quit })
		{
			button.layer = button == resume || button == quit ? PauseLayer : ControlLayer;
			// Playercontrol.Awake gives each GO a BoxCollider of this size; centerPoint stays at
			// zero.
			buttons.Add(new colliderAssignment { GO = button, scale = new Vector3(0.4f, 0.4f, 0.1f) });
		}
		p.buttons = buttons.ToArray();
		p.controlMask = 1 << ControlLayer;
		p.pauseMask = 1 << PauseLayer;
		p.levelClearTextRenderer = Make("levelClearText", ui, 0, 0.3f, 0).AddComponent<Renderer>();
		p.levelClearTextRenderer.enabled = false;
		p.levelClearTextAnimation = p.levelClearTextRenderer.gameObject.AddComponent<Animation>();
		p.levelClearTextAnimation.AddClip("levelClear");
		p.levelTextObject = Make("levelText", ui, 0, 0.3f, 0);
		p.levelTextRenderer = p.levelTextObject.AddComponent<Renderer>();
		p.levelTextRenderer.enabled = false;

		// The street.
		p.levelStart = Make("levelStart", null, 6.093491f, 0, 0).transform;
		// The street runs toward -x, from about 6.09 down to -100.
		p.levelEnd = Make("levelEnd", null, -100, 0, 0).transform;
		p.sidewalk1 = Make("sidewalk1", null, 0, -0.05f, 0).transform;
		p.sidewalk2 = Make("sidewalk2", null, -8, -0.05f, 0).transform;
		// Seven entries; Program.Status reads element 6 as the vehicle.
		p.masterHouseList = new Transform[7];
		p.zombieList = new GameObject[0];
		p.explosionRenderer = Make("explosion", null, 0, -5, 0).AddComponent<Renderer>();
		p.explosion = p.explosionRenderer.transform;
		p.whiteFlashRenderer = Make("whiteFlash", null, 0, -10, 0).AddComponent<Renderer>();
		p.whiteFlash = p.whiteFlashRenderer.transform;
		p.laserRoot = Make("laserRoot", null, 0, -15, 0).transform;
		p.laserAnimation = p.laserRoot.gameObject.AddComponent<Animation>();
		p.laserAnimation.AddClip("laser");
		p.dirtList = new Transform[4];
		p.dirtAnimList = new Animation[4];
		for (int i = 0; i < 4; i++)
		{
			p.dirtList[i] = Make("dirt" + i, null, 0, -10, 0).transform;
			p.dirtAnimList[i] = p.dirtList[i].gameObject.AddComponent<Animation>();
			p.dirtAnimList[i].AddClip("dirt");
		}
		// A pool of twenty zombies, all parked at y -10 and disabled until spawned.
		p.zombiePen = new Transform[20];
		p.zombieScripts = new ZombieScript[20];
		p.zombieAnims = new Animation[20];
		p.zombieObjects = new GameObject[20];
		for (int i = 0; i < 20; i++)
		{
			GameObject zombie = p.zombieObjects[i] = Make("zombie" + i, null, 0, -10, 0.17f);
			p.zombiePen[i] = zombie.transform;
			p.zombieScripts[i] = zombie.AddComponent<ZombieScript>();
			p.zombieScripts[i].player = p;
			p.zombieScripts[i].enabled = false;
			p.zombieAnims[i] = zombie.AddComponent<Animation>();
			// Walk loops, so Advance wraps its time; emerge keeps the default wrap and stops at
			// its end, which ZombieScript waits on before moving.
			p.zombieAnims[i].AddClip("walk").wrapMode = WrapMode.Loop;
			p.zombieAnims[i].AddClip("emerge");
			zombie.AddComponent<Renderer>();
		}
		// Stays disabled until generateAI enables it at the player's position.
		p.AIScript = Make("survivor", null, 8, -10, 0).AddComponent<AIcontrol>();
		p.AIScript.player = p;
		p.AIScript.enabled = false;
		p.AITransform = p.AIScript.transform;

		// The gore pools; the floor decals are Debris, parked between levels.
		p.shellCasingDepot = Make("shellCasingDepot", null, 0, -5, 0).transform;
		// Makes shell1 to shell18, shotty1 and 2, and so on; only pile, bonepile and puddle
		// objects end up tagged Debris.
		foreach (KeyValuePair<string, int> pool in new Dictionary<string, int> { { "shell", 18 }, { "shotty", 2 }, { "blood", 15 }, { "brains", 5 }, { "spleen", 5 }, { "organ", 5 }, { "eyeball", 5 }, { "limb", 5 }, { "pile", 5 }, { "bonepile", 5 }, { "puddle", 15 } })
			for (int i = 1; i <= pool.Value; i++)
				Make(pool.Key + i, p.shellCasingDepot).tag = pool.Key.EndsWith("ile") || pool.Key == "puddle" ? "Debris" : "Untagged";

		// The store: slot N, tier T at ROOT/slotNAnim/slotNT (melee under storeAddendum); the medic
		// slot6 always shows, so it is no storeIcon.
		p.store = Make("store", null, 0, -10, -1.4f).transform;
		Transform root = Make("ROOT", p.store).transform;
		// Two objects named ROOT: one under store, one under storeAddendum, which holds only slot
		// 7.
		Transform addendum = Make("ROOT", Make("storeAddendum", p.store).transform).transform;
		// Indexed from 1 so slot numbers match names; element 0 stays null.
		Transform[] slots = new Transform[8];
		for (int n = 1; n <= 7; n++)
		{
			// x = 2.4 - 0.8(n - 1): slot 1 at 2.4, slot 4 at 0, slot 6 at -1.6.
			slots[n] = Make("slot" + n + "Anim", n == 7 ? addendum : root, 2.4f - 0.8f * (n - 1), 1, 0).transform;
			// Three tiers for slots 1 to 5, one for slot 6, two for slot 7.
			for (int tier = 1; tier <= (n == 6 ? 1 : n == 7 ? 2 : 3); tier++)
			{
				// Tier icons start at y -4, below view; slot6 sits at 0 with the plain name
				// "slot6".
				GameObject icon = Make(n == 6 ? "slot6" : "slot" + n + tier, slots[n], 0, n == 6 ? 0 : -4, 0);
				icon.tag = n == 6 ? "Untagged" : "storeIcon";
				icon.layer = ControlLayer;
				icon.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.1f);
			}
		}
		Transform[] ammoTexts = new Transform[6];
		for (int n = 1; n <= 5; n++) ammoTexts[n] = Make("ammoText", slots[n], 0, -0.5f, 0).transform;
		p.storeAnim1 = slots[1]; p.storeAnim2 = slots[2]; p.storeAnim3 = slots[3]; p.storeAnim4 = slots[4];
		p.storeAnim5 = slots[5]; p.storeAnim6 = slots[6]; p.storeAnim7 = slots[7];
		p.ammoText1 = ammoTexts[1]; p.ammoText2 = ammoTexts[2]; p.ammoText3 = ammoTexts[3]; p.ammoText4 = ammoTexts[4]; p.ammoText5 = ammoTexts[5];

		// Prefabs: houses, vehicles, loot icons and hint balloons.
		Transform[] houses = new Transform[5];
		for (int n = 1; n <= 4; n++)
		{
			GameObject house = Make("House" + n, null);
			house.tag = "House";
			house.layer = ControlLayer;
			// The alternate texture is named "House1Open" for house 1 and so on.
			house.AddComponent<HouseScript>().altTexture = new Texture2D(1, 1) { name = "House" + n + "Open" };
			house.AddComponent<Animation>().AddClip("door");
			BoxCollider walls = house.AddComponent<BoxCollider>();
			walls.size = new Vector3(3, 3, 1);
			walls.center = new Vector3(0, 1.4f, 0);
			Make("houseGeo", house.transform).AddComponent<Renderer>();
			Make("DoorMarker", house.transform, 0, -0.05536f, 1.5624f);
			// Prefab takes the house and its children out of the live list, so Touch and the frame
			// loop ignore it until a copy is made.
			houses[n] = Prefab(house);
		}
		p.housePrefab1 = houses[1]; p.housePrefab2 = houses[2]; p.housePrefab3 = houses[3]; p.housePrefab4 = houses[4];
		Transform[] vehicles = new Transform[4];
		string[] vehicleNames = { "sportsCar", "snowPlow", "Ambulance", "Helicopter" };
		for (int n = 0; n < 4; n++)
		{
			GameObject vehicle = Make(vehicleNames[n], null);
			vehicle.layer = ControlLayer;
			Animation drive = vehicle.AddComponent<Animation>();
			drive.AddClip("idle");
			drive.AddClip("enter");
			drive.AddClip("drive").wrapMode = WrapMode.Loop;
			BoxCollider body = vehicle.AddComponent<BoxCollider>();
			body.size = new Vector3(3, 1.5f, 1);
			body.center = new Vector3(0, 0.7f, 0);
			// Front and back sit at the collider's ends, which is 3 wide.
			Make("front", vehicle.transform, -1.5f, 0, 0);
			Make("back", vehicle.transform, 1.5f, 0, 0);
			vehicles[n] = Prefab(vehicle);
		}
		p.carPrefab = vehicles[0]; p.plowPrefab = vehicles[1]; p.emsPrefab = vehicles[2]; p.heliPrefab = vehicles[3];
		// Any public Transform field named lootIcon… or balloon… still null gets a prefab named
		// after the field.
		foreach (FieldInfo field in typeof(Playercontrol).GetFields())
			if (field.FieldType == typeof(Transform) && field.GetValue(p) == null && (field.Name.StartsWith("lootIcon") || field.Name.StartsWith("balloon")))
				field.SetValue(p, Prefab(Make(field.Name, null)));

		// Inspector values: damage per tier, sustained ranges, zombie type bounds by level / 5.
		p.pistolDamage = new[] { 4, 6, 9 };
		p.shotgunDamage = new[] { 4, 6, 8 };
		p.automaticDamage = new[] { 2, 3, 4 };
		p.explosiveDamage = new[] { 15, 25, 40 };
		p.sustainedDamage = new[] { 1, 2, 3 };
		p.sustainedRange = new[] { 1.2f, 2.5f, 4.5f };
		p.automaticROF = new[] { 0.12f, 0.09f, 0.06f };
		// Paired entries sum to 100: 100 + 0, 90 + 10, 85 + 15 and so on.
		p.fastZombieTable = new[] { 100, 90, 85, 80, 75 };
		p.slowZombieTable = new[] { 0, 10, 15, 20, 25 };
		// A new game owns the pistol, shotgun and automatic.
		p.explosiveTier = 0;
		p.sustainedTier = 0;

		// Every sound and texture the inspector would fill, and the seven skins of 18 textures.
		GameObject sounds = Make("sounds", null);
		// Runs last and skips fields already set, so the explicit assignments above win; moving it
		// earlier would overwrite nothing but would leave later fields unfilled.
		foreach (FieldInfo field in typeof(Playercontrol).GetFields())
		{
			if (field.GetValue(p) != null) continue;
			if (field.FieldType == typeof(AudioSource))
			{
				AudioSource source = Make(field.Name, sounds.transform).AddComponent<AudioSource>();
				// A looping source keeps isPlaying true until Stop; others stop after one second.
				source.loop = field.Name.Contains("Loop") || field.Name.Contains("Idle") || field.Name == "helicopterSound";
				field.SetValue(p, source);
			}
			else if (field.FieldType == typeof(Texture2D)) field.SetValue(p, new Texture2D(1, 1) { name = field.Name });
			else if (field.FieldType == typeof(Texture2D[]))
			{
				Texture2D[] skin = new Texture2D[18];
				for (int i = 0; i < 18; i++) skin[i] = new Texture2D(1, 1) { name = field.Name + i };
				field.SetValue(p, skin);
			}
		}
		// Advances time to 1/60 and sends Awake to behaviours on active objects.
		Engine.Frame();
		return scene;
	}

	private static GameObject Make(string name, Transform parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// With worldPositionStays false the local position below is relative to the parent; a null
		// parent leaves the object at world level.
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	private static GameObject Fader(string name, Transform eye)
	{
		// One unit behind its camera on z, with a Fadein and a Renderer for it to fade.
		GameObject fader = Make(name, eye, 0, 0, -1);
		fader.AddComponent<Fadein>();
		fader.AddComponent<Renderer>();
		return fader;
	}

	private static Transform Prefab(GameObject go)
	{
		// Removes the object and all its children from the live list, recursively.
		Engine.MakePrefab(go);
		return go.transform;
	}

	// Runs frames for the game seconds given (at least one), stopping at the game's quit.
	public void Wait(float seconds)
	{
		// Sixty frames per game second: 0.5 gives 30 frames, 0 or any value under 1/120 still
		// gives one. Frames under timeScale 0 run but add no time.
		for (int n = Math.Max(1, (int)Math.Round(seconds * 60)); n > 0 && !Engine.quit; n--) Engine.Frame();
	}

	// A finger on the active object with a collider whose name is or starts with name, the one
	// nearest the player, for the seconds given; then the finger lifts for a frame. False when
	// there is no such object.
	public bool Touch(string name, float seconds)
	{
		GameObject target = null;
		foreach (GameObject go in Engine.Live())
			if (go.name.StartsWith(name) && go.GetComponent(typeof(BoxCollider)) != null && (target == null || Distance(go) < Distance(target))) target = go;
		if (target == null) return false;
		BoxCollider box = (BoxCollider)target.GetComponent(typeof(BoxCollider));
		// Aims at the collider's centre, then scales the 0 to 1 viewport point to pixels.
		Vector3 point = player.cameraCamera.WorldToViewportPoint(target.transform.position + box.center);
		Engine.touches.Add(new Vector2(point.x * player.cameraCamera.pixelWidth, point.y * player.cameraCamera.pixelHeight));
		Wait(seconds);
		// The finger lifts and one more frame runs so the game sees the release.
		Engine.touches.Clear();
		Wait(0);
		return true;
	}

	private float Distance(GameObject go) { return Vector3.Distance(go.transform.position, player.transform.position); }
}
