/*
 * Covers the scoring obstacles courseobject1 and contact_roller, RotationSound, and small scene
 * helpers, each built in a fresh host and driven by SendMessage and timed host runs. The helpers
 * cover a spinning object, a rotation limit, scene-dependent self-removal, and triggers that
 * remove a parent object.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneTests {
	[Theory]
	[InlineData(typeof(courseobject1), 5)]
	[InlineData(typeof(contact_roller), 1)]
	public void APlayerHitScoresSilencesAndReplacesTheObject(Type hitType, float wait) {
		// A non-player collider changes nothing for six seconds. A Player-tagged one scores once
		// even when it is sent twice, disables the music, and after the wait (5 or 1 seconds)
		// removes the object and leaves one clone of the replacement at its position and yaw.
		Host.Reset();
		var scorer = Play.Part<Scorer>("bar");
		Play.Part<KillAudioSender>("KillAudioSender");
		var music = Play.Part<AudioSource>("Music");
		var hit = Play.Part(hitType, "Cone");
		hit.replacement = new GameObject("Knocked cone");
		hit.transform.position = new Vector3(5, 0, 2);
		hit.transform.Rotate(0, 30, 0);
		var player = Play.Part<Collider>("Player");
		Host.Step();
		hit.gameObject.SendMessage("OnTriggerEnter", Play.Part<Collider>("Rock"));
		Host.Run(6);
		Assert.Equal((0, true, true), (scorer.score, music.enabled, hit != null));

		player.gameObject.tag = "Player";
		hit.gameObject.SendMessage("OnTriggerEnter", player);
		hit.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal((1, false), (scorer.score, music.enabled));
		// The object is still present 0.1 seconds before the wait ends and gone 0.1 seconds after
		// it.
		Host.Run(wait - 0.1f);
		Assert.True(hit != null);
		Host.Run(0.2f);
		Assert.True(hit == null);
		Assert.Single(GameObject.FindObjectsOfType<Transform>(), t => t.gameObject.name == "Knocked cone(Clone)");
		var clone = GameObject.Find("Knocked cone(Clone)").transform;
		Assert.Equal(new Vector3(5, 0, 2), clone.position);
		Assert.Equal(30, clone.eulerAngles.y, 3);
	}

	[Fact]
	public void TheYawChangeOfAFrameIsTheRotationSoundsPitch() {
		Host.Reset();
		var sound = Play.Part<RotationSound>("Cab");
		var source = Play.Part<AudioSource>("Slew");
		sound.rotatesound = source.gameObject;
		sound.rotater = new GameObject("Rotater").transform;
		Host.Step();
		// A 2-degree yaw change in one frame enables the source at pitch 2. A frame with no change
		// disables it and sets the pitch to 0.
		sound.rotater.Rotate(0, 2, 0);
		Host.Step();
		Assert.True(source.enabled);
		Assert.Equal(2, source.pitch, 3);
		Host.Step();
		Assert.Equal((false, 0f), (source.enabled, source.pitch));
	}

	[Fact]
	public void SceneHelpers() {
		Host.Reset();
		var spinner = Play.Part<di>("Spinner");
		var restricted = Play.Part<RestrictRotation>("Camera");
		restricted.transform.Rotate(20, 40, 60);
		var mainOnly = Play.Part<DestroyInMainScene>("Main only");
		var destroyer = Play.Part<DestroyParent>("Trigger");
		var parent = destroyer.Parent = new GameObject("Fence");
		var shown = new[] { destroyer.MessageObject = new GameObject("Message"), destroyer.Sign = new GameObject("Sign") };
		foreach (var hidden in shown) hidden.SetActive(false);
		var child = Play.Part<DestroyParent1>("Child");
		var childParent = new GameObject("Wall");
		child.transform.parent = childParent.transform;
		Host.Run(0.5f);
		// Starting from yaw 0, reaching 100 degrees in 0.5 seconds is a rate of 200 degrees a
		// second.
		Assert.Equal(100, spinner.transform.eulerAngles.y, 2);
		var held = restricted.transform.eulerAngles;
		// The rotation (20, 40, 60) is held at (20, 90, 0): x is kept, y is set to 90 and z is
		// zeroed.
		Assert.Equal(new[] { 20f, 90f, 0f }, new[] { held.x, held.y, held.z }, (a, b) => Math.Abs(a - b) < 0.01f);
		// In the first scene DestroyInMainScene removes itself; after level 3 is loaded, the one
		// made then stays.
		Assert.True(mainOnly == null);

		Application.LoadLevel(3);
		mainOnly = Play.Part<DestroyInMainScene>("Main only");
		// Any collider triggers both: DestroyParent removes Fence and shows Message and Sign, and
		// DestroyParent1 removes Wall along with itself.
		destroyer.gameObject.SendMessage("OnTriggerEnter", Play.Part<Collider>("Loader"));
		child.gameObject.SendMessage("OnTriggerEnter", Play.Part<Collider>("Loader"));
		Host.Step();
		Assert.True(mainOnly != null);
		Assert.True(parent == null && shown[0].activeSelf && shown[1].activeSelf);
		Assert.True(childParent == null && child == null);
	}
}
