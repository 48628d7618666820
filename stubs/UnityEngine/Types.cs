// Stand-in for the Unity engine (UnityEngine), which can't be had here: vectors, cameras, colliders, rendering
// types and attributes. Nothing is drawn; a Camera maps screen points through its orthographic view.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		// Degrees, applied about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) { return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z); }

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			float s = (float)Math.Sin(degrees * Math.PI / 360);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(degrees * Math.PI / 360));
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			var q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Collider collider; }

	// Looks along +z; pixel size of a 1280x720 device screen unless set.
	public class Camera : Component
	{
		public float orthographicSize = 5;
		public int pixelWidth = 1280, pixelHeight = 720;
		public float aspect { get { return (float)pixelWidth / pixelHeight; } }
		public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(); } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Ray { origin = new Vector3(c.x + (p.x / pixelWidth - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y / pixelHeight - 0.5f) * 2 * orthographicSize, c.z) };
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * pixelWidth, ((p.y - c.y) / (2 * orthographicSize) + 0.5f) * pixelHeight, p.z - c.z);
		}
	}

	// A box from its transform's position and scale.
	public class Collider : Component { }

	public static class Physics
	{
		// The nearest collider in front of the ray's origin whose box holds it in x and y.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			Vector3 o = ray.origin;
			hit.collider = Engine.Live<Collider>().Where(c => c.transform.position.z >= o.z
				&& Math.Abs(o.x - c.transform.position.x) <= c.transform.localScale.x / 2
				&& Math.Abs(o.y - c.transform.position.y) <= c.transform.localScale.y / 2)
				.OrderBy(c => c.transform.position.z).FirstOrDefault();
			return hit.collider != null;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collision(GameObject other) { gameObject = other; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { internal byte[] bytes; }
	public class RenderTexture : Texture { }
	public class Shader : Object { }
	public class Sprite : Object { }
	public class GUITexture : Component { }

	public class Material : Object
	{
		Dictionary<string, object> properties = new Dictionary<string, object>();
		public Shader shader;
		public Texture mainTexture;

		public Material(Shader shader) { this.shader = shader; }
		public void SetTexture(string name, Texture value) { properties[name] = value; }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public Texture GetTexture(string name) { return (Texture)properties[name]; }
		public float GetFloat(string name) { return (float)properties[name]; }
	}

	public class Renderer : Component { public Material material = new Material(null); }
	public class SpriteRenderer : Renderer { public Sprite sprite; }

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture destination, Material material) { }
	}

	public static class AudioListener { public static float volume = 1; }

	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
