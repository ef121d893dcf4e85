/*
 * Tests the rock parts: CountRocks counting rocks that CountRocksHole triggers report until the
 * road is cleared, RockCollection latching a rock to a scoop point, and RockPickup carrying tagged
 * rocks. Trigger callbacks are fired directly with SendMessage, and the host is stepped between
 * them so the parts can update.
 */
using UnityEngine;
using Xunit;

public class RockTests {
	/// <summary>
	/// The tag decides whether a trigger reacts, and the Rigidbody lets the tests see it taken away
	/// or restored.
	/// </summary>
	static Collider Rock(string tag) {
		var rock = Play.Part<Collider>("Rock");
		rock.gameObject.tag = tag;
		rock.gameObject.AddComponent<Rigidbody>();
		return rock;
	}

	[Fact]
	public void RocksInTheHoleCountDownToTheVictory() {
		Host.Reset();
		var counter = Play.Part<CountRocks>("RockCounter");
		counter.RocksEnabled = true;
		var hole = Play.Part<Collider>("Hole");
		var count = hole.gameObject.AddComponent<CountRocksHole>();
		count.RockCounter = counter.gameObject;
		var sign = count.TargetSign = new GameObject("Sign");
		var boxHole = Play.Part<BoxCollider>("BoxHole").gameObject.AddComponent<CountRocksHole>();
		boxHole.RockCounter = counter.gameObject;
		var rock = Rock("rocks");
		Host.Step();
		Assert.Equal("Rocks:17", GUI.drawn[0].text);

		// A rock entering the box hole and an untagged rock entering the hole both leave the count
		// at 34 and the sign in place.
		boxHole.gameObject.SendMessage("OnTriggerEnter", rock);
		hole.gameObject.SendMessage("OnTriggerEnter", Rock("Untagged"));
		Host.Step();
		Assert.Equal((34, true), (counter.RockArray.length, sign != null));
		// Three entries of the same rock take the length from 34 to 32. The first sign is
		// destroyed, and the one set afterward is kept.
		hole.gameObject.SendMessage("OnTriggerEnter", rock);
		count.TargetSign = new GameObject("Second sign");
		hole.gameObject.SendMessage("OnTriggerEnter", rock);
		hole.gameObject.SendMessage("OnTriggerEnter", rock);
		Host.Step();
		Assert.Equal((32, false, true), (counter.RockArray.length, sign != null, count.TargetSign != null));
		// Leaving the hole puts one rock back in the count.
		hole.gameObject.SendMessage("OnTriggerExit", rock);
		Assert.Equal(33, counter.RockArray.length);

		// Entering the hole repeatedly ends with one rock left, FRONTLOADER_1 saved as 1 and the
		// success text as the last drawn label.
		while (!counter.RocksCleared) {
			hole.gameObject.SendMessage("OnTriggerEnter", rock);
			Host.Step();
		}
		Assert.Equal(1, counter.NumberOfRocks);
		Assert.Equal(1, PlayerPrefs.GetInt("FRONTLOADER_1"));
		Assert.Equal("Well done! Road is cleared!", GUI.drawn[^1].text);
	}

	[Fact]
	public void TheScoopLatchesTheRockWhileItStays() {
		Host.Reset();
		var collection = Play.Part<RockCollection>("RockTrigger");
		var rock = collection.rock = Rock("rocks").gameObject;
		collection.parentpoint = new GameObject("Scoop point").transform;
		var scoop = Rock("scoop");
		Host.Step();
		// A scoop-tagged collider staying in the trigger turns off the rock's gravity, freezes its
		// position and rotation, and parents it to parentpoint.
		collection.gameObject.SendMessage("OnTriggerStay", scoop);
		Host.Step();
		var body = rock.GetComponent<Rigidbody>();
		Assert.Equal((false, RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation), (body.useGravity, body.constraints));
		Assert.Same(collection.parentpoint, rock.transform.parent);
		// Once unparented by hand, the rock is not parented again by a further stay.
		rock.transform.parent = null;
		collection.gameObject.SendMessage("OnTriggerStay", scoop);
		Host.Step();
		Assert.Null(rock.transform.parent);
		// Leaving the trigger restores gravity and clears the constraints.
		collection.gameObject.SendMessage("OnTriggerExit", scoop);
		Host.Step();
		Assert.Equal((true, RigidbodyConstraints.None), (body.useGravity, body.constraints));
	}

	[Fact]
	public void PickedUpRocksFollowThePickerUntilReleased() {
		Host.Reset();
		var picker = Play.Part<RockPickup>("Bucket");
		var rocks = new[] { Rock("rocks"), Rock("rocks"), Rock("dirt") };
		Host.Step();
		// Only "rocks"-tagged colliders are picked up. Carried rocks follow the picker's 2-unit
		// lift and have no attached Rigidbody, while the dirt stays at 0.
		foreach (var rock in rocks) picker.gameObject.SendMessage("OnTriggerEnter", rock);
		Host.Step();
		picker.transform.Translate(0, 2, 0);
		Assert.Equal((2f, 2f, 0f), (rocks[0].transform.position.y, rocks[1].transform.position.y, rocks[2].transform.position.y));
		Assert.Null(rocks[0].attachedRigidbody);
		Assert.NotNull(rocks[2].attachedRigidbody);
		// A carried rock destroyed before Release does not stop Release from restoring the others'
		// Rigidbody and unparenting them.
		Object.Destroy(rocks[1].gameObject);
		Host.Step();
		picker.gameObject.SendMessage("Release");
		Assert.NotNull(rocks[0].attachedRigidbody);
		Assert.Null(rocks[0].transform.parent);
	}
}
