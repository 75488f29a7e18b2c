// Stand-in for the Unity engine: values, input, settings, scenes, sound, text and 2D collision types
// that the game's scripts use. What a player would see or hear goes to standard output.
using System;
using System.Collections.Generic;
using System.Net.Http;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			double half = angle * Math.PI / 360, s = Math.Sin(half) / Length(axis);
			return new Quaternion((float)(axis.x * s), (float)(axis.y * s), (float)(axis.z * s), (float)Math.Cos(half));
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection) {
			double lengths = Length(fromDirection) * Length(toDirection);
			if (lengths == 0) return identity;
			Vector3 axis = Cross(fromDirection, toDirection);
			double cos = (fromDirection.x * toDirection.x + fromDirection.y * toDirection.y + fromDirection.z * toDirection.z) / lengths;
			if (Length(axis) < 1e-6 * lengths) {
				if (cos > 0) return identity;
				axis = Cross(fromDirection, Math.Abs(fromDirection.x) < 0.9 * Length(fromDirection) ? Vector3.right : Vector3.up);
			}
			return AngleAxis((float)(Math.Acos(Math.Clamp(cos, -1, 1)) * 180 / Math.PI), axis);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			var u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		static double Length(Vector3 v) => Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color yellow => new Color(1f, 0.92f, 0.016f);
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public enum KeyCode { Space, LeftArrow, UpArrow, DownArrow, LeftShift, R }

	// A key pressed for a frame (Engine.Press) is both held and down in that frame.
	public static class Input {
		public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);

		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
	}

	/// <summary>
	/// Values live in memory only and are lost when the process ends, unlike Unity, which saves
	/// them on disk.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";

		public static void SetString(string key, string value) => values[key] = value;

		public static void DeleteAll() => values.Clear();
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		// Destroys every object that DontDestroyOnLoad did not keep, then builds the named scene.
		public static void LoadLevel(string name) {
			// The new scene is built at once inside this call, where Unity finishes the load in a
			// later frame.
			foreach (var g in Engine.objects) if (!g.kept && g.transform.parent == null) g.destroyed = true;
			Engine.objects.RemoveAll(g => !g.Live);
			loadedLevelName = name;
			Console.WriteLine("level loaded: " + name);
			SceneManager.scenes[name]();
		}

		/// <summary>
		/// This only sets the flag that the host loop checks, unlike Unity, which closes the
		/// player.
		/// </summary>
		public static void Quit() => Engine.quitRequested = true;

		public static void OpenURL(string url) => Console.WriteLine("url opened: " + url);
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	// Fetches the address when made; a coroutine that yields it resumes on the next frame.
	public class WWW {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public readonly string error;

		/// <summary>
		/// The request blocks this thread until the answer arrives or the 5-second timeout ends,
		/// where Unity downloads in the background.
		/// </summary>
		public WWW(string url) {
			try {
				var response = client.GetAsync(url).Result;
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}

		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}

	public class Material {
		public Color color;
		public Vector2 mainTextureOffset;

		public void SetColor(string name, Color value) {
			if (name == "_Color") color = value;
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class AudioClip : Object {
		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool mute;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, since clips have no length here. Unity clears it when
		/// the clip ends.
		/// </summary>
		public void Play() {
			isPlaying = true;
			if (!mute && volume > 0) Console.WriteLine("sound: " + clip?.name);
		}

		public void Stop() => isPlaying = false;
	}

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;

		internal override Component Copy() {
			var copy = (Animator)base.Copy();
			copy.bools = new Dictionary<string, bool>(bools);
			return copy;
		}
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color;
	}

	/// <summary>
	/// Unity's Collider2D has no size, since only its box collider has one; here every collider is
	/// a box.
	/// </summary>
	public class Collider2D : Component {
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D {
		public GameObject gameObject;
		public ContactPoint2D[] contacts;
	}

	public struct ContactPoint2D {
		public Vector2 point, normal;
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		// Registers a scene as the code that creates its objects.
		public static void AddScene(string name, Action build) => scenes[name] = build;
	}
}
