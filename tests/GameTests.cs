/*
 * Runs the whole game through the Example host and checks the state that results: which objects
 * exist, where they stand, which renderers and sounds are on, Control's static fields and the
 * lines in the prefs file. Each test begins with Start. The forms of Start that take text lines
 * pass prefs entries in the PlayerPrefs file format of name, type and value. Control's flags and
 * Application.quit are static, so a test sets what it relies on rather than trusting what an
 * earlier test left behind.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Play;

// starting, saving and resuming, the HUD, the menu, quitting, billboards and camera moves
public class GameTests
{
	/// <summary>
	/// Loader is gone because a level load clears every object. A LODSphere scale of 10 gives a
	/// sphere collider radius of 10 / 2 = 5, matching LODradius.
	/// </summary>
	[Fact]
	public void NewGameLoadsEpisode01AndStartsEveryScript()
	{
		Start();
		Assert.Null(Find("Loader"));
		Control control = (Control)Find("__Manager").GetComponent(typeof(Control));
		Assert.NotNull(typeof(Control).GetField("ei01", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control));
		Assert.Equal(270, Control.SphereAngle[1]);
		Near(new Vector3(10, 10, 10), Find("LODSphere").transform.localScale);
	}

	/// <summary>
	/// The angles are BuildEpisode01's sphereAngle table, and (0, 1, 0) is where the gravity step
	/// leaves the player standing on the ground.
	/// </summary>
	[Fact]
	public void EmptyPrefsStartEverythingAtItsFirstState()
	{
		Start();
		int[] angles = { 0, 270, 330, 210, 90, 90, 30 };
		for (int i = 1; i <= 6; i++)
		{
			Assert.Equal(angles[i], Control.SphereAngle[i]);
			Near(angles[i], Find("SphereCollector00" + i).transform.eulerAngles.y);
			Assert.False(Shown("ShineRay00" + i));
		}
		Near(new Vector3(0, 1, 0), At("_Player"));
		Near(-6.2f, At("Elevator03").y);
		Near(2, At("GUI_FPStext").y);
		Assert.False(Control.doorsOpen || Control.peramidUp || Control.poweredElevator || Control.bridgeDown);
	}

	[Fact]
	public void APuzzleStepSavesTheGameInThePrefsFile()
	{
		// Each expected line has the form PlayerPrefs.Save writes: name, then int or float, then
		// the invariant-culture value.
		string file = Start();
		Tap("Button002");
		string[] saved = File.ReadAllLines(file);
		Assert.Contains("Button02 int 1", saved);
		Assert.Contains("SphereAngle01 int 270", saved);
		Assert.Contains("PlayerY float 2", saved);
		Assert.Contains("settingsGrass int 2", saved);
	}

	[Fact]
	public void ASecondRunOnTheSamePrefsFileResumesTheGame()
	{
		string file = Start();
		Walk(49);
		// A 100-pixel drag to the right over ten moves turns the player; the angle is read back
		// after the resume.
		Example.Drag(600, 100, 700, 100, 10);
		float angle = Find("_Player").transform.eulerAngles.y;
		Tap("Button003", "SphereCollector002", "Orb001", "Stand001");
		// 160 frames is 3.2 s at the stub's 0.02 s step, given before the game is resumed from the
		// same file.
		Wait(160);
		Resume(file);
		Near(new Vector3(0, 1, 1), At("_Player"));
		Near(angle, Find("_Player").transform.eulerAngles.y);
		Assert.True(Is(Control.Button[3]));
		Assert.Equal(0.5f, Look("Button003").GetTextureOffset("_MainTex").x);
		Assert.Equal(30, Control.SphereAngle[2]);
		Near(30, Find("SphereCollector002").transform.eulerAngles.y);
		Assert.True(Shown("ShineRay002") && Sounds("Sphere02Audio"));
		Assert.True(Is(Control.Orb[1]) && Sounds("AudioSource12"));
		Turned(Quaternion.Euler(0, 180, 0), Find("OrbValve1").transform.rotation);
		Assert.True(Control.valveRotated);
		Turned(Quaternion.Euler(0, 0, -90), Find("StandValve").transform.localRotation);
	}

	[Fact]
	public void LoadRestoresEachKindOfSavedState()
	{
		// Each kind of saved state is seeded once, and the assertions check that it is put back on
		// its objects.
		Start("doorsOpen int 1", "peramidUp int 1", "roomDoor01open int 1", "roomDoor02open int 1", "bridgeDown int 1",
			"finalElevator int 1", "poweredElevator int 1", "activeElevator int 1", "elevator01height float 5",
			"elevator03height float -30", "settingsFPS int 1", "PlayerY float -25");
		Assert.True(Control.doorsOpen && Control.peramidUp && Control.bridgeDown && Control.finalElevator && Control.settingsFPS);
		Turned(Quaternion.Euler(0, 90, 0), Find("Door01").transform.rotation);
		Turned(Quaternion.Euler(0, 150, 180), Find("Door02").transform.rotation);
		Near(20, At("PeramidTop").y);
		Assert.True(Control.activeElevator);
		Assert.Equal(Color.green, Look("Elevator01indicator").GetColor("_Color"));
		Assert.Equal(Color.red, Look("Elevator02indicator").GetColor("_Color"));
		Near(new Vector3(-6.2f, -3, 14), At("RoomDoor01"));
		Near(new Vector3(-6.6f, -3, 16), At("RoomDoor02"));
		Turned(Quaternion.Euler(245, 30, 180), Find("Bridge01").transform.localRotation);
		Near(5, At("Elevator01").y);
		Near(-30, At("Elevator03").y);
		Assert.Equal(1, Look("Elevator03").GetFloat("_FadeValue"));
		Near(0.98f, At("GUI_FPStext").y);
		Near(-25, At("_Player").y);
		Assert.Equal(100, RenderSettings.fogEndDistance);
	}

	[Fact]
	public void TheHudShowsTheFrameRateAndThePlayersPlace()
	{
		Start();
		Wait(25);
		// 50.00 is 1 / 0.02, the stub's fixed deltaTime.
		Assert.Equal("50.00", ((GUIText)Find("GUI_FPStext").GetComponent(typeof(GUIText))).text);
		Walk(49);
		Assert.Equal("x: 0  y: 1  z: 1  Rot: 0", ((GUIText)Find("PlayerInfo").GetComponent(typeof(GUIText))).text);
	}

	[Fact]
	public void TheMenuButtonOpensTheMenuAndFreezesThePlayerUntilItIsPressedAgain()
	{
		Start();
		Rect button = ((GUITexture)Find("MenuButton").GetComponent(typeof(GUITexture))).pixelInset;
		// The button's right and top edges sit 8.97 pixels in from the edges of the 960 by 640
		// screen.
		Near(951.03f, button.x + button.width);
		Near(631.03f, button.y + button.height);
		Example.Tap(button.x + button.width / 2, button.y + button.height / 2);
		Wait(1);
		Assert.True(Control.inMenu && CameraOf("menuCamera").enabled && Control.isMenuCameraMoving);
		Assert.False(CameraOf("mainCamera").enabled);
		Wait(55);
		Near(new Vector3(0, 10, -8), At("menuCamera"));
		// While the menu is open, the same walk leaves z at 0; after the menu closes, it reaches
		// 1.
		Walk(49);
		Near(0, At("_Player").z);
		Example.Tap(button.x + button.width / 2, button.y + button.height / 2);
		Wait(56);
		Assert.False(Control.inMenu || CameraOf("menuCamera").enabled);
		Near(new Vector3(0, 10, -10), At("menuCamera"));
		Walk(49);
		Near(1, At("_Player").z);
	}

	[Fact]
	public void EscapeHomeOrMenuQuitsOnAndroidOnly()
	{
		Start();
		// quit is static and no level load resets it, so it is cleared before the check.
		Application.quit = false;
		Application.platform = RuntimePlatform.IPhonePlayer;
		Example.Key(KeyCode.Escape);
		Assert.False(Application.quit);
		Application.platform = RuntimePlatform.Android;
		Example.Key(KeyCode.Home);
		Assert.True(Application.quit);
	}

	[Fact]
	public void ABillboardTurnsToFaceTheCamera()
	{
		Start();
		Walk(99);
		Near(225, Find("Billboard").transform.eulerAngles.y);
	}

	[Fact]
	public void CamerasGlideAndDriftAndAFadingMoveFades()
	{
		Start();
		Wait(80);
		Near(At("MoveCameraEnd"), At("MoveCamera"));
		Near(new Vector3(10, 5, 0.81f), At("MovieCamera"));
		ScriptMoveTextureFade fade = (ScriptMoveTextureFade)Find("Elevator03").GetComponent(typeof(ScriptMoveTextureFade));
		// The fading move is started by hand with an offset of 2 up. After 25 frames the fade is
		// about halfway, and after 30 more Elevator03 has risen from -6.2 to -4.2.
		fade.StartCoroutine(fade.SmoothMove(new Vector3(0, 2, 0), 1));
		Wait(25);
		Assert.InRange(Look("Elevator03").GetFloat("_FadeValue"), 0.4f, 0.6f);
		Wait(30);
		Near(-4.2f, At("Elevator03").y);
	}
}
