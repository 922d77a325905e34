/*
 * Tests drive a running scene through the GameTest helpers: Start brings the level up, Spawn and
 * Place put zombies in it, scene.Touch presses buttons and scene.Wait advances time. The zombie
 * tests follow one zombie from spawn through damage and death back into reuse, then check the
 * damage bonuses, attack timing and gore. The hurt tests cover player damage, the death sequence,
 * and what restarting or returning to the menu resets.
 */
using UnityEngine;
using Xunit;

public class ZombieTests : GameTest
{
	[Fact]
	public void ASpawnedZombieWalksInIsShotDiesPaysCountsAndGoesBackToThePool()
	{
		Start();
		ZombieScript z = Spawn(false);
		Assert.Equal("Zombie", z.gameObject.tag);
		float x = z.transform.position.x;
		// A normal spawn appears within 0.05 units to the right of the point 4.5 units left of the
		// player.
		Assert.InRange(x - (p.transform.position.x - 4.5f), 0, 0.05f);
		scene.Wait(1);
		// After one second it has moved exactly moveSpeed along x.
		Assert.Equal(x + z.moveSpeed, z.transform.position.x, 1);

		int pay = z.cashValue, shots = 0;
		while (z.health > 0 && shots++ < 10) scene.Touch("redButton1", 0);
		Assert.Equal(pay, p.cash);
		Assert.Equal(1, p.zombiesKilled);
		Assert.Empty(p.zombieList);
		Assert.Same(p.zombieTextureNormal2, z.renderer.material.mainTexture);
		scene.Wait(1);
		Assert.False(z.enabled);
		Assert.Equal(-10, z.transform.position.y);
		Assert.Same(p.zombieTextureNormal1, z.renderer.material.mainTexture);

		// Resetting nextZombie shows the same pooled object is handed out again, re-enabled and
		// re-tagged.
		p.nextZombie = 0;
		Assert.Same(z, Spawn(false));
		Assert.True(z.enabled);
		Assert.True(z.health > 0);
		Assert.Equal("Zombie", z.gameObject.tag);
	}

	[Fact]
	public void AnEmergingZombieStaysPutAndTakesNoDamageUntilItHasRisen()
	{
		Start();
		ZombieScript z = Spawn(true);
		Assert.True(z.underground);
		float x = z.transform.position.x;
		// Health is set to 100, so the shot and the later 4-point hit have known results.
		int health = z.health = 100;
		scene.Touch("redButton1", 0);
		Assert.Equal(health, z.health);
		Assert.Equal(x, z.transform.position.x);
		scene.Wait(1);
		Assert.False(z.underground);
		z.dealDamage(4, 1);
		Assert.Equal(96, z.health);
	}

	[Theory]
	[InlineData(1, 20)]
	[InlineData(2, 30)]
	[InlineData(3, 40)]
	[InlineData(4, 50)]
	[InlineData(5, 50)]
	[InlineData(12, 10)]
	public void EachDamageTypeTakesItsBonus(int damageType, int loss)
	{
		Start();
		// With base damage 10, each expected loss is ten times the matching bonus: 2 gives 20, 3
		// gives 30, 4 gives 40, and both 4 and 5 take the 5 bonus. Type 12 takes none and loses
		// 10.
		p.bonusBulletDamage = 2;
		p.bonusExplosiveDamage = 3;
		p.bonusChainsawDamage = 4;
		p.bonusSustainedDamage = 5;
		ZombieScript z = Place(0, -1);
		z.dealDamage(10, damageType);
		Assert.Equal(100 - loss, z.health);
		// The melee sound plays only for types above 10.
		Assert.Equal(damageType > 10, p.meleeHitSound.isPlaying);
	}

	[Fact]
	public void AZombieInReachHitsOnceASecond()
	{
		Start();
		ZombieScript z = Place(0, -0.3f);
		z.attackPower = 7;
		// In 2.5 seconds it lands three hits of 7, so the first hit comes without waiting a full
		// second.
		scene.Wait(2.5f);
		Assert.Equal(100 - 21, p.health);
	}

