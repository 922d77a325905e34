/*
 * Checks the self-destruct scripts and how a new game sets up: houses and vehicle, HUD digits,
 * walk-in, movement and camera, skins and difficulty. SelfDestructTests does not derive from
 * GameTest, so it resets the engine itself and steps Engine.Frame; the other tests start from
 * GameTest's scene.
 */
using UnityEngine;
using Xunit;

public class SelfDestructTests
{
	[Fact]
	public void SelfDestructAfterHalfASecondAndTimedAfterFourShiftedByAPresetTimer()
	{
		Engine.Reset();
		SelfDestruct quick = new GameObject("quick").AddComponent<SelfDestruct>();
		TimedSelfDestruct timed = new GameObject("timed").AddComponent<TimedSelfDestruct>();
		TimedSelfDestruct late = new GameObject("late").AddComponent<TimedSelfDestruct>();
		late.timer = -1;
		// The checks bracket each expected end at 60 frames a second: half a second is frame 30,
		// four seconds frame 240, and the timer preset to -1 delays the end by one second, to
		// frame 300.
		for (int frame = 1; frame <= 306; frame++)
		{
			Engine.Frame();
			if (frame == 29) Assert.True(quick.gameObject);
			if (frame == 32) Assert.False(quick.gameObject);
			if (frame == 238) Assert.True(timed.gameObject);
			if (frame == 242) Assert.False(timed.gameObject);
			if (frame == 298) Assert.True(late.gameObject);
		}
		Assert.False(late.gameObject);
	}
}

public class NewGameTests : GameTest
{
	[Theory]
	[InlineData(0, false)]
	[InlineData(110, true)]
	public void NewGameBuildsTheLevelShowsTheHudAndWalksThePlayerIn(int vehicleSpawnChance, bool vehicle)
	{
		p.housesPerLevel = 3;
		p.vehicleSpawnChance = vehicleSpawnChance;
		scene.title.playGame();

		GameObject[] houses = GameObject.FindGameObjectsWithTag("House");
		Assert.Equal(3, houses.Length);
		// Houses are taken in the order FindGameObjectsWithTag returns them, each houseMinSpace to
		// houseMaxSpace left of the previous x, starting from 6.093491; the level end lies 10 left
		// of the last house.
		float last = 6.093491f;
		foreach (GameObject house in houses)
		{
			Assert.InRange(last - house.transform.position.x, p.houseMinSpace, p.houseMaxSpace);
			Assert.NotNull(((HouseScript)house.GetComponent(typeof(HouseScript))).reward);
			last = house.transform.position.x;
		}
		Assert.Equal(last - 10, p.levelEnd.position.x, 3);
		Assert.Equal(vehicle, (bool)p.masterHouseList[6]);
		// After building, the chance is expected to be 0 once a vehicle has spawned and 10
		// otherwise.
		Assert.Equal(vehicle ? 0 : 10, p.vehicleSpawnChance);
		if (vehicle) Assert.True(p.vehicleFront.position.x < p.vehicleBack.position.x);

		// Cash 0 and the pistol's 100 rounds on the HUD markers.
		At(UI("corner_topRight/cashmarker1"), UI("cash01"));
		At(UI("corner_topRight/cashmarker2"), p.dollarSign);
		At(UI("corner_topLeft/ammomarker1"), UI("ammo11"));
		At(UI("corner_topLeft/ammomarker3"), UI("ammo03"));

		scene.Wait(1.1f);
		Assert.True(p.levelTextRenderer.enabled);
		Assert.True(p.autoPilot);
		scene.Wait(2);
		Assert.False(p.autoPilot);
		Assert.InRange(p.transform.position.x, 0.6f, 0.7f);
	}

	[Fact]
	public void TheArrowsMoveThePlayerTheCameraFollowsAndLevelStartBoundsTheWayBack()
	{
		Start();
		float x = p.transform.position.x, sidewalk = p.sidewalk1.position.x;
		scene.Touch("rightButton2", 1);
		// One second on the right button moves the player 2.7 units toward -x, and the camera is
		// expected 0.2 to 0.7 units below him in x.
		Assert.Equal(x - 2.7f, p.transform.position.x, 1);
		Assert.InRange(p.cameraTransform.position.x - (p.transform.position.x - 0.7f), 0, 0.5f);
		scene.Touch("rightButton2", 4);
		Assert.NotEqual(sidewalk, p.sidewalk1.position.x);
		scene.Touch("leftButton2", 8);
		// Eight seconds on the left button reach the level start, where the player stops exactly,
		// with x scale flipped to -1.
		Assert.Equal(p.levelStart.position.x, p.transform.position.x);
		Assert.Equal(-1, p.transform.localScale.x);
	}

	[Theory]
	[InlineData(1, "hickSkin", 1.8f, 1f, 1f, null)]
	[InlineData(2, "ninjaSkin", 2.4f, 1.2f, 1f, "bandana")]
	[InlineData(3, "clownSkin", 2f, 2f, 1f, "clownHair")]
	[InlineData(4, "goreSkin", 1.8f, 3f, 1.2f, "goredana")]
	[InlineData(5, "copSkin", 1.6f, 0.75f, 1.75f, null)]
	[InlineData(6, "docSkin", 1.8f, 1f, 1f, null)]
	[InlineData(7, "workerSkin", 1.8f, 1f, 1f, null)]
	public void EachSkinBringsItsTexturesAndStats(int skin, string textures, float runSpeed, float damageIntake, float bulletBonus, string accessory)
	{
		p.playerSkin = skin;
		scene.title.playGame();
		Texture2D[] set = (Texture2D[])typeof(Playercontrol).GetField(textures).GetValue(p);
		Assert.Same(set[1], p.transform.Find("geometry").renderer.material.mainTexture);
		Assert.Same(set[17], p.deadTexture);
		Assert.Equal(runSpeed, p.runSpeed);
		Assert.Equal(damageIntake, p.damageIntake);
		Assert.Equal(bulletBonus, p.bonusBulletDamage);
		foreach (Renderer worn in new[] { p.bandana, p.clownHair, p.goredana })
			Assert.Equal(worn.name == accessory, worn.enabled);
	}

	[Theory]
	[InlineData(1, 2, 0.67f + 0.016f, 9 + 3)]
	[InlineData(2, 2, 0.75f + 0.017f, 5 + 2)]
	[InlineData(3, 3, 0.95f + 0.022f, 5 + 2)]
	public void TheDifficultyReachesTheSpawnedZombies(int difficulty, int attack, float speed, int value)
	{
		p.difficulty = difficulty;
		Start();
		ZombieScript z = Spawn(false);
		Assert.True(z.enabled);
		Assert.Equal(attack, z.attackPower);
		// Speed may vary by 20% and cash by 30% around the row's base: for difficulty 1, speed
		// 0.686 allows 0.5478 to 0.8242, and cash 12 allows 7.4 to 16.6.
		Assert.InRange(z.moveSpeed, speed * 0.8f - 0.001f, speed * 1.2f + 0.001f);
		Assert.InRange(z.cashValue, value * 0.7f - 1, value * 1.3f + 1);
	}
}
