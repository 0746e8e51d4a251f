// A plain stand-in for the Unity engine, not the engine: only the members that the scripts call,
// plus what a host needs to drive them. Nothing is rendered; GUI lists what it drew.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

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
		Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal N.Vector3 v => new N.Vector3(x, y, z);
		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float la = a.v.Length(), lb = b.v.Length();
			if (la == 0 || lb == 0)
				return new Vector3(N.Vector3.Lerp(a.v, b.v, t));
			var n = N.Vector3.Cross(a.v, b.v);
			float turn = MathF.Atan2(n.Length(), N.Vector3.Dot(a.v, b.v)) * t;
			if (n.Length() < 1e-6f * la * lb)
				n = N.Vector3.Cross(a.v, Math.Abs(a.x) < la / 2 ? N.Vector3.UnitX : N.Vector3.UnitY);
			var d = N.Vector3.Transform(a.v / la, N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(n), turn));
			return new Vector3(d * (la + (lb - la) * t));
		}
	}

	public struct Quaternion
	{
		internal N.Quaternion q;
		internal const float rad = MathF.PI / 180;
		public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };
		public static Quaternion Euler(Vector3 e) => new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(e.y * rad, e.x * rad, e.z * rad) };
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => new Quaternion { q = N.Quaternion.Lerp(a.q, b.q, Math.Clamp(t, 0, 1)) };
		public override string ToString() => "(" + string.Join(", ", new[] { q.X, q.Y, q.Z, q.W }.Select(f => (MathF.Round(f, 3) + 0).ToString("F3", CultureInfo.InvariantCulture))) + ")";
	}

	public struct Matrix4x4
	{
		internal N.Matrix4x4 m;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion rot, Vector3 scale) => new Matrix4x4 { m = N.Matrix4x4.CreateScale(scale.v) * N.Matrix4x4.CreateFromQuaternion(rot.q) * N.Matrix4x4.CreateTranslation(pos.v) };
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Texture
	{
		public string name;
	}

	public class GUISkin { }

	public class GUIStyle { }

	public class GameObject
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> parts = new List<Component>();
		public string name;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject => this;
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() where T : Component => parts.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			parts.Add(c);
			return c;
		}

		public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Quaternion rotation = Quaternion.identity;
		public void Rotate(Vector3 axis, float angle) { rotation.q *= N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.v), angle * Quaternion.rad); }
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// These fields can be written here, unlike Unity, where Screen.width and height are
		/// read-only and report the real display.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static Vector2? tap;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(default, Quaternion.identity, new Vector3(1, 1, 1));
		public static GUISkin skin;
		public static int depth;
		public static List<string> drawn = new List<string>();

		public static bool Button(Rect r, string text) => Button(r, text, null);

		/// <summary>
		/// Draws nothing, ignores the text and style, reads only Input.tap and uses up the tap on a
		/// hit; Unity draws the button and reacts to mouse and touch events.
		/// </summary>
		public static bool Button(Rect r, string text, GUIStyle style)
		{
			if (Input.tap == null || !N.Matrix4x4.Invert(matrix.m, out var inv))
				return false;
			var p = N.Vector2.Transform(new N.Vector2(Input.tap.Value.x, Input.tap.Value.y), inv);
			if (p.X < r.x || p.Y < r.y || p.X >= r.x + r.width || p.Y >= r.y + r.height)
				return false;
			Input.tap = null;
			return true;
		}

		/// <summary>
		/// Only records the text and ignores the rect and style, where Unity draws the label.
		/// </summary>
		public static void Label(Rect r, string text, GUIStyle style) { drawn.Add(text); }
		public static void DrawTexture(Rect r, Texture image) { drawn.Add(image.name); }
	}

	public static class Application
	{
		public static List<string> opened = new List<string>();
		public static bool quit;
		/// <summary>
		/// Records the address instead of opening it, as Unity does.
		/// </summary>
		public static void OpenURL(string url) { opened.Add(url); }
		/// <summary>
		/// Only sets a flag, where Unity closes the player.
		/// </summary>
		public static void Quit() { quit = true; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) { ints[key] = value; }
		internal static void Clear() { ints.Clear(); }
	}

	public static class PlayerLoop
	{
		public static void Run(float frame)
		{
			Time.deltaTime = frame * Time.timeScale;
			GUI.drawn.Clear();
			Call("Start");
			Call("Update");
			Call("OnGUI");
			Input.tap = null;
		}

		/// <summary>
		/// Only Start, Update and OnGUI are ever called, so Awake, OnEnable and the other Unity
		/// messages never run.
		/// </summary>
		static void Call(string name)
		{
			foreach (var m in GameObject.all.SelectMany(g => g.parts).OfType<MonoBehaviour>().ToList())
				if (m.gameObject.activeSelf && m.started == (name != "Start"))
				{
					m.started = true;
					m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, null);
				}
		}

		public static void Reset()
		{
			GameObject.all.Clear();
			PlayerPrefs.Clear();
			Application.opened.Clear();
			Application.quit = false;
			Screen.width = 1280;
			Screen.height = 720;
			Input.acceleration = default;
			Input.tap = null;
			Time.timeScale = 1;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
