// Stand-in for the engine's physics: box colliders and the ray cast the touches use.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;
	}

	public static class Physics
	{
		// The nearest box, on a layer in the mask, whose x-y extent holds the ray where the ray
		// reaches the box's centre depth.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit();
			float nearest = distance;
			foreach (GameObject go in Engine.Live())
			{
				BoxCollider box = (BoxCollider)go.GetComponent(typeof(BoxCollider));
				if (box == null || (layerMask & (1 << go.layer)) == 0 || ray.direction.z == 0) continue;
				Vector3 c = go.transform.position + box.center;
				float t = (c.z - ray.origin.z) / ray.direction.z;
				Vector3 p = ray.origin + ray.direction * t;
				if (t < 0 || t > nearest || Mathf.Abs(p.x - c.x) > box.size.x / 2 || Mathf.Abs(p.y - c.y) > box.size.y / 2) continue;
				hit = new RaycastHit { transform = go.transform };
				nearest = t;
			}
			return hit.transform != null;
		}
	}
}
