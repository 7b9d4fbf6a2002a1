// The host's part, which the Unity player does for the game: sets the screen, registers level "Episode01"
// built in code (each object the scripts find by name, tap or take in an inspector field, with its inspector
// values; art is left out: a renderer with a blank material), starts the loader level holding NewGame, and
// feeds the game touches and keys read from standard input, one command a line.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Drives the game as the player loop would: Start sets up and loads, then each command becomes one
/// or more calls to Application.Step, with Input filled in for those frames.
/// </summary>
public static class Example
{
	/// <summary>
	/// Reads commands until a script calls Application.Quit or input ends; the first argument, if
	/// given, names the prefs file.
	/// </summary>
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			// Text after a # is dropped and runs of spaces collapse, so "tap  480 320 # centre"
			// gives the words tap, 480 and 320; a blank or comment-only line is skipped.
			string[] word = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			// n[i] is word[i] read as an invariant-culture float, so 12.5 reads the same under any
			// locale; a word that does not parse, the command name included, reads as 0.
			float[] n = Array.ConvertAll(word, w => { float f; float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out f); return f; });
			switch (word[0])
			{
				case "wait": Frames((int)n[1]); break;
				case "tap": Tap(n[1], n[2]); break;
				case "hold": Hold(n[1], n[2], (int)n[3]); break;
				case "drag": Drag(n[1], n[2], n[3], n[4], (int)n[5]); break;
				case "key": Key(Enum.Parse<KeyCode>(word[1])); break;
				// With no name every object is listed, followed by the fog settings; with a name
				// only objects of that name are listed, and no fog line is printed.
				case "show":
					foreach (GameObject go in (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
						if (word.Length == 1 || go.name == word[1]) Console.WriteLine(Show(go));
					if (word.Length == 1) Console.WriteLine("fog " + RenderSettings.fogColor + " " + RenderSettings.fogStartDistance + " / " + RenderSettings.fogEndDistance);
					break;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		}
	}

	/// <summary>
	/// Sets the state the player would own before any script runs; the tests show the quit keys act
	/// only on Android.
	/// </summary>
	public static void Start(string prefsFile)
	{
		Screen.width = 960;
		Screen.height = 640;
		Screen.dpi = 326;
		Application.platform = RuntimePlatform.Android;
		PlayerPrefs.path = prefsFile;
		Application.levels["Loader"] = () => new GameObject("Loader").AddComponent<NewGame>();
		Application.levels["Episode01"] = BuildEpisode01;
		// LoadLevel only records the name, and the load happens at the end of a step, so the first
		// of the three frames has no objects and only brings the loader in.
		Application.LoadLevel("Loader");
		Frames(3); // the loader comes in, NewGame.Start asks for Episode01, the level runs its first frame
	}

	/// <summary>
	/// Every one of the count frames sees the same touches, which are cleared afterwards so no
	/// command leaves a touch behind; a count of 0 steps nothing.
	/// </summary>
	public static void Frames(int count, params Touch[] touches)
	{
		Input.touches = touches;
		for (int i = 0; i < count; i++) Application.Step();
		Input.touches = new Touch[0];
	}

	static void Frame(float x, float y, TouchPhase phase) { Frames(1, new Touch(new Vector2(x, y), phase)); }

	public static void Tap(float x, float y) { Hold(x, y, 0); }

	/// <summary>
	/// Takes frames + 2 steps: hold 480 320 10 gives one Began frame, ten Stationary frames and one
	/// Ended frame; a tap is the same with no Stationary frame.
	/// </summary>
	public static void Hold(float x, float y, int frames)
	{
		Frame(x, y, TouchPhase.Began);
		Frames(frames, new Touch(new Vector2(x, y), TouchPhase.Stationary));
		Frame(x, y, TouchPhase.Ended);
	}

	/// <summary>
	/// Takes frames + 2 steps, and the Moved positions go evenly to the end point, reaching it on
	/// the last: Drag(600, 100, 700, 100, 10) moves 10 pixels a frame, from 610 to 700. With 0
	/// frames no Moved frame is sent and nothing is divided.
	/// </summary>
	public static void Drag(float x1, float y1, float x2, float y2, int frames)
	{
		Frame(x1, y1, TouchPhase.Began);
		for (int i = 1; i <= frames; i++) Frame(x1 + (x2 - x1) * i / frames, y1 + (y2 - y1) * i / frames, TouchPhase.Moved);
		Frame(x2, y2, TouchPhase.Ended);
	}

	public static void Key(KeyCode key)
	{
		Input.keysHeld = new[] { key };
		Frames(1);
		Input.keysHeld = new KeyCode[0];
	}

	// the stand-in for the screen: one line for an object
	public static string Show(GameObject go)
	{
		string line = go.name + " pos " + go.transform.position + " rot " + go.transform.eulerAngles;
		// Screen coordinates are added only when there is a main camera and the point lies in
		// front of it (z > 0), rounded to whole pixels.
		Vector3 screen = Camera.main ? Camera.main.WorldToScreenPoint(go.transform.position) : Vector3.zero;
		if (screen.z > 0) line += " screen " + Mathf.Round(screen.x) + " " + Mathf.Round(screen.y);
		if (go.renderer)
		{
			Material m = go.renderer.material;
			Vector2 offset = m.GetTextureOffset("_MainTex");
			line += " renderer " + (go.renderer.enabled ? "on " : "off ") + m.GetColor("_Color") + " fade " + m.GetFloat("_FadeValue") + " offset " + offset.x + "," + offset.y;
		}
		if (go.audio) line += " audio " + (go.audio.isPlaying ? "playing" : "stopped") + " volume " + go.audio.volume;
		GUIText text = go.GetComponent<GUIText>();
		if (text) line += " text \"" + text.text + "\"";
		return line;
	}

	/// <summary>
	/// Each object BuildEpisode01 creates comes from here, so each has a Renderer, and through it a
	/// material that the scripts and Show can read.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.transform.parent = parent;
		go.AddComponent<Renderer>();
		return go;
	}

	static GameObject Sound(string name, float x, float y, float z)
	{
		GameObject go = Make(name, x, y, z);
		go.AddComponent<AudioSource>();
		return go;
	}

	static GameObject Turned(GameObject go, float x, float y, float z)
	{
		go.transform.localRotation = Quaternion.Euler(x, y, z);
		return go;
	}

	/// <summary>
	/// Needs the Renderer that Make adds; only drawing is turned off.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.renderer.enabled = false;
		return go;
	}

	// every Interactive object stands 2.2 units ahead of the player's start, in view of his camera
	static GameObject Tappable(string name, float x, float y)
	{
		GameObject go = Make(name, x, y, 2.2f);
		go.tag = "Interactive";
		go.transform.localScale = Vector3.one * 0.25f;
		go.AddComponent<BoxCollider>();
		return go;
	}

	// the trigger zones lie across the walk line, high enough for any elevator's height
	static GameObject Zone(string name, float z)
	{
		GameObject go = Make(name, 0, 0, z);
		go.transform.localScale = new Vector3(4, 30, 1);
		go.AddComponent<BoxCollider>().isTrigger = true;
		return go;
	}

	// a box 1 high with its top half a unit above y, that the player stands on
	static void Floor(string name, float y, float z, float width, float length, Transform parent = null)
	{
		GameObject go = Make(name, 0, y, z, parent);
		go.transform.localScale = new Vector3(width, 1, length);
		go.AddComponent<BoxCollider>();
	}

	static GameObject Grass(string name, int layer, float x, float z)
	{
		GameObject go = Hidden(Make(name, x, 0, z));
		go.layer = layer;
		go.AddComponent<BoxCollider>().isTrigger = true;
		return go;
	}

	static Camera MakeCamera(string name, float x, float y, float z, string tag, bool on, Transform parent = null)
	{
		GameObject go = Make(name, x, y, z, parent);
		go.tag = tag;
		Camera camera = go.AddComponent<Camera>();
		camera.enabled = on;
		return camera;
	}

	public static void BuildEpisode01()
	{
		RenderSettings.fogColor = new Color(0.695f, 0.843f, 1, 1);
		RenderSettings.fogStartDistance = 60;
		RenderSettings.fogEndDistance = 400;

		// the ground's top at the player's feet, up to Elevator03's shaft; beyond it the floor where its ride ends
		Floor("Ground", 0, 1.75f, 40, 43.5f);
		// Ground runs along z from -20 to 23.5; LowerFloor runs from 26.5 to 36.5 with its top at
		// -5.4; Elevator03's 3-long floor at z 25 fills 23.5 to 26.5 between them.
		Floor("LowerFloor", -5.9f, 31.5f, 40, 10);

		// The player's box is 1 high, so at y 1 its feet sit on the ground's top at 0.5. The
		// gravity step casts down from the centre, hits Ground 0.5 below and lowers the player by
		// 0.5 - 0.5 = 0, which keeps a new game at (0, 1, 0).
		GameObject player = Make("_Player", 0, 1, 0);
		player.tag = "Player";
		player.AddComponent<Rigidbody>().mass = 0.01f;
		player.AddComponent<BoxCollider>();
		SimpleNav nav = player.AddComponent<SimpleNav>();
		nav.BackMoveSpeed = -0.5f;
		nav.icon = Make("Crosshair", 0.5f, 0.5f, 0);
		Camera playerCamera = MakeCamera("mainCamera", 0, 1.4f, 0, "MainCamera", true, player.transform);
		playerCamera.gameObject.AddComponent<GUILayer>();
		GameObject lod = Make("LODSphere", 0, 1, 0, player.transform);
		lod.AddComponent<SphereCollider>().isTrigger = true;
		lod.AddComponent<LVOD>().LODradius = 5;
		Grass("Grass01", 8, 2, 0);
		Grass("Grass02", 8, 3.5f, 2);
		Grass("Grass03", 8, 0, 12);
		Grass("Grass04", 9, -2, 1);

		// Only the player's mainCamera is created enabled; the menu, end and moving cameras start
		// off.
		Camera menuCamera = MakeCamera("menuCamera", 0, 10, -10, "MainCamera", false);
		Camera endCamera = MakeCamera("endCamera", 0, 5, 33, "MainCamera", false);
		GameObject manager = Make("__Manager", 0, 0, -5);
		// Control gets the cameras and the player through its fields, as an inspector would assign
		// them.
		Control control = manager.AddComponent<Control>();
		control.playerCamera = playerCamera;
		control.menuCamera = menuCamera;
		control.menuCameraGameObject = menuCamera.gameObject;
		control.endCamera = endCamera;
		control.playerObject = player;
		control.LODObject = lod;
		manager.AddComponent<BackQuit>();

		Sound("DoorsAudioSource", -8, 1, 10);
		Turned(Make("Door01", -8, 1, 10), 0, 180, 0).AddComponent<ScriptRotate>();
		Turned(Make("Door02", -8, 1, 11), 0, 60, 180).AddComponent<ScriptRotate>();
		Sound("PeramidTop", 10, 12, 10).AddComponent<ScriptMove>();
		// Elevator03 stands at -6.2, where a new game's Load puts it, with its floor level with the ground
		GameObject[] elevator = new GameObject[4];
		for (int i = 1; i <= 3; i++)
		{
			// The elevators stand at z 17, 21 and 25, each with a floor at the same z and an
			// indicator at x 2; elevator[0] stays null.
			elevator[i] = Sound("Elevator0" + i, 0, i == 3 ? -6.2f : 0, 13 + 4 * i);
			elevator[i].AddComponent<ScriptMove>();
			Floor("Elevator0" + i + "Floor", 0, 13 + 4 * i, 4, 3, elevator[i].transform);
			Make("Elevator0" + i + "indicator", 2, 1, 13 + 4 * i);
		}
		elevator[3].AddComponent<ScriptMoveTextureFade>();
		Sound("RoomDoor02", -8, 1, 16).AddComponent<ScriptMove>();

		// Both tables are indexed 1 to 6, with a filler at 0. angleToShine is the start angle plus
		// 60, wrapped: sphere 2 goes from 270 to 330, and sphere 6 from 30 to 90.
		int[] sphereAngle = { 0, 270, 330, 210, 90, 90, 30 }, orbAngle = { 0, 90, 0, 30, 270, 30, 180 };
		for (int i = 1; i <= 6; i++)
		{
			// The columns are at x -0.8, -0.4, 0, 0.4, 0.8 and 1.2, with buttons at y 2.2, spheres
			// at 1.8 and orbs at 1.4; the four single targets share a row at y 1.
			float x = -1.2f + 0.4f * i;
			Tappable("Button00" + i, x, 2.2f).AddComponent<Button>().buttonNumber = i;
			SphereCollector sphere = Tappable("SphereCollector00" + i, x, 1.8f).AddComponent<SphereCollector>();
			sphere.sphereNumber = i;
			sphere.initialAngle = sphereAngle[i];
			sphere.angleToShine = (sphereAngle[i] + 60) % 360;
			sphere.topSphere = i == 1 || i == 4 || i == 5;
			sphere.rayObject = Hidden(Make("ShineRay00" + i, 10 + i, 8, 10));
			sphere.audioObject = Sound("Sphere0" + i + "Audio", 10 + i, 7, 10);
			Orb orb = Tappable("Orb00" + i, x, 1.4f).AddComponent<Orb>();
			orb.orbNumber = i;
			orb.initialAngle = orbAngle[i];
			orb.handleObject = Turned(Make("OrbValve" + i, -10 - i, 1, 5), 0, orbAngle[i], 0);
			orb.audioObject1 = Sound("AudioSource" + i + "1", -10 - i, 2, 5);
			orb.audioObject2 = Sound("AudioSource" + i + "2", -10 - i, 3, 5);
		}
		Stand stand = Tappable("Stand001", -0.8f, 1).AddComponent<Stand>();
		stand.handleObject = Turned(Sound("StandValve", -0.8f, 1.3f, 3), 0, 0, 30);
		ButtonRoom room = Tappable("ButtonRoom001", -0.4f, 1).AddComponent<ButtonRoom>();
		room.gameObject.AddComponent<AudioSource>();
		room.door = Sound("RoomDoor01", -8, 1, 14);
		room.door.AddComponent<ScriptMove>();
		ButtonBridge bridge = Tappable("ButtonBridge001", 0.4f, 1).AddComponent<ButtonBridge>();
		bridge.bridgeObject = Turned(Sound("Bridge01", 8, 0, 20), 282.4f, 30, 180);
		ElevatorButton call = Tappable("ElevatorButton001", 0.8f, 1).AddComponent<ElevatorButton>();
		call.elevator = elevator[1];
		call.Offset = -5;
		call.moveTime = 4;

		GameObject fps = Make("GUI_FPStext", 0.02f, 2, 0);
		fps.AddComponent<GUIText>();
		fps.AddComponent<ShowFPS>();
		Make("FPSRect", 0.02f, 0.98f, 0);
		Make("grassRect", 0.02f, 0.9f, 0);
		GameObject info = Make("PlayerInfo", 0.02f, 0.05f, 0);
		info.AddComponent<GUIText>();
		info.AddComponent<ShowPlayerInfo>();
		GameObject menu = Make("MenuButton", 0, 0, 0);
		menu.AddComponent<GUITexture>();
		menu.AddComponent<Menu>();

		// Walking up z, the player crosses FogOrange at 5, FogBlue at 9, AudioTest at 13, the
		// elevator sensors at 17, 21 and 25, and finally the Portal at 29 over LowerFloor.
		Zone("FogOrange", 5).AddComponent<ChangeFog>().toOrange = true;
		Zone("FogBlue", 9).AddComponent<ChangeFog>();
		AudioTest sounds = Zone("AudioTest", 13).AddComponent<AudioTest>();
		sounds.audioObject1 = Sound("AudioTest1", 3, 1, 13);
		sounds.audioObject2 = Sound("AudioTest2", -3, 1, 13);
		// Sensors with the plain move serve only Elevator01 and Elevator02, and only the first
		// sets elevator01; Elevator03 gets the fading sensor.
		for (int i = 1; i <= 2; i++)
		{
			ElevatorSensor sensor = Zone("ElevatorSensor0" + i, 13 + 4 * i).AddComponent<ElevatorSensor>();
			sensor.elevator = elevator[i];
			sensor.Offset = 5;
			sensor.moveTime = 3;
			sensor.elevator01 = i == 1;
		}
		ElevatorSensorTextureFade fade = Zone("ElevatorSensor03", 25).AddComponent<ElevatorSensorTextureFade>();
		fade.elevator = elevator[3];
		fade.Offset = -5.9f;
		fade.moveTime = 3;
		fade.flipLightmapTextures = true;
		// The elevator object serves as the audio source, since Sound gave it an AudioSource.
		fade.elevatorAudioSource = elevator[3];

		GameObject ambience = Make("AmbientSound", 0, 0, 0);
		AmbiantSoundManager ambient = ambience.AddComponent<AmbiantSoundManager>();
		ambient.audioSource1 = Sound("Ambient1", 0, 0, 0).audio;
		ambient.audioSource2 = Sound("Ambient2", 0, 0, 0).audio;
		ambient.audioSource3 = Sound("Ambient3", 0, 0, 0).audio;
		ambient.audio1LowPoint = 0;
		ambient.audio1HighPoint = 10;
		ambient.audio2LowPoint = -10;
		ambient.audio2MedPoint = 0;
		ambient.audio2HighPoint = 10;
		ambient.audio3LowPoint = -10;
		ambient.audio3HighPoint = 10;

		Make("Billboard", 4, 1.4f, 6).AddComponent<Billboard>();
		// MoveCamera starts on its start spot, and its end spot lies 10 ahead along z; the tests
		// expect it to be there after 80 frames.
		CameraMove glide = MakeCamera("MoveCamera", -10, 5, 0, "Untagged", false).gameObject.AddComponent<CameraMove>();
		glide.startspot = Make("MoveCameraStart", -10, 5, 0).transform;
		glide.endspot = Make("MoveCameraEnd", -10, 5, 10).transform;
		MakeCamera("MovieCamera", 10, 5, 0, "Untagged", false).gameObject.AddComponent<MovieCamera>().moveSpeed = new Vector3(0, 0, 500);

		Hidden(Make("EndText", 0, 5, 31));
		Portal portal = Zone("Portal", 29).AddComponent<Portal>();
		portal.playerCamera = playerCamera;
		portal.endCamera = endCamera;
		portal.playerObject = player;
		portal.endObject = Make("EndObject", 0, 5, 35);
		portal.endObject.renderer.material.SetColor("_Color", new Color(1, 1, 1, 1));
	}
}
