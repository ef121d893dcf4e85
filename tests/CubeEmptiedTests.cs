/*
 * Checks that CubeEmptied counts exits. Below NumberToExit nothing is saved. The third exit sets
 * MessageBool, writes 1 under PlayerPrefsName at once, and has Menu asked for about eight seconds
 * later.
 */
using UnityEngine;
using Xunit;

public class CubeEmptiedTests {
	[Fact]
	public void TheLastExitSavesAndLoadsMenuEightSecondsLater() {
		Host.Reset();
		var cube = Play.Part<CubeEmptied>("Cube");
		cube.NumberToExit = 3;
		cube.PlayerPrefsName = "EXCAVATOR_4";
		var rock = Play.Part<Collider>("Rock");
		Host.Step();

		cube.gameObject.SendMessage("OnTriggerExit", rock);
		// The same rock exiting again counts again, so these are two of the three.
		cube.gameObject.SendMessage("OnTriggerExit", rock);
		Host.Step();
		Assert.False(cube.MessageBool);
		Assert.Equal(0, PlayerPrefs.GetInt("EXCAVATOR_4"));

		cube.gameObject.SendMessage("OnTriggerExit", rock);
		Assert.True(cube.MessageBool);
		Assert.Equal(1, PlayerPrefs.GetInt("EXCAVATOR_4"));
		Host.Run(7.9f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
