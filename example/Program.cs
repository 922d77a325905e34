// The start program: it does the engine host's part. It builds the scene, reads one command a
// line from standard input, runs frames and prints one status line of the game's state after
// each command. Commands: play, demo, skin N, difficulty N, touch NAME [SECONDS], wait SECONDS,
// menu, restart.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scene scene = Scene.Build();
		Playercontrol p = scene.player;
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			switch (words[0])
			{
				case "play": scene.title.playGame(); break;
				case "demo": scene.title.playDemo(); break;
				case "skin": p.playerSkin = int.Parse(words[1]); break;
				case "difficulty": p.difficulty = int.Parse(words[1]); break;
				case "touch":
					if (scene.Touch(words[1], words.Length > 2 ? float.Parse(words[2]) : 0)) break;
					Console.WriteLine("nothing to touch named " + words[1]);
					continue;
				case "wait": scene.Wait(float.Parse(words[1])); break;
				case "menu": p.returnToMenu(); break;
				case "restart": p.restartLevel(); break;
				default: Console.WriteLine("unknown command: " + line); continue;
			}
			Console.WriteLine(Status(p));
		}
	}

	private static string Status(Playercontrol p)
	{
		int[] ammo = { p.pistolAmmo, p.shotgunAmmo, p.automaticAmmo, p.explosiveAmmo, p.sustainedAmmo };
		List<string> houses = new List<string>();
		foreach (GameObject house in GameObject.FindGameObjectsWithTag("House")) houses.Add(house.transform.position.x.ToString("0.00"));
		Transform vehicle = p.masterHouseList[6];
		return "t=" + Time.time.ToString("0.00") + " level=" + p.level + " x=" + p.transform.position.x.ToString("0.00")
			+ " health=" + p.health + " cash=" + p.cash + " weapon=" + p.weapon + " ammo=" + ammo[p.weapon - 1]
			+ " zombies=" + GameObject.FindGameObjectsWithTag("Zombie").Length + " kills=" + p.zombiesKilled
			+ " exit=" + p.exitSequence + " indoors=" + YesNo(p.indoors) + " driving=" + YesNo(p.driving)
			+ " paused=" + YesNo(Time.timeScale == 0) + " game=" + YesNo(p.gameActive) + " demo=" + YesNo(p.demoMode)
			+ " houses=" + (houses.Count > 0 ? string.Join(",", houses) : "-") + " vehicle=" + (vehicle ? vehicle.position.x.ToString("0.00") : "-");
	}

	private static string YesNo(bool flag) { return flag ? "yes" : "no"; }
}
