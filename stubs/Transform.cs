// Stand-in for the engine's Transform: world position is the parent's position plus the local
// position (parent rotation and scale are not applied); rotation is kept as Euler angles.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		public Transform parent { get; private set; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles { get { return localEulerAngles; } set { localEulerAngles = value; } }
		public Quaternion rotation { set { localEulerAngles = new Vector3(0, 0, 0); } }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (newParent != null) newParent.children.Add(this);
			if (worldPositionStays) position = world;
		}

		// Walks child names along a "a/b" path; null when a name is missing.
		public Transform Find(string path)
		{
			Transform current = this;
			foreach (string part in path.Split('/'))
			{
				current = current.children.Find(t => t.name == part);
				if (current == null) return null;
			}
			return current;
		}

		public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(x, y, z); }
		public void Rotate(float x, float y, float z) { localEulerAngles = localEulerAngles + new Vector3(x, y, z); }
	}
}
