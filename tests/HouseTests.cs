/*
 * Places the player near a house door through House, taps the house, waits in game time and checks
 * entry, rewards, the survivor and the vehicle on Playercontrol. Held turns a kind index into cash
 * or one weapon's ammo, so one Theory covers every reward type.
 */
using UnityEngine;
using Xunit;

public class HouseTests : GameTest
{
	private HouseScript House(float fromDoor)
	{
		GameObject house = GameObject.FindWithTag("House");
		p.transform.position = new Vector3(house.transform.Find("DoorMarker").position.x + fromDoor, 0, 0);
		return (HouseScript)house.GetComponent(typeof(HouseScript));
	}

	private int Held(int weapon)
	{
		// Index 0 is cash, then pistol, shotgun, automatic, explosive and sustained ammo, matching
		// the kind column of the InlineData rows.
		return new[] { p.cash, p.pistolAmmo, p.shotgunAmmo, p.automaticAmmo, p.explosiveAmmo, p.sustainedAmmo }[weapon];
	}

	[Theory]
	[InlineData("cash", 0, 47)]
	[InlineData("pistolAmmo1", 1, 25)]
	[InlineData("shottyAmmo3", 2, 20)]
	[InlineData("autoAmmo2", 3, 50)]
	[InlineData("explosiveAmmo1", 4, 5)]
	[InlineData("sustainedAmmo3", 5, 100)]
	public void AHouseGivesItsRewardOnceAndAnyTapLeaves(string reward, int kind, int amount)
	{
		Start();
		HouseScript house = House(1);
		house.reward = reward;
		house.cashValue = 47;
		int before = Held(kind);
		scene.Touch("House", 0);
		Assert.True(p.indoors);
		scene.Wait(1.5f);
		Assert.Equal(before + amount, Held(kind));
		Assert.Same(house.altTexture, house.transform.Find("houseGeo").renderer.material.mainTexture);
		scene.Touch("House", 0);
		Assert.False(p.indoors);

		// After a second the player re-enters from 1 left of the door, and the held amount must
		// not grow again.
		scene.Wait(1);
		House(-1);
		scene.Touch("House", 0);
		Assert.True(p.indoors);
		scene.Wait(1.5f);
		Assert.Equal(before + amount, Held(kind));
	}

	[Fact]
	public void ATapFromTooFarDoesNothing()
	{
		Start();
		House(1.6f);
		scene.Touch("House", 0);
		Assert.False(p.indoors);
	}

	[Fact]
	public void ASurvivorComesOutWithThePlayerAndSkinSixHeals()
	{
		p.playerSkin = 6;
		Start();
		p.health = 50;
		HouseScript house = House(1);
		house.survivor = true;
		scene.Touch("House", 0);
		scene.Wait(1.5f);
		Assert.Equal(58, p.health);
		Assert.False(p.AIScript.enabled);
		scene.Touch("House", 0);
		Assert.True(p.AIScript.enabled);
		Assert.Equal(p.transform.position, p.AITransform.position);
	}

	[Fact]
	public void AVehicleDrivesOffCrushesAZombieInItsPathAndEjectsThePlayerAtTheLevelEnd()
	{
		p.godMode = true;
		Start();
		Transform vehicle = p.masterHouseList[6];
		p.transform.position = new Vector3(vehicle.position.x + 1, 0, 0);
		ZombieScript z = Place(19, -6);
		scene.Touch(vehicle.name, 0);
		Assert.True(p.driving);
		float x = vehicle.position.x;
		scene.Wait(1.3f);
		Assert.Equal(6.5f, p.gas);
		Assert.True(vehicle.position.x < x);
		scene.Wait(1.2f);
		Assert.True(z.health <= 0);
		// Zero-length waits step single frames until the exit starts; the 600-frame cap makes a
		// stuck drive fail the asserts rather than loop.
		for (int frames = 0; p.exitSequence == 0 && frames < 600; frames++) scene.Wait(0);
		Assert.False(p.driving);
		Assert.False(p.indoors);
		scene.Wait(0);
		Assert.Equal(2, p.exitSequence);
		// Object's bool conversion is false for a destroyed object, so this checks that the
		// vehicle is gone.
		Assert.False(vehicle);
	}
}
