// Stand-in for the engine host: the scene's objects, the frame loop, coroutines and Time.
// Engine.Frame() is the one call a frame that the start program makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float deltaTime { get { return timeScale / 60f; } }
		public static float time { get { return (float)now; } }
	}

	public static class Engine
	{
		private sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double due;
		}

		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Object> doomed = new List<Object>();
		private static List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();
		private static int frameCount;

		// Fingers on the screen, in pixels, fed by the host before a frame.
		public static readonly List<Vector2> touches = new List<Vector2>();
		public static bool quit;

		// Empties the scene and rewinds time, for a new start.
		public static void Reset()
		{
			objects.Clear(); doomed.Clear(); routines.Clear(); touches.Clear();
			Time.now = 0; Time.timeScale = 1; frameCount = 0; quit = false;
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		// Takes an object and its children out of play so it serves only as an original to copy.
		public static void MakePrefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		public static List<GameObject> Live() { return objects.FindAll(g => g.activeInHierarchy); }

		internal static GameObject Clone(GameObject source)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			foreach (Component component in source.components)
			{
				if (component is Transform) continue;
				Component c = component.Copy();
				c.gameObject = copy;
				if (c is MonoBehaviour m) m.awoken = false;
				copy.components.Add(c);
			}
			foreach (Transform child in source.transform.children) Clone(child.gameObject).transform.SetParent(copy.transform, false);
			return copy;
		}

		internal static void Destroy(Object obj) { doomed.Add(obj); }

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Step(routine)) routines.Add(routine);
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its scaled time.
		private static bool Step(Routine routine)
		{
			if (!routine.body.MoveNext()) return false;
			routine.frame = frameCount + 1;
			routine.due = Time.now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}

		public static void Frame()
		{
			frameCount++;
			Time.now += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in Live())
				foreach (Component c in go.components)
					if (c is MonoBehaviour m) behaviours.Add(m);
			foreach (MonoBehaviour b in behaviours)
				if (!b.awoken) { b.awoken = true; Send(b, 0); }
			foreach (MonoBehaviour b in behaviours)
				if (b.enabled && b.gameObject.activeInHierarchy) Send(b, 1);

			// Coroutines started while others resume wait for the next frame.
			List<Routine> running = routines, kept = new List<Routine>();
			routines = new List<Routine>();
			foreach (Routine r in running)
				if (r.owner && (frameCount < r.frame || Time.now < r.due - 1e-6 || Step(r))) kept.Add(r);
			kept.AddRange(routines);
			routines = kept;

			foreach (GameObject go in Live())
				if (go.animation != null) go.animation.Advance(Time.deltaTime);

			foreach (Object obj in doomed.ToArray()) Remove((GameObject)obj);
			doomed.Clear();
		}

		private static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			go.transform.SetParent(null, false);
			objects.Remove(go);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
		}

		// Calls Awake (0) or Update (1) when the behaviour's class declares it.
		private static void Send(MonoBehaviour b, int which)
		{
			if (!messages.TryGetValue(b.GetType(), out MethodInfo[] found))
			{
				Func<string, MethodInfo> get = n => b.GetType().GetMethod(n, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
				messages[b.GetType()] = found = new[] { get("Awake"), get("Update") };
			}
			try { found[which]?.Invoke(b, null); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}
	}
}
