/*
 * Checks the level end, the store, pausing, saving and loading, and the menu demo. Tests reach a
 * state with CrossLevelEnd, Touch and Wait, then assert on Playercontrol fields and the
 * PlayerPrefs file, which only GameTest's constructor deletes, so a save outlives a rebuilt scene.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void CrossingTheLevelEndOpensTheStoreAndWalkingOnStartsTheNextLevel()
	{
		Start();
		ZombieScript z = Place(0, -3);
		GameObject house = GameObject.FindWithTag("House");
		float x = CrossLevelEnd();
		Assert.Equal(2, p.exitSequence);
		Assert.Equal(2, p.level);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		// The store is expected 5 left of where the player crossed, at a fixed height and depth.
		Assert.Equal(new Vector3(x - 5, 0.1075f, -1.4f), p.store.position);
		Assert.False(z.enabled);

		scene.Touch("rightButton2", 4);
		scene.Wait(2);
		Assert.Equal(0, p.exitSequence);
		Assert.False(house);
		Assert.Single(GameObject.FindGameObjectsWithTag("House"));
		Assert.Equal(-10, p.store.localPosition.y);
		Assert.True(p.autoPilot);
		Assert.InRange(p.transform.position.x, 0.7f, 6.09f);
	}

	[Fact]
	public void PauseStopsTimeResumeGoesOnAndQuitSaves()
	{
		Start();
		p.cash = 600;
		CrossLevelEnd();
		scene.Touch("pauseButton", 0);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0.25f, p.pauseText.localPosition.y);
		float t = Time.time;
		scene.Wait(1);
		Assert.Equal(t, Time.time);

		// The finger that resumes, held on over the store's first slot, buys nothing.
		Transform slot = p.store.Find("ROOT/slot1Anim/slot11"), resume = p.pauseText.Find("resume");
		Vector3 eye = p.cameraTransform.position;
		// Moves the store so slot11 lands on the line from the camera through the resume button:
		// both then sit under one screen point, so the resume touch's ray can reach the slot too.
		p.store.position = p.store.position - slot.position + eye + (resume.position - eye) * ((eye.z - slot.position.z) / 2);
		scene.Touch("resume", 0.5f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(-10, p.pauseText.localPosition.y);
		// Holding resume for half a second buys nothing; the later tap on slot11 alone costs 500,
		// taking cash from 600 to 100.
		Assert.Equal(600, p.cash);
		scene.Touch("slot11", 0);
		Assert.Equal(100, p.cash);

		scene.Touch("pauseButton", 0);
		p.cash = 77;
		scene.Touch("quit", 0);
		Assert.True(Engine.quit);
		Assert.Equal(77, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void ALaterStartContinuesFromTheSave()
	{
		Start();
		p.level = 4;
		p.cash = 1234;
		p.shotgunAmmo = 33;
		p.shotgunTier = 3;
		p.meleeTier = 2;
		p.switchSkin(2);
		p.weaponSwap(2);
		p.save();

		scene = Scene.Build();
		scene.title.playGame();
		Assert.Equal(4, p.level);
		Assert.Equal(1234, p.cash);
		Assert.Equal(33, p.shotgunAmmo);
		Assert.Equal(3, p.shotgunTier);
		Assert.Equal(2, p.meleeTier);
		Assert.Equal(2, p.playerSkin);
		Assert.True(p.bandana.enabled);
		Assert.Equal(2, p.weapon);
	}

	/// <summary>
	/// A stored meleeTier of 0 and lives of -2 are expected to load as 1, while tier 3 and lives 0
	/// load unchanged.
	/// </summary>
	[Theory]
	[InlineData(0, -2, 1, 1)]
	[InlineData(3, 0, 3, 0)]
	public void AStoredMeleeTierOfZeroAndNegativeLivesLoadAsOne(int meleeTier, int lives, int loadedTier, int loadedLives)
	{
		PlayerPrefs.SetInt("level", 2);
		PlayerPrefs.SetInt("meleeTier", meleeTier);
		PlayerPrefs.SetInt("lives", lives);
		scene.title.playGame();
		Assert.Equal(2, p.level);
		Assert.Equal(loadedTier, p.meleeTier);
		Assert.Equal(loadedLives, p.lives);
	}
}

public class DemoTests : GameTest
{
	[Fact]
	public void TheMenuDemoPlaysItsScriptAndReturnsToTheMenu()
	{
		// As after a game: the demo zombie is slot 0 whatever the pool's next slot is.
		p.nextZombie = 5;
		scene.title.playDemo();
		bool rose = false, swapped = false;
		int cashAtDoor = -1, cashOut = -1;
		// Single frames are stepped while the demo runs, capped at 3600 so a demo that never ends
		// fails the asserts.
		for (int frame = 1; frame < 3600 && p.demoMode; frame++)
		{
			bool wasIndoors = p.indoors;
			int cash = p.cash;
			scene.Wait(0);
			if (frame == 120) Assert.True(p.transform.position.x < 3);
			rose |= p.zombieScripts[0].enabled && p.zombieScripts[0].underground;
			// cashAtDoor is the cash on the frame before entering and cashOut the cash after
			// leaving, so the demo's house is expected to pay 35 between them.
			if (!wasIndoors && p.indoors) cashAtDoor = cash;
			if (wasIndoors && !p.indoors) cashOut = p.cash;
			swapped |= p.weapon == 2;
		}
		Assert.True(rose);
		Assert.True(p.pistolAmmo < 100);
		Assert.Equal(1, p.zombiesKilled);
		Assert.Equal(cashAtDoor + 35, cashOut);
		Assert.True(swapped);
		Assert.False(p.gameActive);
		Assert.False(p.demoMode);
		Assert.True(p.menuCamera.active);
	}
}
