// Stand-in for the engine's device side (Input, Application, PlayerPrefs): touches come from
// the host, the platform is a phone, and PlayerPrefs live in a plain text file in the working
// folder.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, IPhonePlayer }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount { get { return Engine.touches.Count; } }
		public static Touch GetTouch(int index) { return new Touch { position = Engine.touches[index] }; }
		public static Vector3 mousePosition { get { return new Vector3(); } }
		public static bool GetMouseButton(int button) { return false; }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static RuntimePlatform platform { get { return RuntimePlatform.IPhonePlayer; } }
		public static void Quit() { Engine.quit = true; }
	}

	public static class PlayerPrefs
	{
		public const string file = "PlayerPrefs.txt";

		private static Dictionary<string, int> Read()
		{
			Dictionary<string, int> values = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] pair = line.Split('=');
					values[pair[0]] = int.Parse(pair[1]);
				}
			return values;
		}

		// 0 when the key is missing.
		public static int GetInt(string key) { return Read().TryGetValue(key, out int value) ? value : 0; }

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
