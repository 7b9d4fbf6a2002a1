/*
 * each test drives the player with touches, either Walk from Play or Example.Hold and Drag at
 * other screen points, over a set number of frames. It then checks the player's place and view,
 * the fog, sound and grass around him, or the elevators and the end of the episode. Positions are
 * compared with a tolerance of 0.01, and StandsStillAt lets a ride settle for 200 frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

// walking and looking, and what the player meets along the walk line
public class WalkTests
{
	[Fact]
	public void HoldingTheLeftQuarterWalksAndDraggingTurnsAndPitchesWithinLimits()
	{
		Start();
		Walk(49);
		// 50 frames of walking move the player one unit ahead from his start.
		Near(new Vector3(0, 1, 1), At("_Player"));
		Example.Drag(600, 100, 700, 100, 10);
		Assert.InRange(Find("_Player").transform.eulerAngles.y, 10, 30);
		Example.Drag(600, 100, 600, 600, 10);
		// eulerAngles gives a pitch of minus 60 as 300.
		Near(300, Find("mainCamera").transform.eulerAngles.x);
		Example.Drag(600, 600, 600, 100, 10);
		// two upward drags end at 60, so the pitch is held within its limits.
		Example.Drag(600, 600, 600, 100, 10);
		Near(60, Find("mainCamera").transform.eulerAngles.x);
	}

	[Fact]
	public void TheUpperHalfWalksBackAndTheCTypeSchemeWalksFromAnyTouch()
	{
		Start();
		Example.Hold(100, 500, 49);
		Near(-1, At("_Player").z);
		Example.Hold(700, 100, 49);
		// a hold on the right side does not walk, so z stays at minus 1.
		Near(-1, At("_Player").z);
		Control.cType = true;
		// with cType the same right-side hold walks the player one unit ahead, back to 0.
		Example.Hold(700, 100, 49);
		Near(0, At("_Player").z);
	}

	[Fact]
	public void FogZonesTurnTheFogOrangeThenBlueAsThePlayerWalksIn()
	{
		Start();
		StringWriter printed = new StringWriter();
		// the fog zones print their names, and the output is caught here to check their order.
		Console.SetOut(printed);
		Walk(205);
		Assert.Equal(new Color(0.85f, 0.5f, 0.136f, 1), RenderSettings.fogColor);
		Assert.Equal(20, RenderSettings.fogStartDistance);
		Assert.Equal(100, RenderSettings.fogEndDistance);
		Walk(200);
		Assert.Equal(new Color(0.695f, 0.843f, 1, 1), RenderSettings.fogColor);
		Assert.Equal(60, RenderSettings.fogStartDistance);
		Assert.Equal(400, RenderSettings.fogEndDistance);
		// stripping the carriage returns keeps the check the same whatever line ending the
		// platform uses.
		Assert.Equal("orange\nblue\n", printed.ToString().Replace("\r", ""));
	}

	[Fact]
	public void EnteringTheSoundZonePlaysBothSources()
	{
		Start();
		// after 300 frames the player is still outside the zone, and 100 frames more take him
		// inside it.
		Walk(299);
		Assert.False(Sounds("AudioTest1") || Sounds("AudioTest2"));
		Walk(99);
		Assert.True(Sounds("AudioTest1") && Sounds("AudioTest2"));
	}

	[Fact]
	public void WithPowerThePlayerRidesTheActiveSensorsElevatorThenTheFadingOneAndWalksOffEach()
	{
		Start("poweredElevator int 1");
		Walk(1005);
		// the player rides as a child of Elevator02 while it carries him.
		Assert.Same(Find("Elevator02").transform, Find("_Player").transform.parent);
		Assert.True(Sounds("Elevator02"));
		// the player ends at 6 while Elevator02 stops at 5.
		StandsStillAt(6);
		Near(5, At("Elevator02").y);
		Assert.Null(Find("_Player").transform.parent);
		Near(0, At("Elevator01").y);
		Walk(144);
		StandsStillAt(1);
		Walk(54);
		Assert.Same(Find("Elevator03").transform, Find("_Player").transform.parent);
		// Elevator03's _FadeValue is between 0.5 and 1 as the ride starts and falls to about 0 at
		// the bottom.
		Assert.InRange(Look("Elevator03").GetFloat("_FadeValue"), 0.5f, 1);
		StandsStillAt(-4.9f);
		Near(-12.1f, At("Elevator03").y);
		Assert.InRange(Look("Elevator03").GetFloat("_FadeValue"), -0.05f, 0);
		Walk(143);
		Assert.Null(Find("_Player").transform.parent);
		StandsStillAt(-4.9f);
		Walk(54);
		Assert.True(Control.isEnd);
	}

	// the finger lifted, in the next 200 frames the player keeps his place on the ground (an elevator may carry
	// him up or down) and ends standing at that height
	static void StandsStillAt(float height)
	{
		Vector3 lifted = At("_Player");
		Wait(200);
		Vector3 now = At("_Player");
		// only x and z are compared, within 0.1, because the ride may change y, and y is checked
		// on its own.
		Assert.InRange(Vector3.Distance(new Vector3(lifted.x, 0, lifted.z), new Vector3(now.x, 0, now.z)), 0, 0.1f);
		Near(height, now.y);
	}

	[Fact]
	public void GrassNearThePlayerIsScaledByDistanceAndShownWhileInTheLodSphere()
	{
		Start();
		Near(1, Find("Grass01").transform.localScale.x);
		// the expected scale is (5 − √17.25)/2.5, about 0.34.
		Near((5 - MathF.Sqrt(17.25f)) / 2.5f, Find("Grass02").transform.localScale.x);
		Near(0, Find("Grass03").transform.localScale.x);
		Assert.True(Shown("Grass01") && Shown("Grass02"));
		Assert.False(Shown("Grass03") || Shown("Grass04"));
		Walk(399);
		Assert.False(Shown("Grass01"));
		Assert.True(Shown("Grass03"));
		// after the walk, Grass03 scales to (5 − √17)/2.5, about 0.35.
		Near((5 - MathF.Sqrt(17)) / 2.5f, Find("Grass03").transform.localScale.x);
	}

	[Fact]
	public void TheGrassSettingHidesAllGrassOrLetsLayerNineShowToo()
	{
		Start("settingsGrass int 1");
		Assert.False(Shown("Grass01") || Shown("Grass02"));
		// setting 3 shows Grass04, which is hidden at the default setting.
		Start("settingsGrass int 3");
		Assert.True(Shown("Grass04"));
		Walk(399);
		Assert.False(Shown("Grass04"));
	}

	[Fact]
	public void TheAmbientVolumesFollowThePlayersHeight()
	{
		Start();
		Near(0.1f, Find("Ambient1").audio.volume);
		Near(0.9f, Find("Ambient2").audio.volume);
		Near(0.45f, Find("Ambient3").audio.volume);
		// this fresh run differs from the one above only by the player's stored height of minus 5.
		Start("PlayerY float -5");
		Near(0, Find("Ambient1").audio.volume);
		Near(0.5f, Find("Ambient2").audio.volume);
		Near(0.75f, Find("Ambient3").audio.volume);
	}

	[Fact]
	public void ThePortalEndsTheEpisode()
	{
		Start();
		Walk(1405);
		Assert.True(Control.isEnd);
		Assert.True(CameraOf("endCamera").enabled);
		Assert.False(CameraOf("mainCamera").enabled);
		Assert.False(((SimpleNav)Find("_Player").GetComponent(typeof(SimpleNav))).enabled);
		Assert.True(Shown("EndText"));
		Wait(255);
		// after 255 frames EndObject's colour has reached opaque black.
		Assert.Equal(new Color(0, 0, 0, 1), Look("EndObject").GetColor("_Color"));
	}
}
