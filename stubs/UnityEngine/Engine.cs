// Stand-in for the Unity engine's static services and value types: time, input, chance, maths, the log,
// PlayerPrefs, Application and Resources, with only the members that the game's scripts and the host call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		// The host's fixed step times timeScale; a timeScale of 0 freezes scaled time.
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape, Delete }

	public static class Input
	{
		// The keys that the host holds down this frame.
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) => held.Contains (key);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random ();
		// The int form leaves out its upper bound; the float form takes it in.
		public static int Range (int min, int max) => max > min ? source.Next (min, max) : min;
		public static float Range (float min, float max) => min + (float)source.NextDouble () * (max - min);
		public static int RandomRange (int min, int max) => Range (min, max);
	}

	public static class Mathf
	{
		public static int FloorToInt (float f) => (int)Math.Floor (f);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 one => new Vector3 (1, 1, 1);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };

		// Rotates v: v + 2w(u × v) + 2u × (u × v), with u the vector part.
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v) * 2;
			return v + t * q.w + Cross (u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
	}

	public static class Debug
	{
		// The device log: standard error, so that what the host prints stays readable.
		public static void Log (object message) => Console.Error.WriteLine (message);
	}

	public static class PlayerPrefs
	{
		// Kept in a plain file in the working folder, so that a second start keeps them, as a phone would.
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= System.IO.File.Exists (File)
			? System.IO.File.ReadAllLines (File).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key) => Values.TryGetValue (key, out int v) ? v : 0;
		public static bool HasKey (string key) => Values.ContainsKey (key);

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
			Save ();
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
			Save ();
		}

		static void Save () => System.IO.File.WriteAllLines (File, Values.Select (p => p.Key + "=" + p.Value));
	}

	public static class Application
	{
		public static int loadedLevel => SceneManager.loaded;
		public static void LoadLevel (int index) => SceneManager.LoadScene (index);
		public static void Quit () => SceneManager.quit = true;
		// There is no store or browser here: the address is printed.
		public static void OpenURL (string url) => Console.WriteLine ("open " + url);
	}

	public static class Resources
	{
		// The game's prefabs are engine assets that are not written: each is a blank prefab of its name with an Image.
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();

		public static Object Load (string path)
		{
			if (!prefabs.TryGetValue (path, out GameObject prefab)) {
				prefab = prefabs [path] = SceneManager.Prefab (path);
				prefab.AddComponent<UI.Image> ();
			}
			return prefab;
		}
	}
}
