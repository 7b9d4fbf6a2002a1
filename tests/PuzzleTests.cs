/*
 * each test opens a new run with Start, whose prefs lines set the puzzle state it needs, then taps
 * objects through Play and reads the game's static Control fields or scene objects. Start puts
 * every static field back to its first value, so a test may start over midway to try a second case
 * on a fresh state. Wait lets the frames of an animation pass before positions, rotations or
 * sounds are checked.
 */
using UnityEngine;
using Xunit;
using static Play;

// the puzzles, each played by tapping its objects
public class PuzzleTests
{
	/// <summary>
	/// prefs lines that set all six orbs and poweredElevator to 1, for tests that need the
	/// elevators powered without tapping the orbs first.
	/// </summary>
	static readonly string[] power = { "Orb01 int 1", "Orb02 int 1", "Orb03 int 1", "Orb04 int 1", "Orb05 int 1", "Orb06 int 1", "poweredElevator int 1" };

	[Fact]
	public void ATapOnAnInteractiveObjectTouchesItAndTheCrosshairShowsIt()
	{
		Start();
		Tap("Orb003");
		Assert.True(Is(Control.Orb[3]));
		// the crosshair's texture offset in y moves to 0.5 once an object is touched.
		Assert.Equal(0.5f, Look("Crosshair").GetTextureOffset("_MainTex").y);
	}

	[Fact]
	public void ObjectsFartherThanThreeUnitsAreNotTouched()
	{
		Start();
		// holding the upper half for 50 frames steps the player one unit back, as the walk tests
		// show, which puts Orb003 out of reach.
		Example.Hold(100, 500, 49);
		Tap("Orb003");
		Assert.False(Is(Control.Orb[3]));
	}

	[Fact]
	public void ButtonsThreeFourAndSixAloneOpenTheDoors()
	{
		Start();
		// Button001 is pressed here, which moves its offset in x to 0.5, but with four buttons
		// down the doors stay shut.
		Tap("Button001", "Button003", "Button004", "Button006");
		Assert.Equal(0.5f, Look("Button001").GetTextureOffset("_MainTex").x);
		Assert.False(Control.doorsOpen);
		// a second tap toggles Button001 back to offset 0, which leaves exactly three, four and
		// six pressed, and that opens the doors.
		Tap("Button001");
		Assert.Equal(0, Look("Button001").GetTextureOffset("_MainTex").x);
		Assert.True(Control.doorsOpen && Sounds("DoorsAudioSource"));
		Wait(255);
		Turned(Quaternion.Euler(0, 90, 0), Find("Door01").transform.rotation);
		Turned(Quaternion.Euler(0, 150, 180), Find("Door02").transform.rotation);
	}

	[Fact]
	public void SpheresTwoThreeAndSixShineAndRaiseThePyramidTop()
	{
		Start();
		Tap("SphereCollector002", "SphereCollector003", "SphereCollector006");
		Wait(105);
		// one tap turns SphereCollector002 to 30 degrees, and its transform follows the stored
		// angle.
		Assert.Equal(30, Control.SphereAngle[2]);
		Near(30, Find("SphereCollector002").transform.eulerAngles.y);
		foreach (int i in new[] { 2, 3, 6 })
			Assert.True(Is(Control.Sphere[i]) && Shown("ShineRay00" + i) && Sounds("Sphere0" + i + "Audio"));
		Assert.True(Control.peramidUp && Sounds("PeramidTop"));
		Wait(405);
		Near(20, At("PeramidTop").y);
	}

	[Fact]
	public void ATopSphereShinesOnlyOnceThePyramidIsUp()
	{
		Start();
		Tap("SphereCollector001");
		Wait(105);
		// the tap does turn sphere one, to 330, but without peramidUp it neither shines nor
		// counts.
		Assert.Equal(330, Control.SphereAngle[1]);
		Assert.False(Shown("ShineRay001") || Is(Control.Sphere[1]));
		// a new run starts from fresh static state, now with the pyramid already up.
		Start("peramidUp int 1");
		Tap("SphereCollector001");
		Wait(105);
		Assert.True(Shown("ShineRay001") && Is(Control.Sphere[1]));
	}

	[Fact]
	public void AllSixSpheresPowerElevator03AndTurningOneAwayTakesItBack()
	{
		Start("peramidUp int 1");
		Tap("SphereCollector001", "SphereCollector002", "SphereCollector003", "SphereCollector004", "SphereCollector005", "SphereCollector006");
		Wait(105);
		Assert.True(Control.peramidPowered && Sounds("Elevator03"));
		Wait(300);
		Near(-12.1f, At("Elevator03").y);
		// Button001 does not move the powered elevator.
		Tap("Button001");
		Near(-12.1f, At("Elevator03").y);
		Tap("SphereCollector001");
		// turning a sphere away stops its shine and sound at once, but peramidPowered stays set
		// until the frames after it have passed.
		Assert.False(Shown("ShineRay001") || Sounds("Sphere01Audio") || Is(Control.Sphere[1]));
		Wait(105);
		Assert.False(Control.peramidPowered);
		Wait(300);
		Near(-6.2f, At("Elevator03").y);
	}

