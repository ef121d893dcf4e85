/*
 * Drives the level checkers through Host and checks what completion saves to PlayerPrefs, the
 * message it draws and when Menu is asked to load. CompletionTests runs one theory over nine
 * checker types, each completed by a message. LandingStripTests builds a finale with an inactive
 * airplane, a grader, a target location and four cameras, of which only the normal one starts
 * enabled, and then follows the plane cameras' timing.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CompletionTests {
	// The message is the strings file's text for a key it holds, and the key itself for one it lacks.
	[Theory]
	[InlineData(typeof(CompletionChecker_Excavator_1), "Nice job! Pond complete!", "LEVEL", 20)]
	[InlineData(typeof(CompletionChecker_Excavator_2), "Well done! Road is cleared!", "LEVEL", 8)]
	[InlineData(typeof(CompletionChecker_Excavator_3), "Nice job! Pond complete!", "LEVEL", 8)]
	[InlineData(typeof(CompletionChecker_FrontLoader_3), "Well done! Road is cleared!", "LEVEL", 8)]
	[InlineData(typeof(CompletionChecker_Grader_2), "Well done! Road is cleared!", "GRADER_2", 8)]
	[InlineData(typeof(CompletionChecker_Grader_3), "Well done! Road is cleared!", "LEVEL", 8)]
	[InlineData(typeof(CompletionChecker_SteamRoller_1), "Well done! Road is cleared!", "LEVEL", 8)]
	[InlineData(typeof(CompletionChecker_SteamRoller_2), "Well done! Road is cleared!", "LEVEL", 8)]
	[InlineData(typeof(CompletionChecker_SteamRoller_3), "Well done! Road is cleared!", "LEVEL", 8)]
	public void CompletionSavesShowsTheMessageAndLoadsMenuAfterTheWait(Type checkerType, string message, string saved, float wait) {
		Host.Reset();
		var checker = Play.Part(checkerType, "Checker");
		// The saved column expects GRADER_2 for the Grader_2 checker, even though this field is
		// set to LEVEL.
		checker.PlayerPrefsString = "LEVEL";
		Host.Step();
		Assert.Equal(message, checker.TextString);
		// Before completion the checker draws nothing.
		Assert.Empty(GUI.drawn);

		checker.gameObject.SendMessage("Completion");
		Assert.Equal(1, PlayerPrefs.GetInt(saved));
		Host.Step();
		// On the 1920x1080 screen set by Reset, the expected box is inset by a quarter of the
		// width (480) and a quarter of the height (270), and is half the screen in each direction
		// (960 by 540).
		Assert.Equal((new Rect(480, 270, 960, 540), message), (GUI.drawn[0].rect, GUI.drawn[0].text));
		// With a wait of 8, this runs 7.9 s (395 steps) and then 0.2 s more. Menu must be asked
		// for inside that window around the wait.
		Host.Run(wait - 0.1f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}

public class LandingStripTests {
	dynamic finale;
	Camera[] cameras;

	/// <summary>
	/// Every finale field is wired before the first Step, so the scripts start with all of them
	/// set. The result is dynamic because the finale type varies between tests.
	/// </summary>
	dynamic Build(Type finaleType) {
		Host.Reset();
		finale = Play.Part(finaleType, "Finale");
		finale.Airplane = new GameObject("Airplane");
		finale.Airplane.SetActive(false);
		cameras = new[] { "Normal", "Plane1", "Plane2", "Plane3" }.Select(n => Play.Part<Camera>(n)).ToArray();
		finale.NormalCamera = cameras[0];
		finale.PlaneCamera1 = cameras[1];
		finale.PlaneCamera2 = cameras[2];
		finale.PlaneCamera3 = cameras[3];
		foreach (var plane in cameras.Skip(1)) plane.enabled = false;
		finale.Grader = new GameObject("Grader");
		finale.NewLocation = new GameObject("NewLocation").transform;
		finale.NewLocation.position = new Vector3(10, 0, 5);
		Host.Step();
		return finale;
	}

	bool MessageShown() { return GUI.drawn.Any(c => c.text == finale.TextString); }

	void PlaneCameraOn(int camera) {
		// Exactly one camera is enabled, the one at that index. Index 0 is the normal camera.
		Assert.Equal(Enumerable.Range(0, 4).Select(i => i == camera), cameras.Select(c => c.enabled));
	}

	// One second after the start the grader moves and the first plane camera takes over; the next
	// two follow five seconds apart. Six seconds after the start the message stays or goes.
	void CamerasStep(bool messageStays) {
		Assert.True(finale.Airplane.activeSelf);
		Host.Run(0.9f);
		// The grader's GameObject is made at the origin in Build, so (0,0,0) means it has not
		// moved yet.
		Assert.Equal(new Vector3(), finale.Grader.transform.position);
		Host.Run(0.2f);
		Assert.Equal(new Vector3(10, 0, 5), finale.Grader.transform.position);
		PlaneCameraOn(1);
		Host.Run(4.8f);
		Assert.True(MessageShown());
		Host.Run(0.2f);
		Assert.Equal(messageStays, MessageShown());
		PlaneCameraOn(2);
		Host.Run(5);
		PlaneCameraOn(3);
	}

	[Fact]
	public void GraderCompletionShowsThePlaneCamerasThenLoadsMenu() {
		Build(typeof(CompletionChecker_Grader_1)).PlayerPrefsString = "GRADER_1";
		finale.gameObject.SendMessage("Completion");
		Assert.Equal(1, PlayerPrefs.GetInt("GRADER_1"));
		Host.Step();
		Assert.Equal("Well done! Landing strip is clear!", finale.TextString);
		CamerasStep(true);
		// After the completion Step and the 11.1 s of CamerasStep, Menu must not load by about
		// 15.9 s but must load by about 16.1 s.
		Host.Run(4.8f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TerrainLeavingTheAirstripShowsTheMessageForSixSecondsAndThePlaneCameras() {
		Build(typeof(CompletionChecker_SteamRollerAirstrip));
		var terrain = Play.Part<Collider>("Terrain");
		terrain.gameObject.tag = "Terrain";
		// An exit by a collider tagged Terrain completes this airstrip checker, with no
		// PlayerPrefs key set.
		finale.gameObject.SendMessage("OnTriggerExit", terrain);
		Host.Step();
		Assert.Equal("Well done! Landing strip is cleared!", finale.TextString);
		CamerasStep(false);

		finale.gameObject.SendMessage("OnTriggerExit", terrain);
		Host.Step();
		Assert.True(MessageShown());
		// A collider left with the default Untagged tag is expected to leave no message drawn.
		finale.gameObject.SendMessage("OnTriggerExit", Play.Part<Collider>("Roller"));
		Host.Step();
		Assert.False(MessageShown());
	}
}
