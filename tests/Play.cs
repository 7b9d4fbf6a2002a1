using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the example joins it: a new run on a prefs file, taps at objects' screen points, walks, frames.
static class Play
{
	// the game's static state as it is before any run, for each new run to start from
	static readonly Dictionary<FieldInfo, object> firstValues = typeof(Control).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	// a new run of the game on a prefs file holding these lines ("name int 1", "name float 2.5")
	public static string Start(params string[] prefs)
	{
		// The file holds only the given lines, so Start() with none runs on empty prefs; it is
		// returned so a test can Resume on it.
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs);
		Resume(file);
		return file;
	}

	public static void Resume(string file)
	{
		// Tests share these statics, hence no parallel runs. Every writable one gets its first
		// value back before the game starts; an array gets a new empty one, since the captured one
		// may hold entries from earlier runs.
		foreach (var field in firstValues)
			field.Key.SetValue(null, field.Value is UnityScript.Lang.Array ? new UnityScript.Lang.Array() : field.Value);
		Example.Start(file);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static void Tap(params string[] names)
	{
		foreach (string name in names)
		{
			// Names are tapped in the given order; a name that matches no object throws here.
			Vector3 p = Camera.main.WorldToScreenPoint(Find(name).transform.position);
			Example.Tap(p.x, p.y);
		}
	}

	public static void Wait(int frames) { Example.Frames(frames); }

	// holds the lower left quarter: the player walks ahead for that many frames and one more
	public static void Walk(int frames) { Example.Hold(100, 100, frames); }

	public static Vector3 At(string name) { return Find(name).transform.position; }

	public static Material Look(string name) { return Find(name).renderer.material; }

	public static Camera CameraOf(string name) { return (Camera)Find(name).GetComponent(typeof(Camera)); }

	public static bool Shown(string name) { return Find(name).renderer.enabled; }

	public static bool Sounds(string name) { return Find(name).audio.isPlaying; }

	public static bool Is(object value) { return Boo.Lang.Runtime.RuntimeServices.ToBool(value); }

	/// <summary>
	/// Within 0.01 either way: 2.995 passes for 3, 3.02 does not.
	/// </summary>
	public static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.01f); }

	public static void Near(Vector3 expected, Vector3 actual) { Assert.InRange(Vector3.Distance(expected, actual), 0, 0.01f); }

	// a rotation, compared by where it turns the forward and up directions
	public static void Turned(Quaternion expected, Quaternion actual)
	{
		Near(expected * Vector3.forward, actual * Vector3.forward);
		Near(expected * Vector3.up, actual * Vector3.up);
	}
}