	[Fact]
	public void TappingAllSixOrbsTurnsTheirValvesAndPowersTheElevators()
	{
		Start();
		Tap("Orb001", "Orb002", "Orb003", "Orb004", "Orb005", "Orb006");
		// the first sound plays on the taps, and AudioSource12 only starts after about 250 frames.
		Assert.True(Sounds("AudioSource11"));
		Assert.False(Sounds("AudioSource12"));
		Wait(250);
		Assert.True(Sounds("AudioSource12"));
		// angles[0] is only padding, so OrbValve i reads angles[i] for i from 1 to 6.
		int[] angles = { 0, 180, 90, 120, 0, 120, 270 };
		for (int i = 1; i <= 6; i++)
			Turned(Quaternion.Euler(0, angles[i], 0), Find("OrbValve" + i).transform.rotation);
		Assert.True(Control.poweredElevator);
		Assert.Equal(Color.red, Look("Elevator01indicator").GetColor("_Color"));
		Assert.Equal(Color.green, Look("Elevator02indicator").GetColor("_Color"));
	}

	[Fact]
	public void ASecondTapOnAnOrbTurnsNothing()
	{
		Start();
		Tap("Orb001");
		Wait(155);
		Tap("Orb001");
		Wait(155);
		// the valve stays at the 180 degrees of the first tap.
		Turned(Quaternion.Euler(0, 180, 0), Find("OrbValve1").transform.rotation);
	}

	[Fact]
	public void TheStandTurnsItsValve()
	{
		Start();
		Tap("Stand001");
		Assert.True(Control.valveRotated && Sounds("StandValve"));
		Wait(55);
		Turned(Quaternion.Euler(0, 0, -90), Find("StandValve").transform.localRotation);
		// without power the valve still turns, but the active elevator does not switch.
		Assert.False(Control.activeElevator);
	}

	[Fact]
	public void WithPowerTheValveSwitchesTheActiveElevatorAndItsIndicators()
	{
		Start(power);
		Tap("Stand001");
		Assert.True(Control.activeElevator);
		Assert.Equal(Color.green, Look("Elevator01indicator").GetColor("_Color"));
		Assert.Equal(Color.red, Look("Elevator02indicator").GetColor("_Color"));
		Wait(55);
		Tap("Stand001");
		// the second tap clears both flags and turns the indicators back.
		Assert.False(Control.activeElevator || Control.valveRotated);
		Assert.Equal(Color.red, Look("Elevator01indicator").GetColor("_Color"));
		Wait(55);
		Turned(Quaternion.Euler(0, 0, 30), Find("StandValve").transform.localRotation);
	}

	[Fact]
	public void TheRoomButtonOpensRoomDoor01ThenSphereTwoAt270OpensRoomDoor02()
	{
		Start();
		Tap("ButtonRoom001");
		Assert.True(Sounds("ButtonRoom001"));
		Wait(305);
		Near(new Vector3(-6.2f, -3, 14), At("RoomDoor01"));
		Assert.True(Control.roomDoor01open);
		Tap("ButtonRoom001");
		Wait(305);
		// a second tap leaves RoomDoor01 where the first one put it.
		Near(new Vector3(-6.2f, -3, 14), At("RoomDoor01"));
		Assert.False(Control.roomDoor02open);
		// with sphere two stored at 270, the same button also opens RoomDoor02.
		Start("SphereAngle02 int 270");
		Tap("ButtonRoom001");
		Wait(305);
		Assert.True(Control.roomDoor02open && Sounds("RoomDoor02"));
		Wait(205);
		Near(new Vector3(-6.6f, -3, 16), At("RoomDoor02"));
	}

	[Fact]
	public void TheBridgeButtonTurnsTheBridgeDownThenUp()
	{
		Start();
		Tap("ButtonBridge001");
		Assert.True(Control.bridgeDown && Sounds("Bridge01"));
		Wait(305);
		Turned(Quaternion.Euler(245, 30, 180), Find("Bridge01").transform.localRotation);
		Tap("ButtonBridge001");
		Assert.False(Control.bridgeDown);
		Wait(305);
		Turned(Quaternion.Euler(282.4f, 30, 180), Find("Bridge01").transform.localRotation);
	}

	[Fact]
	public void TheElevatorButtonCallsTheActiveElevatorDown()
	{
		// the height pref places Elevator01 at 5, above the ground, so the button has something to
		// call down.
		Start("poweredElevator int 1", "activeElevator int 1", "elevator01height float 5");
		Tap("ElevatorButton001");
		Assert.True(Sounds("Elevator01"));
		Wait(205);
		Near(0, At("Elevator01").y);
	}

	[Fact]
	public void TheElevatorButtonLeavesAnElevatorThatIsLowOrInactive()
	{
		Start("poweredElevator int 1", "activeElevator int 1", "elevator01height float 2");
		Tap("ElevatorButton001");
		Wait(205);
		Near(2, At("Elevator01").y);
		Assert.False(Sounds("Elevator01"));
		// a fresh run without poweredElevator or activeElevator leaves the elevator at 5.
		Start("elevator01height float 5");
		Tap("ElevatorButton001");
		Wait(205);
		Near(5, At("Elevator01").y);
	}
}
