// Stand-in for the Unity engine (not Unity's code): the value types and static services that the
// game scripts call, with only the members they use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		// A negative width or height leaves the far edge before the near one, so no point is inside.
		public bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return string.Format("{0:0.#} {1:0.#} {2:0.#} {3:0.#}", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion axis(float deg, float ax, float ay, float az)
		{
			double h = deg * Math.PI / 360;
			float s = (float)Math.Sin(h);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
		}

		// Unity's order: about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) { return axis(y, 0, 1, 0) * axis(x, 1, 0, 0) * axis(z, 0, 0, 1); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public static class Mathf
	{
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static int Min(int a, int b) { return Math.Min(a, b); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 and writable, unlike Unity's read-only size of the real display.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		/// <summary>
		/// Always 1/60 s, unlike Unity's measured frame time.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
		internal static bool down, up;
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, whereas Unity saves these to disk, so nothing here outlasts the
		/// process.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Host.pending = name; }
		/// <summary>
		/// This works the same as LoadLevel: the scene loads at the end of the current step, not
		/// over several frames as in Unity.
		/// </summary>
		public static void LoadLevelAsync(string name) { Host.pending = name; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Resources
	{
		// The art is missing: every path gives a blank prefab of that name, outside the scene.
		public static Object Load(string path) { return new GameObject(path, false); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
