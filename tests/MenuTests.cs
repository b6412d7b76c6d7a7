/*
 * xUnit tests that rebuild scenes from an empty engine state and step frames by hand, checking the
 * back button's fade to the main menu, the daily gift panel's timing, reward and single payout,
 * the reward on a late launch of the day, and the title's font.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests {
	/// <summary>
	/// The gift's launch count is read using the day of the year as its key.
	/// </summary>
	static readonly string today = DateTime.Now.DayOfYear.ToString ();

	public MenuTests () {
		Host.Reset ();
		// Host.Reset clears only engine state, so this static is reset by hand.
		GiftRandomCoinsInStart.isGamePlayNow = false;
	}

	static float Panel () {
		return Scenes.Find<RectTransform> ("GiftCoins").anchoredPosition.y;
	}

	static int Reward () {
		return int.Parse (Scenes.Find<Text> ("TextGiftCoins").text);
	}

	[Fact]
	public void BackButtonFadesToTheMainMenuAndBack () {
		Scenes.Game ("Levels");
		Host.Frame (0.1f);
		Scenes.Find<Button> ("ButtonBack").onClick.Invoke ();
		Scenes.Run (0.5f);
		Assert.Equal ("Game", Application.loadedLevelName);
		// Half a second of frames leaves the overlay half covered.
		Assert.Equal (0.5f, GUI.color.a, 2);
		Assert.Equal (0f, GUI.color.r);
		Scenes.Run (0.6f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.True (GUI.color.a > 0.8f);
		Scenes.Run (1f);
		Assert.Null (GameObject.Find ("AutoFade"));
	}

	[Fact]
	public void DailyGiftSlidesInShowsTodaysRewardAndAddsItOnce () {
		PlayerPrefs.SetInt ("money", 100);
		Scenes.MainMenu ();
		Scenes.Run (1.5f);
		Assert.Equal (800f, Panel (), 0);
		Scenes.Run (1f);
		Assert.True (Panel () < 400f);
		Scenes.Run (1.5f);
		int reward = Reward ();
		Assert.InRange (reward, 10, 19);
		Assert.Equal (1, PlayerPrefs.GetInt (today));
		Button get = Scenes.Find<Button> ("ButtonGiftCoinsGet");
		get.onClick.Invoke ();
		// A second click must not pay the reward again.
		get.onClick.Invoke ();
		Assert.Equal (100 + reward, PlayerPrefs.GetInt ("money"));
		Scenes.Run (2f);
		Assert.True (Panel () > 700f);

		Scenes.MainMenu ();
		Scenes.Run (4f);
		Assert.Equal (800f, Panel (), 0);
		Assert.Equal (1, PlayerPrefs.GetInt (today));
	}

	[Fact]
	public void LaterLaunchesOfTheDayKeepTheLastTier () {
		// Nine launches are already counted for today, one for each tier.
		PlayerPrefs.SetInt (today, 9);
		Scenes.MainMenu ();
		Scenes.Run (4f);
		Assert.InRange (Reward (), 90, 99);
	}

	[Fact]
	public void TextMeshTakesTheChosenFont () {
		Scenes.MainMenu ();
		Host.Frame (0.1f);
		Assert.Same (mainmanu.mmanu.Fonts[1], Scenes.Find<TextMesh> ("Title").font);
	}
}
