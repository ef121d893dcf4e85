using UnityEngine;

// The engine stand-in keeps one scene, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The player's part: mouse input given to the host, a frame at a time.
static class Play {
	// Releases the mouse over the middle of a GUI rect (GUI y runs down, the mouse's y up).
	public static void Click(Rect button) {
		Input.mousePosition = new Vector3(button.x + button.width / 2, Screen.height - button.y - button.height / 2, 0);
		Input.mouseReleased = true;
		Host.Step();
	}
}
