/*
 * Exercises the ad sample and level-menu scene scripts through simulated clicks, key presses and
 * frame steps, asserting on the fields those scripts expose. xUnit builds a new instance for each
 * test, so the constructor runs first every time: it resets the host, loads the ad scene and steps
 * one 0.1 s frame. Tests that need the level menu load it themselves.
 */
using MadLevelManager;
using UnityEngine;
using Xunit;

public class PlugInTests {
	public PlugInTests () {
		Host.Reset ();
		Scenes.Ads ();
		Host.Frame (0.1f);
	}

	/// <summary>
	/// Looks the component up again on each call, so each assertion reads the object's current
	/// state.
	/// </summary>
	static AdmobVNTIS Ads () {
		return Scenes.Find<AdmobVNTIS> ("AdmobVNTISObject");
	}

	[Fact]
	public void BannerShowsWithItsMarginsInPixelsAndHides () {
		Scenes.Click ("ShowBanner");
		Assert.True (Ads ().bannerShown);
		// Showing the banner also writes a space-separated pair of numbers into the ShowBanner
		// label, and the test pins that exact text.
		Assert.Equal ("324 576", Scenes.Find<GUIText> ("ShowBanner").text);
		Scenes.Click ("HideBanner");
		Assert.False (Ads ().bannerShown);
	}

	[Fact]
	public void BannerPlacementSamplesSetMarginsAndRules () {
		Scenes.Click ("ShowMargin");
		Assert.Equal (new[] { 0.3f, 0.3f }, new[] { Ads ().marginX, Ads ().marginY });
		Scenes.Click ("ShowRules");
		Assert.Equal (new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, Ads ().rules);
		// Only ALIGN_PARENT_BOTTOM remains after this sample, so it replaces the earlier margins
		// and rules rather than adding to them.
		Scenes.Click ("ShowMarginAndThenAlign");
		Assert.Equal (new[] { 0.1f, 0f }, new[] { Ads ().marginX, Ads ().marginY });
		Assert.Equal (new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, Ads ().rules);
	}

	[Fact]
	public void InterstitialShowsOnEachClick () {
		Scenes.Click ("LoadInterstitial");
		Scenes.Click ("LoadInterstitial");
		// Two clicks give a count of 2, so the interstitial shows on every load, not just the
		// first.
		Assert.Equal (2, Scenes.Find<AdmobVNTIS_Interstitial> ("AdmobVNTISInterstitialObject").shown);
	}

	[Fact]
	public void LoadingBarFollowsTheProgress () {
		Scenes.Levels (false);
		MadLevelLoadingScreen screen = Scenes.Find<MadLevelLoadingScreen> ("LoadingScreen");
		screen.progress = 0.25f;
		// The frame step is what moves the new progress onto the bar; the assertion reads
		// fillValue only after it.
		Host.Frame (0.1f);
		Assert.Equal (0.25f, Scenes.Find<MadSprite> ("LoadingBar").fillValue);
		screen.progress = 0.8f;
		Host.Frame (0.1f);
		Assert.Equal (0.8f, Scenes.Find<MadSprite> ("LoadingBar").fillValue);
	}

	[Fact]
	public void ResetSpriteGrowsOnHoverAndAClickResetsAndReloads () {
		PlayerPrefs.SetString ("profile", "level 2");
		Scenes.Levels (false);
		Host.Frame (0.1f);
		Transform sprite = GameObject.Find ("ResetProfile").transform;
		Scenes.Click ("ResetProfile", "OnMouseEnter");
		// Running 1.1 s lets the hover scale finish before its exact values, 1.5 on enter and 1 on
		// exit, are asserted.
		Scenes.Run (1.1f);
		Assert.Equal (1.5f, sprite.localScale.x);
		Scenes.Click ("ResetProfile", "OnMouseExit");
		Scenes.Run (1.1f);
		Assert.Equal (1f, sprite.localScale.x);
		Scenes.Click ("ResetProfile");
		// A plain click clears the saved profile to an empty string, reloads "Levels" and leaves
		// the host scene empty.
		Assert.Equal ("", PlayerPrefs.GetString ("profile"));
		Assert.Equal ("Levels", Application.loadedLevelName);
		Assert.Empty (Host.scene);
	}

	[Theory]
	[InlineData (true, "")]
	[InlineData (false, "level 2")]
	public void PressingRResetsOnlyWhenAsked (bool resetOnRKey, string profile) {
		PlayerPrefs.SetString ("profile", "level 2");
		Scenes.Levels (resetOnRKey);
		Input.keys.Add (KeyCode.R);
		Host.Frame (0.1f);
		Assert.Equal (profile, PlayerPrefs.GetString ("profile"));
		// With the flag on, pressing R clears the profile and the ResetProfile object is gone;
		// with it off, the profile stays "level 2" and the object remains.
		Assert.Equal (resetOnRKey, GameObject.Find ("ResetProfile") == null);
	}
}
