// Stand-in for the engine's object model (UnityEngine.Object, Component, Behaviour,
// MonoBehaviour, GameObject): only the members the scripts and the start program call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object is false and compares equal to null, as in the engine.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		// Copies the original's GameObject, its components and children, named NAME(Clone), active;
		// returns the copy's matching component.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a component can be passed here: a GameObject original fails this cast, while
			// Unity's Instantiate copies GameObjects as well.
			Component component = (Component)original;
			GameObject copy = Engine.Clone(component.gameObject);
			copy.name = component.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy.components[component.gameObject.components.IndexOf(component)];
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		// Runs the body at once up to its first yield; the frame loop resumes it.
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public void StartCoroutine_Auto(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";
		public int layer;
		internal bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.Register(this);
		}

		public bool active { get { return activeSelf; } set { activeSelf = value; } }
		internal bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

		// Find and the tag searches see active objects only.
		public static GameObject Find(string name) { return Engine.Live().Find(g => g.name == name); }
		/// <summary>
		/// A tag that matches nothing gives null here and an empty array below, with no check that
		/// the tag is defined, unlike Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.Live().Find(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().FindAll(g => g.tag == tag).ToArray(); }
	}
}
