// Stand-in for the Unity engine: time, screen, input, physics, camera, sound, animation, assets,
// the application and JSON. Written from the callers in src/, not recalled from Unity's own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
		public static int frameCount;

		internal static void reset() { time = deltaTime = 0; timeScale = 1; frameCount = 0; }

		internal static void tick()
		{
			deltaTime = timeScale / 60f;
			time += deltaTime;
			frameCount++;
		}
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		static int w = 1280, h = 720;
		public static ScreenOrientation orientation;

		// As in Unity, the size may not be read in a component's constructor or field initializers.
		public static int width { get { return read(w); } set { w = value; } }
		public static int height { get { return read(h); } set { h = value; } }

		static int read(int size)
		{
			if (Engine.constructing) throw new InvalidOperationException("Screen is read in Awake or Start, not in a component's constructor");
			return size;
		}
	}

	public static class Application
	{
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "chibi-pirate");

		/// <summary>Switches to the named scene at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.nextScene = name; }

		public static void Quit()
		{
			Engine.quit = true;
			Engine.log("quit");
		}

		/// <summary>Only records the address: there is no network here.</summary>
		public static void OpenURL(string url) { Engine.log("url " + url); }
	}

	public enum KeyCode { Escape, Space, Joystick1Button9 }

	/// <summary>Keys and virtual buttons that the host sets down for one frame or holds.</summary>
	public static class Input
	{
		internal static readonly HashSet<string> down = new HashSet<string>(), held = new HashSet<string>();

		static string name(KeyCode key)
		{
			return key == KeyCode.Joystick1Button9 ? "joystick 1 button 9" : key.ToString().ToLowerInvariant();
		}

		public static bool GetKey(string name) { return held.Contains(name) || down.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(name(key)); }

		/// <summary>Puts a key or button down for the next frame.</summary>
		public static void press(string name) { down.Add(name); }
		public static void hold(string name) { held.Add(name); }

		public static void release()
		{
			down.Clear();
			held.Clear();
			GUI.tap = null;
		}

		internal static void frameEnd()
		{
			down.Clear();
			GUI.tap = null;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		// World bounds of the box turned with its object.
		internal (Vector3 min, Vector3 max) bounds()
		{
			Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = min * -1;
			foreach (int corner in Enumerable.Range(0, 8))
			{
				Vector3 local = center + new Vector3((corner & 1) == 0 ? -size.x / 2 : size.x / 2, (corner & 2) == 0 ? -size.y / 2 : size.y / 2, (corner & 4) == 0 ? -size.z / 2 : size.z / 2);
				Vector3 p = transform.position + transform.rotation * local;
				min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
				max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
			}
			return (min, max);
		}

		internal bool overlaps(Collider other)
		{
			var (a, b) = (bounds(), other.bounds());
			return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;
		}

		internal static IEnumerable<Collider> solid()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => !c.isTrigger);
		}
	}

	public class BoxCollider : Collider { }

	/// <summary>A body of height size.y that stays on the solid ground under it.</summary>
	public class CharacterController : Collider
	{
		const float step = 0.3f;

		public void Move(Vector3 motion)
		{
			float half = size.y / 2, feet = transform.position.y - half;
			Vector3 p = transform.position + motion;
			float ground = float.MinValue;
			foreach (Collider c in Collider.solid())
			{
				var (min, max) = c.bounds();
				if (p.x >= min.x && p.x <= max.x && p.z >= min.z && p.z <= max.z && max.y <= feet + step)
					ground = Math.Max(ground, max.y);
			}
			if (p.y - half < ground) p.y = ground + half;
			transform.position = p;
		}
	}

	public static class Physics
	{
		/// <summary>True when the ray meets a solid box within maxDistance; a box that holds the
		/// origin is not met.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (Collider c in Collider.solid())
			{
				var (min, max) = c.bounds();
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				float near = 0, far = maxDistance;
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					inside &= o[i] > lo[i] && o[i] < hi[i];
					if (d[i] == 0)
					{
						if (o[i] < lo[i] || o[i] > hi[i]) near = float.MaxValue;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (!inside && near <= far) return true;
			}
			return false;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }

		/// <summary>Perspective projection to pixels from the bottom left; z is the depth.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float scale = Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360);
			return new Vector3(Screen.width / 2f + p.x / p.z * scale, Screen.height / 2f + p.y / p.z * scale, p.z);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Tells the host the clip's name.</summary>
		public void PlayOneShot(AudioClip clip, float volume) { Engine.log("sound " + clip?.name); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Material[] materials = new Material[0];
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Material : Object { }
	public class Font : Object { }
	public class AudioClip : Object { }

	/// <summary>Hands on to System.Text.Json, public fields included.</summary>
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
		public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
	}
}