	[Fact]
	public void TheGoreOfEachKindOfDeathFliesAndLands()
	{
		Start();
		Place(0, -1, 1).dealDamage(5, 1);
		Place(1, -1, 1).dealDamage(5, 2);
		Place(2, -1, 1).dealDamage(5, 3);
		Place(3, -1, 1).dealDamage(5, 4);
		// All 38 shells exist right after the four kills and are gone three seconds later.
		Assert.Equal(9 + 12 + 10 + 7, p.shells.length);
		scene.Wait(3);
		Assert.Equal(0, p.shells.length);
		Transform depot = p.shellCasingDepot;
		Assert.Equal(-5, depot.Find("brains1").position.y);
		foreach (string decal in new[] { "pile1", "bonepile1", "puddle1" })
			Assert.Equal(-0.02f, depot.Find(decal).position.y, 3);
	}
}

public class HurtTests : GameTest
{
	[Fact]
	public void HitsLowerHealthThroughDamageIntakeAndRescaleTheBars()
	{
		p.playerSkin = 3;
		Start();
		// With skin 3, a 10-point hit costs 20 health, and the bars then scale to 0.8.
		p.takeDamage(10);
		Assert.Equal(80, p.health);
		scene.Wait(0);
		Assert.Equal(0.8f, p.healthBar1.localScale.x);
		Assert.Equal(0.8f, p.healthBar2.localScale.x);
		// Health stops at 0 and does not go negative.
		p.takeDamage(100);
		Assert.Equal(0, p.health);
	}

	[Fact]
	public void AFatalHitPlaysTheDeathAndTheDeathScreenFollows()
	{
		Start();
		p.takeDamage(100);
		Assert.True(p.animation["death"].enabled);
		Assert.True(p.playerDeathSound.isPlaying);
		Assert.Same(p.deadTexture, p.transform.Find("geometry").renderer.material.mainTexture);
		p.takeDamage(5);
		Assert.Equal(0, p.health);
		// The death screen appears between 1.9 and 2.1 seconds after the fatal hit.
		scene.Wait(1.9f);
		Assert.True(p.gameObject.active);
		scene.Wait(0.2f);
		Assert.False(p.gameObject.active);
		Assert.True(p.fader.active);
		Assert.Equal("out", ((Fadein)p.fader.GetComponent(typeof(Fadein))).fadeType);

		// Starting a new game restores full health and stops the death animation.
		scene.title.playGame();
		Assert.True(p.gameObject.active);
		Assert.Equal(p.maxHealth, p.health);
		Assert.False(p.animation["death"].enabled);
	}

	[Fact]
	public void RestartAndMenuPutPlayerAndCameraBackResetZombiesAndClearTheHouses()
	{
		Start();
		scene.Touch("rightButton2", 1);
		ZombieScript z = Place(0, -2);
		GameObject house = GameObject.FindWithTag("House");
		p.restartLevel();
		Assert.Equal(6.093491f, p.transform.position.x);
		Assert.Equal(0, p.cameraTransform.position.x);
		// One frame later, zombies are disabled and the old house is replaced by exactly one new
		// one.
		scene.Wait(0);
		Assert.False(z.enabled);
		Assert.False(house);
		Assert.Single(GameObject.FindGameObjectsWithTag("House"));
		Assert.True(p.gameActive);

		// The menu clears every house and swaps the game camera for the menu camera.
		p.returnToMenu();
		scene.Wait(0);
		Assert.Empty(GameObject.FindGameObjectsWithTag("House"));
		Assert.True(p.menuCamera.active);
		Assert.False(p.cameraTransform.gameObject.active);
		Assert.False(p.gameActive);
		Assert.Equal(0, scene.title.timer);
	}
}
