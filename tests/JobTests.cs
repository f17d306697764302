/*
 * Drives followhorse through Program.Layout and the stub's clock: each test lays out a level,
 * plays some seconds and checks the brief, its sound, the active bike or the target. Tests share
 * the static prefs and clock, as LoadScene only empties the behaviour list, so a value such as
 * dest stays set into later tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests {
	[Fact]
	public void BriefOfTheLevelIsTypedLetterByLetterWithItsSound() {
		followhorse follow = Program.Layout("Level3", 1, "Tower");
		AudioSource sound = follow.GetComponent<AudioSource>();
		// 1.2 seconds is about 60 frames of 0.02: the brief has begun but is not finished, and its
		// sound is still on.
		MonoBehaviour.Play(1.2f);
		Assert.StartsWith("Drive", follow.breff.text);
		Assert.NotEqual("Drive above 165 km/h", follow.breff.text);
		Assert.True(sound.isPlaying);
		MonoBehaviour.Play(2);
		Assert.Equal("Drive above 165 km/h", follow.breff.text);
		Assert.False(sound.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("TargetsRemaining"));
	}

	[Fact]
	public void ChosenVehicleAloneIsSwitchedOn() {
		followhorse follow = Program.Layout("Level3", 2, "Tower");
		MonoBehaviour.Play(0.1f);
		Assert.Equal(new[] { false, true, false, false }, follow.Bikes.Select(bike => bike.gameObject.activeSelf));
	}

	[Fact]
	public void MovesOnToTheLastTargetWithItsBrief() {
		followhorse follow = Program.Layout("Level1", 1, "Tower", "Bridge", "Bank");
		// Setting dest lets the next frames move on to Bridge, as checked below.
		PlayerPrefs.SetInt("dest", 1);
		MonoBehaviour.Play(0.5f);
		Assert.Equal("Bridge", follow.target.name);
		PlayerPrefs.SetInt("dest", 1);
		MonoBehaviour.Play(1.2f);
		Assert.DoesNotContain("Bank", follow.breff.text);
		MonoBehaviour.Play(2);
		Assert.Equal("Destory your enemy named  :  Bank", follow.breff.text);
	}

	[Fact]
	public void SkippingShowsTheWholeBriefAtOnce() {
		followhorse follow = Program.Layout("Level1", 1, "Tower");
		MonoBehaviour.Play(1.2f);
		follow.skipme();
		MonoBehaviour.Play(0.2f);
		Assert.Equal("Meet your BOSS under the bridge ASAP", follow.breff.text);
		Assert.False(follow.GetComponent<AudioSource>().isPlaying);
	}
}
