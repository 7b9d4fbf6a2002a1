/// <summary>
/// Holds the puzzle state of a level (buttons, orbs, spheres, sphere angles, doors, pyramid,
/// elevators), drives the scene objects from that state, and keeps it in PlayerPrefs. Check tests
/// combinations of the static Button, Sphere and Orb flags, starts one-shot rotate or move
/// coroutines on named scene objects, and then always calls Save. Save writes each flag as 0 or 1,
/// plus the player pose and the elevator heights. Load, run from Start, reads those keys back and
/// snaps objects straight to the end poses that Check's animations reach. Update flips between the
/// player and menu cameras and slides the menu camera with SmoothMove.
/// </summary>
[System.Serializable]
public class Control
	:
	UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Button flags are read at indices 1 to 6 only. Check opens the doors when slots 3, 4 and 6
	/// are set and 1, 2 and 5 are not. Being static, the array is shared by every Control and any
	/// other script that writes it.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array Button = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Orb flags at indices 1 to 6. When all six are set, Check marks the elevator as powered.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array Orb = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Sphere flags at indices 1 to 6. Slots 2, 3 and 6 raise the pyramid top, and all six together
	/// power the Elevator03 lift.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array Sphere = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Per-collector yaw in degrees at indices 1 to 6. Load applies each one as a Y rotation, and
	/// Check compares slot 2 with 270 to open the second room door.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array SphereAngle = new UnityScript.Lang.Array();
	
	public UnityEngine.Camera playerCamera;

	public UnityEngine.Camera menuCamera;

	/// <summary>
	/// The object that SmoothMove slides. Update passes it a z offset of +2 or -2 when the menu is
	/// toggled.
	/// </summary>
	public UnityEngine.GameObject menuCameraGameObject;

	public UnityEngine.Camera endCamera;

	/// <summary>
	/// Its position and Y angle are what Save stores and Load restores.
	/// </summary>
	public UnityEngine.GameObject playerObject;

	public UnityEngine.GameObject LODObject;

	public UnityEngine.GUITexture buttonForward;

	public UnityEngine.GUITexture buttonBack;

	/// <summary>
	/// One-shot flag. Once true, Check will not replay the door sound or the rotation.
	/// </summary>
	[System.NonSerialized]
	public static bool doorsOpen = false;

	[System.NonSerialized]
	public static bool valveRotated = false;

	/// <summary>
	/// Guards the pyramid-top animation in Check so that it plays once. Load sets it again when the
	/// stored key is 1.
	/// </summary>
	[System.NonSerialized]
	public static bool peramidUp = false;

	/// <summary>
	/// Tracks whether Elevator03 is in its lowered state. Check flips it only when the all-spheres
	/// condition changes, so the move runs once per change and not every call.
	/// </summary>
	[System.NonSerialized]
	public static bool peramidPowered = false;

	/// <summary>
	/// Check sets it to true and never back to false. Load also requires it before it sets the
	/// indicator colours.
	/// </summary>
	[System.NonSerialized]
	public static bool poweredElevator = false;

	[System.NonSerialized]
	public static bool activeElevator = false;

	[System.NonSerialized]
	public static bool movingElevator = false;

	[System.NonSerialized]
	public static bool roomDoor01open = false;

	[System.NonSerialized]
	public static bool roomDoor02open = false;

	[System.NonSerialized]
	public static bool bridgeDown = false;

	[System.NonSerialized]
	public static bool finalElevator = false;

	[System.NonSerialized]
	public static bool isEnd = false;

	[System.NonSerialized]
	public static bool inMenu = false;

	/// <summary>
	/// True while a SmoothMove coroutine runs. Update refuses to toggle the menu until SmoothMove
	/// clears it, which stops slides from overlapping.
	/// </summary>
	[System.NonSerialized]
	public static bool isMenuCameraMoving = false;

	[System.NonSerialized]
	public static bool settingsFPS = false;

	/// <summary>
	/// Set outside the shown code. Update consumes it and resets it after one toggle.
	/// </summary>
	[System.NonSerialized]
	public static bool menuPressed = false;

	[System.NonSerialized]
	public static bool cType = false;

	/// <summary>
	/// Save writes its key only when the flag is true, so a stored 1 is never overwritten with 0 by
	/// a later save.
	/// </summary>
	[System.NonSerialized]
	public static bool notFirstRun = false;

	/// <summary>
	/// Main assigns this by name. Check and Load use locals of the same name that hide this field.
	/// </summary>
	private UnityEngine.GameObject elevator03;

	/// <summary>
	/// Check colours this and ei02 on every call while all orbs are set. It reads both fields,
	/// which only Main assigns here, so Main must have run before that branch is reached.
	/// </summary>
	private UnityEngine.GameObject ei01;

	private UnityEngine.GameObject ei02;

	[System.NonSerialized]
	public static bool settingsFog = true;

	/// <summary>
	/// Grass detail level. 1 hides layers 8 and 9, 2 shows layer 8 only, and 3 shows both. Load
	/// applies the level.
	/// </summary>
	[System.NonSerialized]
	public static int settingsGrass = 2;

	/// <summary>
	/// Evaluates every puzzle rule against the current flags, starts any resulting animations, then
	/// persists everything through Save. It is safe to call repeatedly because each animation is
	/// guarded by its flag.
	/// </summary>
	public virtual void Check()
	{
		{
			// Needs the exact pattern 3, 4 and 6 on with 1, 2 and 5 off. Any extra button pressed
			// keeps the doors shut.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[3]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[4]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[6]) && (!Boo.Lang.Runtime.RuntimeServices.ToBool(Button[1]) && (!Boo.Lang.Runtime.RuntimeServices.ToBool(Button[2]) && (!Boo.Lang.Runtime.RuntimeServices.ToBool(Button[5]) && !doorsOpen)))))) 
			{
				doorsOpen = true;
				UnityEngine.GameObject audioSource = UnityEngine.GameObject.Find("DoorsAudioSource");
				audioSource.audio.Play();
				ScriptRotate script01 = (ScriptRotate)UnityEngine.GameObject.Find("Door01").GetComponent(typeof(ScriptRotate));
				// Each ScriptRotate coroutine gets a start and an end rotation plus a duration of
				// 5. Load snaps the doors to these same end rotations, (0,90,0) and (0,150,180).
				StartCoroutine(script01.SmoothRotate(new UnityEngine.Vector3(0, 180, 0), new UnityEngine.Vector3(0, 90, 0), 5));
				ScriptRotate script02 = (ScriptRotate)UnityEngine.GameObject.Find("Door02").GetComponent(typeof(ScriptRotate));
				StartCoroutine(script02.SmoothRotate(new UnityEngine.Vector3(0, 60, 180), new UnityEngine.Vector3(0, 150, 180), 5));
			}
		}
		{
			// Needs only spheres 2, 3 and 6. The other spheres do not matter for the pyramid.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[2]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[3]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[6]) && !peramidUp)))
			{
				UnityEngine.GameObject audioSource = UnityEngine.GameObject.Find("PeramidTop");
				audioSource.audio.Play();
				peramidUp = true;
				ScriptMove script01 = (ScriptMove)UnityEngine.GameObject.Find("PeramidTop").GetComponent(typeof(ScriptMove));
				// Moves the pyramid top by +8 in y over 8. Load restores a raised top by setting y
				// to 20 directly.
				StartCoroutine(script01.SmoothMove(new UnityEngine.Vector3(0, 8, 0), 8));
			}
		}
		// Looked up by name on every call. A missing object would make the audio and transform
		// uses below throw.
		UnityEngine.GameObject elevator03 = UnityEngine.GameObject.Find("Elevator03");
		// Powering needs all six spheres. Losing any one while powered takes the else branch and
		// reverses the move.
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[1]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[2]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[3]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[4]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[5]) && Boo.Lang.Runtime.RuntimeServices.ToBool(Sphere[6])))))) 
		{
			if (!peramidPowered)
			{
				peramidPowered = true;
				elevator03.audio.Play();
				UnityEngine.Vector3 pos0 = elevator03.transform.position;
				// Snaps to the upper end before moving so the animation always spans the same
				// range. Worked example: -6.2 plus the -5.9 offset gives -12.1.
				pos0.y = -6.2f;
				elevator03.transform.position = pos0;
				ScriptMove script01 = (ScriptMove)UnityEngine.GameObject.Find("Elevator03").GetComponent(typeof(ScriptMove));
				StartCoroutine(script01.SmoothMove(new UnityEngine.Vector3(0, -5.9f, 0), 6));
			}
		}
		else
		{
			// Reverse case: start at -12.1 and move +5.9, which ends at -6.2, the powered start
			// point.
			if (peramidPowered)
			{
				peramidPowered = false;
				elevator03.audio.Play();
				UnityEngine.Vector3 pos1 = elevator03.transform.position;
				pos1.y = -12.1f;
				elevator03.transform.position = pos1;
				ScriptMove script01 = (ScriptMove)UnityEngine.GameObject.Find("Elevator03").GetComponent(typeof(ScriptMove));
				StartCoroutine(script01.SmoothMove(new UnityEngine.Vector3(0, 5.9f, 0), 6));
			}
		}
		// Re-evaluated on every Check call while all orbs are set, so the indicator colours track
		// valveRotated each time.
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[1]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[2]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[3]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[4]) && (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[5]) && Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[6])))))) 
		{
			poweredElevator = true;
			// valveRotated picks which indicator is green. When it is true, ei01 is green and ei02
			// is red; when it is false, the colours swap.
			if (valveRotated)
			{
				activeElevator = true;
				ei01.transform.renderer.materials[0].SetColor("_Color", UnityEngine.Color.green);
				ei02.transform.renderer.materials[0].SetColor("_Color", UnityEngine.Color.red);
			}
			else
			{
				activeElevator = false;
				ei01.transform.renderer.materials[0].SetColor("_Color", UnityEngine.Color.red);
				ei02.transform.renderer.materials[0].SetColor("_Color", UnityEngine.Color.green);
			}
		}
		// SphereAngle[2] is boxed, so the runtime equality operator compares it with 270. The door
		// opens only after room door 1 is open and only once.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(SphereAngle[2], 270) && (roomDoor01open && !roomDoor02open)) 
		{
			roomDoor02open = true;
			UnityEngine.GameObject audioSource = UnityEngine.GameObject.Find("RoomDoor02");
			audioSource.audio.Play();
			ScriptMove script01 = (ScriptMove)UnityEngine.GameObject.Find("RoomDoor02").GetComponent(typeof(ScriptMove));
			// The offset (1.4,-4,0) matches the x+1.4 and y-4 that Load applies to restore an
			// opened second door.
			StartCoroutine(script01.SmoothMove(new UnityEngine.Vector3(1.4f, -4, 0), 4));
		}
		// Every Check ends in a full save, so each puzzle change is on disk straight away.
		Save();
	}

	/// <summary>
	/// Writes the whole puzzle state, the player pose, the elevator heights and the settings to
	/// PlayerPrefs, then flushes with PlayerPrefs.Save. Boolean flags become 1 or 0 integers that
	/// Load compares against 1.
	/// </summary>
	public virtual void Save()
	{
		UnityEngine.PlayerPrefs.SetFloat("PlayerX", playerObject.transform.position.x);
		// Stores y plus 1, so Load places the player one unit higher than when saved. Worked
		// example: y = 2.5 is stored as 3.5.
		UnityEngine.PlayerPrefs.SetFloat("PlayerY", playerObject.transform.position.y + 1);
		UnityEngine.PlayerPrefs.SetFloat("PlayerZ", playerObject.transform.position.z);
		UnityEngine.PlayerPrefs.SetFloat("PlayerAngle", playerObject.transform.eulerAngles.y);
		// Sphere slots are unboxed to int here. Load treats a stored 1 as set and any other value
		// as not set.
		UnityEngine.PlayerPrefs.SetInt("Sphere01", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Sphere[1]));
		UnityEngine.PlayerPrefs.SetInt("Sphere02", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Sphere[2]));
		UnityEngine.PlayerPrefs.SetInt("Sphere03", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Sphere[3]));
		UnityEngine.PlayerPrefs.SetInt("Sphere04", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Sphere[4]));
		UnityEngine.PlayerPrefs.SetInt("Sphere05", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Sphere[5]));
		UnityEngine.PlayerPrefs.SetInt("Sphere06", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Sphere[6]));
		UnityEngine.PlayerPrefs.SetInt("SphereAngle01", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(SphereAngle[1]));
		UnityEngine.PlayerPrefs.SetInt("SphereAngle02", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(SphereAngle[2]));
		UnityEngine.PlayerPrefs.SetInt("SphereAngle03", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(SphereAngle[3]));
		UnityEngine.PlayerPrefs.SetInt("SphereAngle04", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(SphereAngle[4]));
		UnityEngine.PlayerPrefs.SetInt("SphereAngle05", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(SphereAngle[5]));
		UnityEngine.PlayerPrefs.SetInt("SphereAngle06", Boo.Lang.Runtime.RuntimeServices.UnboxInt32(SphereAngle[6]));
		// Orbs, buttons and the named flags below are written as explicit 1 or 0 through ToBool,
		// so null or false slots store 0.
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[1])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Orb01", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Orb01", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[2])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Orb02", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Orb02", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[3])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Orb03", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Orb03", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[4])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Orb04", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Orb04", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[5])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Orb05", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Orb05", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Orb[6])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Orb06", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Orb06", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[1])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Button01", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Button01", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[2])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Button02", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Button02", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[3])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Button03", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Button03", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[4])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Button04", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Button04", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[5])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Button05", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Button05", 0);
		}
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Button[6])) 
		{
			UnityEngine.PlayerPrefs.SetInt("Button06", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Button06", 0);
		}
		if (doorsOpen) 
		{
			UnityEngine.PlayerPrefs.SetInt("doorsOpen", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("doorsOpen", 0);
		}
		if (valveRotated) 
		{
			UnityEngine.PlayerPrefs.SetInt("valveRotated", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("valveRotated", 0);
		}
		if (peramidUp) 
		{
			UnityEngine.PlayerPrefs.SetInt("peramidUp", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("peramidUp", 0);
		}
		if (peramidPowered) 
		{
			UnityEngine.PlayerPrefs.SetInt("peramidPowered", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("peramidPowered", 0);
		}
		if (poweredElevator) 
		{
			UnityEngine.PlayerPrefs.SetInt("poweredElevator", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("poweredElevator", 0);
		}
		if (activeElevator) 
		{
			UnityEngine.PlayerPrefs.SetInt("activeElevator", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("activeElevator", 0);
		}
		if (roomDoor01open) 
		{
			UnityEngine.PlayerPrefs.SetInt("roomDoor01open", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("roomDoor01open", 0);
		}
		if (roomDoor02open) 
		{
			UnityEngine.PlayerPrefs.SetInt("roomDoor02open", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("roomDoor02open", 0);
		}
		if (bridgeDown) 
		{
			UnityEngine.PlayerPrefs.SetInt("bridgeDown", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("bridgeDown", 0);
		}
		if (finalElevator) 
		{
			UnityEngine.PlayerPrefs.SetInt("finalElevator", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("finalElevator", 0);
		}
		if (cType) 
		{
			UnityEngine.PlayerPrefs.SetInt("cType", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("cType", 0);
		}
		// Unlike the other flags, there is no else branch writing 0.
		if (notFirstRun) 
		{
			UnityEngine.PlayerPrefs.SetInt("notFirstRun", 1);
		}
		// Raw heights are stored so that Load can put each lift back wherever it was, mid-travel
		// included.
		UnityEngine.GameObject elevator01 = UnityEngine.GameObject.Find("Elevator01");
		UnityEngine.GameObject elevator02 = UnityEngine.GameObject.Find("Elevator02");
		UnityEngine.GameObject elevator03 = UnityEngine.GameObject.Find("Elevator03");
		UnityEngine.PlayerPrefs.SetFloat("elevator01height", elevator01.transform.position.y);
		UnityEngine.PlayerPrefs.SetFloat("elevator02height", elevator02.transform.position.y);
		UnityEngine.PlayerPrefs.SetFloat("elevator03height", elevator03.transform.position.y);
		if (settingsFPS) 
		{
			UnityEngine.PlayerPrefs.SetInt("settingsFPS", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("settingsFPS", 0);
		}
		UnityEngine.PlayerPrefs.SetInt("settingsGrass", settingsGrass);
		// Flushes the values set above to storage.
		UnityEngine.PlayerPrefs.Save();
	}

	/// <summary>
	/// Rebuilds the scene from PlayerPrefs. Missing keys read as 0, so a fresh install falls
	/// through to defaults. Each restored flag also snaps its object to the end pose that Check's
	/// animation would reach, without the animation. Called from Start.
	/// </summary>
	public virtual void Load()
	{
		// A stored 0 cannot be told apart from a missing key, so an axis saved at exactly 0 keeps
		// its scene position.
		if (UnityEngine.PlayerPrefs.GetFloat("PlayerX") != 0) 
		{
			UnityEngine.Vector3 pos0 = playerObject.transform.position;
			pos0.x = UnityEngine.PlayerPrefs.GetFloat("PlayerX");
			playerObject.transform.position = pos0;
		}
		if (UnityEngine.PlayerPrefs.GetFloat("PlayerY") != 0) 
		{
			UnityEngine.Vector3 pos1 = playerObject.transform.position;
			pos1.y = UnityEngine.PlayerPrefs.GetFloat("PlayerY");
			playerObject.transform.position = pos1;
		}
		if (UnityEngine.PlayerPrefs.GetFloat("PlayerZ") != 0) 
		{
			UnityEngine.Vector3 pos2 = playerObject.transform.position;
			pos2.z = UnityEngine.PlayerPrefs.GetFloat("PlayerZ");
			playerObject.transform.position = pos2;
		}
		// Applied unconditionally. With no save, the angle reads 0 and the player faces yaw 0.
		playerObject.transform.rotation = UnityEngine.Quaternion.Euler(0, UnityEngine.PlayerPrefs.GetFloat("PlayerAngle"), 0);
		// Below y = -20, the fog gets the colour and distances set here.
		if (!(playerObject.transform.position.y >= -20)) 
		{
			UnityEngine.RenderSettings.fogColor = new UnityEngine.Color(0.85f, 0.5f, 0.136f, 1);
			UnityEngine.RenderSettings.fogStartDistance = 20;
			UnityEngine.RenderSettings.fogEndDistance = 100;
		}
		UnityEngine.GameObject sc01 = UnityEngine.GameObject.Find("SphereCollector001");
		// A stored 0 means "no value", so defaults are used: 270, 330, 210, 90, 90 and 30 for
		// collectors 1 to 6. A real angle of 0 is therefore restored as the default.
		if (UnityEngine.PlayerPrefs.GetInt("SphereAngle01") == 0) 
		{
			// The int is stored boxed in the array and then unboxed as a float for the Euler
			// rotation.
			SphereAngle[1] = 270;
			sc01.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[1]), 0);
		}
		else
		{
			SphereAngle[1] = UnityEngine.PlayerPrefs.GetInt("SphereAngle01");
			sc01.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[1]), 0);
		}
		UnityEngine.GameObject sc02 = UnityEngine.GameObject.Find("SphereCollector002");
		if (UnityEngine.PlayerPrefs.GetInt("SphereAngle02") == 0) 
		{
			SphereAngle[2] = 330;
			sc02.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[2]), 0);
		}
		else
		{
			SphereAngle[2] = UnityEngine.PlayerPrefs.GetInt("SphereAngle02");
			sc02.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[2]), 0);
		}
		UnityEngine.GameObject sc03 = UnityEngine.GameObject.Find("SphereCollector003");
		if (UnityEngine.PlayerPrefs.GetInt("SphereAngle03") == 0) 
		{
			SphereAngle[3] = 210;
			sc03.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[3]), 0);
		}
		else
		{
			SphereAngle[3] = UnityEngine.PlayerPrefs.GetInt("SphereAngle03");
			sc03.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[3]), 0);
		}
		UnityEngine.GameObject sc04 = UnityEngine.GameObject.Find("SphereCollector004");
		if (UnityEngine.PlayerPrefs.GetInt("SphereAngle04") == 0) 
		{
			SphereAngle[4] = 90;
			sc04.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[4]), 0);
		}
		else
		{
			SphereAngle[4] = UnityEngine.PlayerPrefs.GetInt("SphereAngle04");
			sc04.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[4]), 0);
		}
		UnityEngine.GameObject sc05 = UnityEngine.GameObject.Find("SphereCollector005");
		if (UnityEngine.PlayerPrefs.GetInt("SphereAngle05") == 0) 
		{
			SphereAngle[5] = 90;
			sc05.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[5]), 0);
		}
		else
		{
			SphereAngle[5] = UnityEngine.PlayerPrefs.GetInt("SphereAngle05");
			sc05.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[5]), 0);
		}
		UnityEngine.GameObject sc06 = UnityEngine.GameObject.Find("SphereCollector006");
		if (UnityEngine.PlayerPrefs.GetInt("SphereAngle06") == 0) 
		{
			SphereAngle[6] = 30;
			sc06.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[6]), 0);
		}
		else
		{
			SphereAngle[6] = UnityEngine.PlayerPrefs.GetInt("SphereAngle06");
			sc06.transform.rotation = UnityEngine.Quaternion.Euler(0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(SphereAngle[6]), 0);
		}
		UnityEngine.GameObject s01audio = UnityEngine.GameObject.Find("Sphere01Audio");
		UnityEngine.GameObject r01 = UnityEngine.GameObject.Find("ShineRay001");
		// Each restored sphere turns on every Renderer under its ShineRay object, sets its slot
		// and plays its audio. Unset spheres keep whatever their slot already held.
		if (UnityEngine.PlayerPrefs.GetInt("Sphere01") == 1) 
		{
			// GetComponentsInChildren includes the ray object itself, so its own renderer is
			// enabled too.
			UnityEngine.Component[] rayRenderers = r01.GetComponentsInChildren(typeof(UnityEngine.Renderer));
			for (int i = 0; i < rayRenderers.Length; i++) {
				((UnityEngine.Renderer) rayRenderers[i]).enabled = true;
			}
			Sphere[1] = true;
			s01audio.audio.Play();
		}
		UnityEngine.GameObject s02audio = UnityEngine.GameObject.Find("Sphere02Audio");
		UnityEngine.GameObject r02 = UnityEngine.GameObject.Find("ShineRay002");
		if (UnityEngine.PlayerPrefs.GetInt("Sphere02") == 1) 
		{
			UnityEngine.Component[] rayRenderers = r02.GetComponentsInChildren(typeof(UnityEngine.Renderer));
			for (int i = 0; i < rayRenderers.Length; i++) {
				((UnityEngine.Renderer) rayRenderers[i]).enabled = true;
			}
			Sphere[2] = true;
			s02audio.audio.Play();
		}
		UnityEngine.GameObject s03audio = UnityEngine.GameObject.Find("Sphere03Audio");
		UnityEngine.GameObject r03 = UnityEngine.GameObject.Find("ShineRay003");
		if (UnityEngine.PlayerPrefs.GetInt("Sphere03") == 1) 
		{
			UnityEngine.Component[] rayRenderers = r03.GetComponentsInChildren(typeof(UnityEngine.Renderer));
			for (int i = 0; i < rayRenderers.Length; i++) {
				((UnityEngine.Renderer) rayRenderers[i]).enabled = true;
			}
			Sphere[3] = true;
			s03audio.audio.Play();
		}
		UnityEngine.GameObject s04audio = UnityEngine.GameObject.Find("Sphere04Audio");
		UnityEngine.GameObject r04 = UnityEngine.GameObject.Find("ShineRay004");
		if (UnityEngine.PlayerPrefs.GetInt("Sphere04") == 1) 
		{
			UnityEngine.Component[] rayRenderers = r04.GetComponentsInChildren(typeof(UnityEngine.Renderer));
			for (int i = 0; i < rayRenderers.Length; i++) {
				((UnityEngine.Renderer) rayRenderers[i]).enabled = true;
			}
			Sphere[4] = true;
			s04audio.audio.Play();
		}
		UnityEngine.GameObject s05audio = UnityEngine.GameObject.Find("Sphere05Audio");
		UnityEngine.GameObject r05 = UnityEngine.GameObject.Find("ShineRay005");
		if (UnityEngine.PlayerPrefs.GetInt("Sphere05") == 1) 
		{
			UnityEngine.Component[] rayRenderers = r05.GetComponentsInChildren(typeof(UnityEngine.Renderer));
			for (int i = 0; i < rayRenderers.Length; i++) {
				((UnityEngine.Renderer) rayRenderers[i]).enabled = true;
			}
			Sphere[5] = true;
			s05audio.audio.Play();
		}
		UnityEngine.GameObject s06audio = UnityEngine.GameObject.Find("Sphere06Audio");
		UnityEngine.GameObject r06 = UnityEngine.GameObject.Find("ShineRay006");
		if (UnityEngine.PlayerPrefs.GetInt("Sphere06") == 1) 
		{
			UnityEngine.Component[] rayRenderers = r06.GetComponentsInChildren(typeof(UnityEngine.Renderer));
			for (int i = 0; i < rayRenderers.Length; i++) {
				((UnityEngine.Renderer) rayRenderers[i]).enabled = true;
			}
			Sphere[6] = true;
			s06audio.audio.Play();
		}
		if (UnityEngine.PlayerPrefs.GetInt("Button01") == 1) 
		{
			UnityEngine.GameObject button01 = UnityEngine.GameObject.Find("Button001");
			// Shifts the main texture by half its width in x to show the pressed look.
			button01.transform.renderer.materials[0].SetTextureOffset("_MainTex", new UnityEngine.Vector2(0.5f, 0));
			Button[1] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Button02") == 1) 
		{
			UnityEngine.GameObject button02 = UnityEngine.GameObject.Find("Button002");
			button02.transform.renderer.materials[0].SetTextureOffset("_MainTex", new UnityEngine.Vector2(0.5f, 0));
			Button[2] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Button03") == 1) 
		{
			UnityEngine.GameObject button03 = UnityEngine.GameObject.Find("Button003");
			button03.transform.renderer.materials[0].SetTextureOffset("_MainTex", new UnityEngine.Vector2(0.5f, 0));
			Button[3] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Button04") == 1) 
		{
			UnityEngine.GameObject button04 = UnityEngine.GameObject.Find("Button004");
			button04.transform.renderer.materials[0].SetTextureOffset("_MainTex", new UnityEngine.Vector2(0.5f, 0));
			Button[4] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Button05") == 1) 
		{
			UnityEngine.GameObject button05 = UnityEngine.GameObject.Find("Button005");
			button05.transform.renderer.materials[0].SetTextureOffset("_MainTex", new UnityEngine.Vector2(0.5f, 0));
			Button[5] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Button06") == 1) 
		{
			UnityEngine.GameObject button06 = UnityEngine.GameObject.Find("Button006");
			button06.transform.renderer.materials[0].SetTextureOffset("_MainTex", new UnityEngine.Vector2(0.5f, 0));
			Button[6] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Orb01") == 1) 
		{
			UnityEngine.GameObject orbValve1 = UnityEngine.GameObject.Find("OrbValve1");
			// Each orb valve snaps to its own fixed yaw; these differ per valve (180, 90, 120, 0,
			// 120, 270).
			orbValve1.transform.rotation = UnityEngine.Quaternion.Euler(0, 180, 0);
			UnityEngine.GameObject audio01 = UnityEngine.GameObject.Find("AudioSource12");
			audio01.audio.Play();
			Orb[1] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Orb02") == 1) 
		{
			UnityEngine.GameObject orbValve2 = UnityEngine.GameObject.Find("OrbValve2");
			orbValve2.transform.rotation = UnityEngine.Quaternion.Euler(0, 90, 0);
			UnityEngine.GameObject audio02 = UnityEngine.GameObject.Find("AudioSource22");
			audio02.audio.Play();
			Orb[2] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Orb03") == 1) 
		{
			UnityEngine.GameObject orbValve3 = UnityEngine.GameObject.Find("OrbValve3");
			orbValve3.transform.rotation = UnityEngine.Quaternion.Euler(0, 120, 0);
			UnityEngine.GameObject audio03 = UnityEngine.GameObject.Find("AudioSource32");
			audio03.audio.Play();
			Orb[3] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Orb04") == 1) 
		{
			UnityEngine.GameObject orbValve4 = UnityEngine.GameObject.Find("OrbValve4");
			orbValve4.transform.rotation = UnityEngine.Quaternion.Euler(0, 0, 0);
			UnityEngine.GameObject audio04 = UnityEngine.GameObject.Find("AudioSource42");
			audio04.audio.Play();
			Orb[4] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Orb05") == 1) 
		{
			UnityEngine.GameObject orbValve5 = UnityEngine.GameObject.Find("OrbValve5");
			orbValve5.transform.rotation = UnityEngine.Quaternion.Euler(0, 120, 0);
			UnityEngine.GameObject audio05 = UnityEngine.GameObject.Find("AudioSource52");
			audio05.audio.Play();
			Orb[5] = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Orb06") == 1) 
		{
			UnityEngine.GameObject orbValve6 = UnityEngine.GameObject.Find("OrbValve6");
			orbValve6.transform.rotation = UnityEngine.Quaternion.Euler(0, 270, 0);
			UnityEngine.GameObject audio06 = UnityEngine.GameObject.Find("AudioSource62");
			audio06.audio.Play();
			Orb[6] = true;
		}
		// The same end rotations that Check's door coroutines reach.
		if (UnityEngine.PlayerPrefs.GetInt("doorsOpen") == 1) 
		{
			UnityEngine.GameObject door01 = UnityEngine.GameObject.Find("Door01");
			door01.transform.rotation = UnityEngine.Quaternion.Euler(0, 90, 0);
			UnityEngine.GameObject door02 = UnityEngine.GameObject.Find("Door02");
			door02.transform.rotation = UnityEngine.Quaternion.Euler(0, 150, 180);
			doorsOpen = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("valveRotated") == 1) 
		{
			UnityEngine.GameObject standValve = UnityEngine.GameObject.Find("StandValve");
			// localRotation is used, so the -90 around z is relative to the valve's parent.
			standValve.transform.localRotation = UnityEngine.Quaternion.Euler(0, 0, -90);
			valveRotated = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("peramidUp") == 1) 
		{
			UnityEngine.GameObject peramidTop = UnityEngine.GameObject.Find("PeramidTop");
			UnityEngine.Vector3 pos0 = peramidTop.transform.position;
			pos0.y = 20;
			peramidTop.transform.position = pos0;
			peramidUp = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("peramidPowered") == 1) 
		{
			peramidPowered = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("poweredElevator") == 1) 
		{
			poweredElevator = true;
		}
		// The indicators are coloured only when the elevator was saved as powered. An unpowered
		// save leaves them as the scene has them.
		if (UnityEngine.PlayerPrefs.GetInt("activeElevator") == 1 && poweredElevator) 
		{
			activeElevator = true;
			UnityEngine.GameObject indicator01 = UnityEngine.GameObject.Find("Elevator01indicator");
			indicator01.transform.renderer.materials[0].SetColor("_Color", UnityEngine.Color.green);
			UnityEngine.GameObject indicator02 = UnityEngine.GameObject.Find("Elevator02indicator");
			indicator02.transform.renderer.materials[0].SetColor("_Color", UnityEngine.Color.red);
		}
		// A missing key reads as 0, so a powered save with no activeElevator key lands here.
		if (UnityEngine.PlayerPrefs.GetInt("activeElevator") == 0 && poweredElevator) 
		{
			activeElevator = false;
			UnityEngine.GameObject indicator01 = UnityEngine.GameObject.Find("Elevator01indicator");
			indicator01.transform.renderer.materials[0].SetColor("_Color", UnityEngine.Color.red);
			UnityEngine.GameObject indicator02 = UnityEngine.GameObject.Find("Elevator02indicator");
			indicator02.transform.renderer.materials[0].SetColor("_Color", UnityEngine.Color.green);
		}
		if (UnityEngine.PlayerPrefs.GetInt("roomDoor01open") == 1) 
		{
			UnityEngine.GameObject roomDoor01 = UnityEngine.GameObject.Find("RoomDoor01");
			{
				UnityEngine.Vector3 pos0 = roomDoor01.transform.position;
				// Relative offsets, y-4 and x+1.8, are applied to the scene position. They assume
				// the door starts at its closed scene position.
				pos0.y = roomDoor01.transform.position.y - 4;
				roomDoor01.transform.position = pos0;
			}
			{
				UnityEngine.Vector3 pos1 = roomDoor01.transform.position;
				pos1.x = roomDoor01.transform.position.x + 1.8f;
				roomDoor01.transform.position = pos1;
			}
			roomDoor01open = true;
		}
		if (UnityEngine.PlayerPrefs.GetInt("roomDoor02open") == 1) 
		{
			UnityEngine.GameObject roomDoor02 = UnityEngine.GameObject.Find("RoomDoor02");
			{
				UnityEngine.Vector3 pos2 = roomDoor02.transform.position;
				pos2.y = roomDoor02.transform.position.y - 4;
				roomDoor02.transform.position = pos2;
			}
			{
				UnityEngine.Vector3 pos3 = roomDoor02.transform.position;
				pos3.x = roomDoor02.transform.position.x + 1.4f;
				roomDoor02.transform.position = pos3;
			}
			roomDoor02open = true;
		}
		// Uses localRotation with a fixed Euler pose for the lowered bridge.
		if (UnityEngine.PlayerPrefs.GetInt("bridgeDown") == 1) 
		{
			UnityEngine.GameObject bridge01 = UnityEngine.GameObject.Find("Bridge01");
			bridge01.transform.localRotation = UnityEngine.Quaternion.Euler(245, 30, 180);
			bridgeDown = true;
		}
		UnityEngine.GameObject elevator03 = UnityEngine.GameObject.Find("Elevator03");
		// Picks the lower (-12.1) or upper (-6.2) Elevator03 position from finalElevator. The
		// stored elevator03height below then overrides it whenever that key exists.
		if (UnityEngine.PlayerPrefs.GetInt("finalElevator") == 1) 
		{
			UnityEngine.Vector3 pos0 = elevator03.transform.position;
			pos0.y = -12.1f;
			elevator03.transform.position = pos0;
			finalElevator = true;
		}
		else
		{
			UnityEngine.Vector3 pos1 = elevator03.transform.position;
			pos1.y = -6.2f;
			elevator03.transform.position = pos1;
			finalElevator = false;
		}
		UnityEngine.GameObject e01h = UnityEngine.GameObject.Find("Elevator01");
		UnityEngine.GameObject e02h = UnityEngine.GameObject.Find("Elevator02");
		UnityEngine.GameObject e03h = UnityEngine.GameObject.Find("Elevator03");
		{
			UnityEngine.Vector3 pos0 = e01h.transform.position;
			// The current y is the default, so a lift with no saved height stays where the scene
			// or the code above put it.
			pos0.y = UnityEngine.PlayerPrefs.GetFloat("elevator01height", pos0.y);
			e01h.transform.position = pos0;
		}
		{
			UnityEngine.Vector3 pos1 = e02h.transform.position;
			pos1.y = UnityEngine.PlayerPrefs.GetFloat("elevator02height", pos1.y);
			e02h.transform.position = pos1;
		}
		{
			UnityEngine.Vector3 pos2 = e03h.transform.position;
			pos2.y = UnityEngine.PlayerPrefs.GetFloat("elevator03height", pos2.y);
			e03h.transform.position = pos2;
		}
		// Reads with default 0, so a missing key is not below -20 and the fade is left alone.
		if (!(UnityEngine.PlayerPrefs.GetFloat("elevator03height") >= -20)) 
		{
			e03h.renderer.material.SetFloat("_FadeValue", 1);
		}
		UnityEngine.GameObject fpsText = UnityEngine.GameObject.Find("GUI_FPStext");
		UnityEngine.GameObject fpsRect = UnityEngine.GameObject.Find("FPSRect");
		// 0.98 puts the text near the top of the 0 to 1 viewport range used by GUI elements; y = 2
		// is outside it, so the text is out of view.
		if (UnityEngine.PlayerPrefs.GetInt("settingsFPS") == 1) 
		{
			settingsFPS = true;
			UnityEngine.Vector3 pos0 = fpsText.transform.position;
			pos0.y = 0.98f;
			fpsText.transform.position = pos0;
		}
		else
		{
			settingsFPS = false;
			UnityEngine.Vector3 pos1 = fpsText.transform.position;
			pos1.y = 2;
			fpsText.transform.position = pos1;
		}
		UnityEngine.GameObject grassRect = UnityEngine.GameObject.Find("grassRect");
		// Each level scans every active GameObject and toggles the renderers on layers 8 and 9.
		// Values other than 1, 2 or 3, including a missing key (0), skip all three blocks and
		// leave settingsGrass at its previous value, 2 initially.
		if (UnityEngine.PlayerPrefs.GetInt("settingsGrass") == 1) 
		{
			settingsGrass = 1;
			UnityEngine.GameObject[] allObjects = (UnityEngine.GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
			for (int i = 0; i < allObjects.Length; i++) 
			{
				if (allObjects[i].layer == 8 || allObjects[i].layer == 9) 
				{
					allObjects[i].renderer.enabled = false;
				}
			}
		}
		// Level 2 shows layer 8 and hides layer 9.
		if (UnityEngine.PlayerPrefs.GetInt("settingsGrass") == 2) 
		{
			settingsGrass = 2;
			UnityEngine.GameObject[] allObjects = (UnityEngine.GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
			for (int i = 0; i < allObjects.Length; i++) 
			{
				if (allObjects[i].layer == 8) 
				{
					allObjects[i].renderer.enabled = true;
				}
				if (allObjects[i].layer == 9) 
				{
					allObjects[i].renderer.enabled = false;
				}
			}
		}
		// Level 3 shows both grass layers.
		if (UnityEngine.PlayerPrefs.GetInt("settingsGrass") == 3) 
		{
			settingsGrass = 3;
			UnityEngine.GameObject[] allObjects = (UnityEngine.GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
			for (int i = 0; i < allObjects.Length; i++) 
			{
				if (allObjects[i].layer == 8 || allObjects[i].layer == 9) 
				{
					allObjects[i].renderer.enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Slides menuCameraGameObject from its current position by offset over the given seconds with
	/// an ease-in/ease-out curve, one step per frame. When done, it clears isMenuCameraMoving so
	/// Update can accept the next toggle.
	/// </summary>
	public virtual System.Collections.IEnumerator SmoothMove(string @object, UnityEngine.Vector3 offset, float seconds)
	{
		UnityEngine.Vector3 currentLocation = menuCameraGameObject.transform.position;
		float t = 0;
		while (t <= 1.0f)
		{
			// Progress is frame-rate independent. Worked example: with seconds = 1 at 60 fps, t
			// grows by about 0.0167 per frame, so the loop takes about 60 frames.
			t += UnityEngine.Time.deltaTime / seconds;
			// The loop exits only after t passes 1, and SmoothStep clamps t to 1, so the last
			// frame lands exactly on start plus offset.
			menuCameraGameObject.transform.position = UnityEngine.Vector3.Lerp(currentLocation, currentLocation + offset, UnityEngine.Mathf.SmoothStep(0, 1.0f, t));
			yield return null;
		}
		isMenuCameraMoving = false;
	}

	/// <summary>
	/// Restores the saved state as the component starts.
	/// </summary>
	public virtual void Start()
	{
		Load();
	}

	/// <summary>
	/// Toggles the menu once per press, but only after all touches have ended and no slide is
	/// running.
	/// </summary>
	public virtual void Update()
	{
		// Waiting for touchCount to reach 0 makes a held finger produce a single toggle.
		if (menuPressed && UnityEngine.Input.touchCount == 0 && !isMenuCameraMoving)
		{
			menuPressed = false;
			inMenu = !inMenu;
			menuCamera.enabled = inMenu;
			playerCamera.enabled = !inMenu;
			SimpleNav.freezePlayer = inMenu;
			isMenuCameraMoving = true;
			// Entering moves the camera +2 in z and leaving moves it -2, so an enter and leave
			// pair returns it to its start.
			StartCoroutine(SmoothMove("menuCamera", new UnityEngine.Vector3(0, 0, inMenu ? 2 : -2), 1));
		}
	}

	/// <summary>
	/// Caches Elevator03 and the two indicator objects by name into the fields that Check's orb
	/// branch reads.
	/// </summary>
	public virtual void Main()
	{
		elevator03 = UnityEngine.GameObject.Find("Elevator03");
		ei01 = UnityEngine.GameObject.Find("Elevator01indicator");
		ei02 = UnityEngine.GameObject.Find("Elevator02indicator");
	}
}
