// Stand-in for Unity's engine: the components, assets and settings the game's scripts use, kept
// plain: rendering, sound and particles only remember what they were told, so the host can show it.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
		public Shader shader;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; shader = source.shader; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = { new Material() };
		bool ownMaterials;

		public Material sharedMaterial { get { return sharedMaterials[0]; } set { sharedMaterials[0] = value; } }
		public Material material { get { return materials[0]; } }

		// The first use makes this renderer's own copies, as Unity does.
		public Material[] materials
		{
			get
			{
				if (!ownMaterials)
				{
					sharedMaterials = Array.ConvertAll(sharedMaterials, m => new Material(m));
					ownMaterials = true;
				}
				return sharedMaterials;
			}
		}

		internal void Cloned() { sharedMaterials = (Material[])sharedMaterials.Clone(); ownMaterials = false; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public AudioClip lastOneShot;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Animation : Behaviour
	{
		public string playing;
		public void CrossFade(string animation, float fadeLength) { playing = animation; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
	}

	// Every collider is a box of this size, centred on its object and aligned with the axes.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class WheelCollider : Component
	{
		public float motorTorque;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		// The rectangle is the object's position as a viewport point (0..1) times the screen, plus
		// pixelInset.
		public Rect screenRect
		{
			get
			{
				Vector3 p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}

		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = screenRect;
			return enabled && gameObject.inScene && gameObject.activeInHierarchy && screenPosition.x >= r.x && screenPosition.x < r.x + r.width
				&& screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
		}
	}

	// An orthographic view along the camera's forward, 10 units tall and as wide as the screen's
	// aspect.
	public class Camera : Behaviour
	{
		public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); } }

		float Width { get { return 10f * Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			Quaternion r = transform.rotation;
			Vector3 o = transform.position + r * Vector3.right * ((p.x / Screen.width - 0.5f) * Width) + r * Vector3.up * ((p.y / Screen.height - 0.5f) * 10);
			return new Ray(o, r * Vector3.forward);
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Quaternion r = transform.rotation;
			Vector3 d = p - transform.position;
			return new Vector3(Vector3.Dot(d, r * Vector3.right) / Width + 0.5f, Vector3.Dot(d, r * Vector3.up) / 10 + 0.5f, Vector3.Dot(d, r * Vector3.forward));
		}
	}

	public class LightmapData
	{
		public Texture2D lightmapFar, lightmapNear;
	}

	public static class LightmapSettings
	{
		static LightmapData[] slots = new LightmapData[0];
		// A copy, as in Unity: a change shows only once the array is assigned back.
		public static LightmapData[] lightmaps { get { return (LightmapData[])slots.Clone(); } set { slots = (LightmapData[])value.Clone(); } }
	}

	public static class Resources
	{
		// The folder that holds src/Resources; the host sets it.
		public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path, Type systemTypeInstance)
		{
			string dir = Path.Combine(root, Path.GetDirectoryName(path));
			bool found = Directory.Exists(dir) && Directory.GetFiles(dir, Path.GetFileName(path) + ".*").Length > 0;
			return found ? new Texture2D { name = path } : null;
		}
	}

	// Kept in a key=value file that outlives the run, at a path the host sets.
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values.Clear();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						int i = line.IndexOf('=');
						if (i > 0)
							values[line.Substring(0, i)] = line.Substring(i + 1);
					}
			}
		}

		static string Get(string key) { string v; return values.TryGetValue(key, out v) ? v : "0"; }

		static void Set(string key, string value)
		{
			values[key] = value;
			if (file == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values)
				lines.Add(kv.Key + "=" + kv.Value);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, lines);
		}

		public static int GetInt(string key) { int v; return int.TryParse(Get(key), out v) ? v : 0; }
		public static float GetFloat(string key)
		{
			float v;
			return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : 0;
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
	}
}
