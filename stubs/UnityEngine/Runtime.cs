// Stand-in for the Unity engine: the frame loop, levels, time, touches and keys, the screen, PlayerPrefs and fog.
// The host registers its levels, sets the screen, touches and keys, and steps frames of 0.02 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer, Android }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape, Home, Menu }

	public static class Application
	{
		static string levelToLoad;
		static List<(IEnumerator routine, int frame)> coroutines = new List<(IEnumerator, int)>();
		static int frame;

		public static RuntimePlatform platform;

		// the host's level builders, by level name, and whether Quit was called
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static bool quit;

		public static void LoadLevel(string name) { levelToLoad = name; }

		public static void Quit() { quit = true; }

		// one frame: Start, FixedUpdate, physics and triggers, Update, coroutines; a level asked for is loaded at its end
		public static void Step()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>((MonoBehaviour[])Object.FindObjectsOfType(typeof(MonoBehaviour)));
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && !script.started) { script.started = true; Call(script, "Start"); }
			foreach (MonoBehaviour script in scripts)
				if (script.enabled) Call(script, "FixedUpdate");
			Physics.Simulate(Time.deltaTime);
			foreach (MonoBehaviour script in scripts)
				if (script.enabled) Call(script, "Update");
			foreach (var c in coroutines.ToArray())
				if (c.frame < frame && !c.routine.MoveNext()) coroutines.Remove(c);
			frame++;
			Time.time += Time.deltaTime;
			if (levelToLoad != null) Load();
		}

		static void Load()
		{
			Action build = levels[levelToLoad];
			levelToLoad = null;
			GameObject.all.Clear();
			coroutines.Clear();
			Physics.Clear();
			build();
			foreach (MonoBehaviour script in Object.FindObjectsOfType(typeof(MonoBehaviour))) Call(script, "Main");
		}

		internal static void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) coroutines.Add((routine, frame));
		}

		internal static void Send(GameObject target, string message, object argument)
		{
			foreach (MonoBehaviour script in target.components.FindAll(c => c is MonoBehaviour))
				Call(script, message, argument);
		}

		// a message that returns IEnumerator runs as a coroutine
		static void Call(MonoBehaviour script, string message, params object[] arguments)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null) return;
			object result = method.Invoke(script, method.GetParameters().Length == 0 ? null : arguments);
			if (result is IEnumerator routine) StartCoroutine(routine);
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		/// <summary>
		/// Fixed at 1 in this stub; in Unity timeScale can be set, and 0 pauses time.
		/// </summary>
		public static float timeScale { get { return 1; } }
		public static float time { get; internal set; }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;

		public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }
	}

	public static class Input
	{
		// set by the host for each frame
		public static Touch[] touches = new Touch[0];
		public static KeyCode[] keysHeld = new KeyCode[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetKey(KeyCode key) { return Array.IndexOf(keysHeld, key) >= 0; }
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width, height;
		public static float dpi;

		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public static class RenderSettings
	{
		public static Color fogColor;
		public static float fogStartDistance, fogEndDistance;
	}

	// kept in a plain text file, a line a key: name, int or float, value
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		// the host's choice of file; it is read when first used
		public static string path { get { return file; } set { file = value; values = null; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] part = line.Split(' ');
						if (part.Length != 3) continue;
						values[part[0]] = part[1] == "int" ? (object)int.Parse(part[2], CultureInfo.InvariantCulture) : float.Parse(part[2], CultureInfo.InvariantCulture);
					}
				return values;
			}
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key, float defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in Values)
				lines.Add(pair.Key + (pair.Value is int ? " int " : " float ") + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}
	}
}
