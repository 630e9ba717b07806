// Stand-in for Unity's value types and static services: Vector3, Color, Mathf, Random, Time, Input, Debug, Application, Resources.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = t < 0f ? 0f : t > 1f ? 1f : t;
			return a + (b - a) * t;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color operator +(Color x, Color y) { return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
	}

	public static class Mathf {
		public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static int Min(int a, int b) { return a < b ? a : b; }
	}

	public static class Random {
		static readonly System.Random rng = new System.Random();

		/* max excluded */
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class Time {
		public static float timeScale { get; set; } = 1f;
		internal static float time;
	}

	public enum KeyCode { None = 0, Backspace = 8, Escape = 27 }

	/* true for the one frame in which the host feeds a tap or a key */
	public static class Input {
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return key == Engine.keyDown; }
	}

	public static class Debug {
		public static void Log(object message) { Engine.output("[log] " + message); }
	}

	public static class Application {
		public static bool isEditor { get { return false; } }

		/* at the end of the frame, the scene builder registered under this name builds the new scene */
		public static void LoadLevel(string name) { Engine.level = name; }

		public static void OpenURL(string url) { Engine.output("[open] " + url); }
	}

	/* the game's Resources folder, copied beside the program: a .wav gives an AudioClip, a .png a Sprite */
	public static class Resources {
		static string Root { get { return Path.Combine(System.AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path) {
			string file = Path.Combine(Root, path);
			if (File.Exists(file + ".wav")) return new AudioClip { name = Path.GetFileName(path) };
			if (File.Exists(file + ".png")) return new Sprite(Path.GetFileName(path));
			return null;
		}

		public static T[] LoadAll<T>(string path) where T : Object {
			List<T> found = new List<T>();
			string dir = Path.Combine(Root, path);
			if (!Directory.Exists(dir)) return found.ToArray();
			string[] files = Directory.GetFiles(dir);
			System.Array.Sort(files, System.StringComparer.Ordinal);
			foreach (string f in files)
				if (Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f))) is T t) found.Add(t);
			return found.ToArray();
		}
	}
}
