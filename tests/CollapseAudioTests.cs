/*
 * Checks that each pillar entering the collapse trigger enables the next of eight disabled audio
 * sources, one every half second, and that each is disabled again exactly seven seconds of game
 * time after its own trigger, in the same order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CollapseAudioTests {
	[Fact]
	public void OverlappingCollapsesEachTakeTheirOwnSourceForSevenSeconds() {
		Host.Reset();
		var collapse = Play.Part<collapseaudio>("Collapse");
		var sources = Enumerable.Range(1, 8).Select(n => {
			var source = Play.Part<AudioSource>("collapseaudio" + n);
			source.enabled = false;
			typeof(collapseaudio).GetField("collapseaudio" + n).SetValue(collapse, source.gameObject);
			return source;
		}).ToArray();
		var pillar = Play.Part<Collider>("Pillar");
		pillar.gameObject.tag = "Pillars";
		Host.Step();

		for (int i = 0; i < 8; i++) {
			collapse.gameObject.SendMessage("OnTriggerEnter", pillar);
			Assert.True(sources[i].enabled);
			Assert.Equal(i + 1, sources.Count(s => s.enabled));
			Host.Run(0.5f);
		}
		Host.Run(3);
		for (int i = 0; i < 8; i++) {
			Assert.True(sources[i].enabled);
			Host.Step();
			Assert.False(sources[i].enabled);
			Assert.Equal(7 - i, sources.Count(s => s.enabled));
			// These 24 steps plus the single Step above make 25 steps of 0.02 s, the same 0.5 s
			// gap that separated the triggers.
			Host.Run(0.48f);
		}
	}
}
