/*
 * Fires, swaps and strikes through the HUD buttons and buys in the store, checking ammo, damage,
 * sounds and icons. Place puts still, harmless zombies at set offsets, mostly left of the player,
 * where shots are expected to land; StoreTests enters the store with a set amount of cash.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
	private int[] Ammo() { return new[] { p.pistolAmmo, p.shotgunAmmo, p.automaticAmmo, p.explosiveAmmo, p.sustainedAmmo }; }

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void EachShotSpendsOneRoundOfItsWeapon(int weapon)
	{
		Start();
		p.weaponsOwned = 5;
		p.explosiveTier = p.sustainedTier = 1;
		p.weaponSwap(weapon);
		int[] ammo = Ammo();
		ammo[weapon - 1]--;
		scene.Touch("redButton1", 0);
		Assert.Equal(ammo, Ammo());
	}

	[Fact]
	public void ABulletHitsTheNearestZombieOnTheFacingSideForItsTier()
	{
		Start();
		p.pistolTier = 2;
		ZombieScript near = Place(0, -1.5f), far = Place(1, -3), behind = Place(2, 0.5f);
		scene.Touch("redButton1", 0);
		// At pistol tier 2 one shot takes 6 from the nearest zombie on the facing side only; the
		// farther one and the one behind keep 100.
		Assert.Equal(100 - 6, near.health);
		Assert.Equal(100, far.health);
		Assert.Equal(100, behind.health);
	}

	[Fact]
	public void TheShotgunHitsLessWithDistance()
	{
		Start();
		p.weaponSwap(2);
		ZombieScript z = Place(0, -1);
		scene.Touch("redButton1", 0);
		// Damage falls with distance: 20 - 5 = 15 at one unit and 20 - 15 = 5 at three, so health
		// goes 100, then 85, then 80.
		Assert.Equal(100 - (20 - 5), z.health);
		z.transform.position = p.transform.position + new Vector3(-3, 0, 0);
		scene.Touch("redButton1", 0);
		Assert.Equal(85 - (20 - 15), z.health);
	}

	[Fact]
	public void TheExplosionLandsOnTheNearestAndHitsItsBand()
	{
		Start();
		p.weaponsOwned = 4;
		p.explosiveTier = 2;
		p.weaponSwap(4);
		ZombieScript near = Place(0, -2), inBand = Place(1, -3.5f), outside = Place(2, -4);
		scene.Touch("redButton1", 0);
		// The explosion lands at the nearest zombie, 2 left; 3.5 left is inside its band and 4
		// left is not, and each hit takes 25 at tier 2.
		Assert.Equal(p.transform.position.x - 2, p.explosion.position.x, 3);
		Assert.Equal(100 - 25, near.health);
		Assert.Equal(100 - 25, inBand.health);
		Assert.Equal(100, outside.health);
	}

	[Fact]
	public void TheSustainedWeaponHitsWithinItsRange()
	{
		Start();
		p.weaponsOwned = 5;
		p.sustainedTier = 2;
		p.weaponSwap(5);
		ZombieScript inRange = Place(0, -2), outside = Place(1, -3);
		scene.Touch("redButton1", 0);
		Assert.Equal(100 - 2, inRange.health);
		Assert.Equal(100, outside.health);
		Assert.True(p.flamerStopSound.isPlaying);
	}

	[Fact]
	public void AtZeroRoundsAShotIsADryFireAndTheIconGreys()
	{
		Start();
		p.pistolAmmo = 1;
		ZombieScript z = Place(0, -1);
		scene.Touch("redButton1", 0);
		Assert.Equal(0, p.pistolAmmo);
		// The grey icon is expected at the normal icon's x and y, 0.1 further along z.
		Assert.Equal(UI("11").position + new Vector3(0, 0, 0.1f), UI("12").position);
		int health = z.health;
		scene.Touch("redButton1", 0);
		Assert.Equal(0, p.pistolAmmo);
		Assert.Equal(health, z.health);
		Assert.True(p.dryFireSound.isPlaying);
	}

	[Fact]
	public void MeleeStrikesAfterTheDelayAndTheGunComesBack()
	{
		Start();
		p.meleeTier = 2;
		ZombieScript z = Place(0, -1);
		scene.Touch("greenButton1", 0);
		Assert.True(p.meleeing);
		Assert.Same(p.playerMeleeTexture, p.transform.Find("geometry").renderer.material.mainTexture);
		Assert.Equal(100, z.health);
		// Nothing lands at the tap; 0.33 s later melee tier 2 takes 4, and after 0.4 s more the
		// pistol texture returns.
		scene.Wait(0.33f);
		Assert.Equal(100 - 4, z.health);
		Assert.True(p.meleeHitSound.isPlaying);
		scene.Wait(0.4f);
		Assert.False(p.meleeing);
		Assert.Same(p.pistolTexture1, p.transform.Find("geometry").renderer.material.mainTexture);
	}

	[Fact]
	public void TheWeaponMarkerCyclesTheOwnedWeaponsAndTheCounterFollows()
	{
		Start();
		// Each step is the weapon expected after a tap and the counter digits at marker positions
		// 1 and 2, named ammo, then digit, then position: shotgun 5 and 0, automatic 2 and 5,
		// pistol 1 and 0 of its 100.
		foreach (int[] step in new[] { new[] { 2, 5, 0 }, new[] { 3, 2, 5 }, new[] { 1, 1, 0 } })
		{
			scene.Touch("weaponmarker", 0);
			Assert.Equal(step[0], p.weapon);
			At(UI("corner_topLeft/ammomarker1"), UI("ammo" + step[1] + "1"));
			At(UI("corner_topLeft/ammomarker2"), UI("ammo" + step[2] + "2"));
			At(UI("corner_topLeft/weaponmarker"), UI(step[0] + "1"));
		}
	}
}

public class StoreTests : GameTest
{
	private void EnterStore(int cash)
	{
		Start();
		p.cash = cash;
		CrossLevelEnd();
		Assert.Equal(2, p.exitSequence);
	}

	[Fact]
	public void APurchaseTakesItsPriceRaisesItsTierAndIsSaved()
	{
		EnterStore(600);
		scene.Touch("slot11", 0);
		Assert.Equal(2, p.pistolTier);
		Assert.Equal(100, p.cash);
		Assert.Equal(2, PlayerPrefs.GetInt("pistolTier"));
		Assert.Equal(100, PlayerPrefs.GetInt("cash"));
		Assert.Equal(0, p.store.Find("ROOT/slot1Anim/slot12").localPosition.y);
		Assert.Equal(-4, p.store.Find("ROOT/slot1Anim/slot11").localPosition.y);
		Assert.False(p.errorSound.isPlaying);
	}

	[Fact]
	public void AnUnaffordableItemOrTheMedicAtFullHealthGivesTheError()
	{
		EnterStore(400);
		scene.Touch("slot11", 0);
		Assert.True(p.errorSound.isPlaying);
		Assert.Equal(1, p.pistolTier);
		Assert.Equal(400, p.cash);
		p.cash = 1000;
		p.errorSound.Stop();
		// The medic in slot6 at full health is refused like an unaffordable item; at 50 health it
		// heals to maxHealth for medicPrice.
		scene.Touch("slot6", 0);
		Assert.True(p.errorSound.isPlaying);
		Assert.Equal(1000, p.cash);

		p.health = 50;
		p.errorSound.Stop();
		scene.Touch("slot6", 0);
		Assert.False(p.errorSound.isPlaying);
		Assert.Equal(p.maxHealth, p.health);
		Assert.Equal(1000 - p.medicPrice, p.cash);
	}
}
