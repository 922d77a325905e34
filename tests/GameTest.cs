using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the start program's scene with no save.
public abstract class GameTest
{
	protected Scene scene;
	protected Playercontrol p { get { return scene.player; } }

	protected GameTest()
	{
		File.Delete(PlayerPrefs.file);
		scene = Scene.Build();
	}

	// A new game from the title menu, after the intro walk, with no zombie spawning on its own.
	protected void Start()
	{
		scene.title.playGame();
		scene.Wait(3);
		p.spawnCooldown = p.spawnCooldown2 = 1000;
	}

	// Puts a pooled zombie in play dx from the player, standing still and harmless.
	protected ZombieScript Place(int slot, float dx, int health = 100)
	{
		ZombieScript z = p.zombieScripts[slot];
		z.enabled = true;
		z.health = health;
		z.moveSpeed = 0;
		z.attackPower = 0;
		z.transform.position = p.transform.position + new Vector3(dx, 0, 0.17f);
		p.zombieObjects[slot].tag = "Zombie";
		p.updateZombieList();
		return z;
	}

	// The game's left spawner puts the next pooled zombie in play, walking in or rising underground.
	protected ZombieScript Spawn(bool underground)
	{
		ZombieScript z = p.zombieScripts[p.nextZombie];
		p.spawnCooldown = 0;
		p.undergroundZombies = underground ? 2 : -1;
		scene.Wait(0);
		p.spawnCooldown = 1000;
		return z;
	}

	// Puts the player just past the level end, where the exit to the store runs; returns his x.
	protected float CrossLevelEnd()
	{
		float x = p.levelEnd.position.x + 1.9f;
		p.transform.position = new Vector3(x, 0, 0);
		scene.Wait(0.1f);
		return x;
	}

	protected Transform UI(string name) { return p.UI.Find(name); }

	protected static void At(Transform expected, Transform actual)
	{
		Assert.True(Vector3.Distance(expected.position, actual.position) < 1e-4f, actual.name + " is not at " + expected.name);
	}
}
