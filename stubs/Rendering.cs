// Stand-in for the engine's rendering side (Renderer, Material, Texture, Camera): nothing is
// drawn; the camera only maps between world, viewport and screen for the touches.
using System;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Material
	{
		public Texture mainTexture;
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { mainTexture = material.mainTexture, color = material.color, mainTextureOffset = material.mainTextureOffset };
			return copy;
		}
	}

	// A perspective camera looking toward -z, 60 degrees high, on a 480 x 320 screen: viewport x
	// falls as world x grows.
	public class Camera : Behaviour
	{
		public float pixelWidth = 480, pixelHeight = 320;
		private static readonly float tanHalf = (float)Math.Tan(Math.PI / 6);

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 eye = transform.position;
			float depth = eye.z - p.z, halfHeight = depth * tanHalf, halfWidth = halfHeight * pixelWidth / pixelHeight;
			return new Vector3(0.5f - (p.x - eye.x) / (2 * halfWidth), 0.5f + (p.y - eye.y) / (2 * halfHeight), depth);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			float x = -(screen.x / pixelWidth - 0.5f) * 2 * tanHalf * pixelWidth / pixelHeight, y = (screen.y / pixelHeight - 0.5f) * 2 * tanHalf;
			float norm = (float)Math.Sqrt(x * x + y * y + 1);
			return new Ray(transform.position, new Vector3(x / norm, y / norm, -1 / norm));
		}
	}
}
