// What the scene files hold: each loads its level and builds the objects, with the names that the
// scripts look up and the references that the Inspector would set; then the host's inputs.
using UnityEngine;
using UnityEngine.UI;
using MadLevelManager;
using System.Linq;

public static class Scenes {
	// The chosen font on a title, and the daily gift panel, hidden at 800.
	public static void MainMenu () {
		Application.LoadLevel ("MainMenu");
		mainmanu menu = new GameObject ("MainManu").AddComponent<mainmanu> ();
		menu.Fonts = new Object[] { new Font { name = "Regular" }, new Font { name = "Bold" } };
		menu.i = 1;
		GameObject title = new GameObject ("Title");
		title.AddComponent<font> ().text = title.AddComponent<TextMesh> ();
		new GameObject ("TextGiftCoins").AddComponent<Text> ();
		new GameObject ("GiftCoins").AddComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, 800f);
		new GameObject ("ButtonGiftCoinsGet").AddComponent<Button> ();
		GiftRandomCoinsInStart gift = new GameObject ("Gift").AddComponent<GiftRandomCoinsInStart> ();
		// The n-th launch of a day pays from 10 n to 10 n + 9 coins.
		gift.masMinValueToGet = new int[] { 10, 20, 30, 40, 50, 60, 70, 80, 90 };
		gift.masMaxValueToGet = new int[] { 20, 30, 40, 50, 60, 70, 80, 90, 100 };
	}

	// The sword game in a mode that the mode menu saved, with 30 s on the clock in TimePlay, and a
	// back button to the main menu.
	public static sword Game (string levelType) {
		Application.LoadLevel ("Game");
		PlayerPrefs.SetString ("levelType", levelType);
		GameObject controller = new GameObject ("GameController");
		controller.AddComponent<GameControllerLevels> ();
		if (levelType == "TimePlay") {
			Timer.time = 30f;
			controller.AddComponent<Timer> ();
		}
		new GameObject ("Generator").AddComponent<GenerateSphera> ().bulled = new GameObject ("bulled");
		GameObject blade = new GameObject ("Sword");
		blade.AddComponent<Animator> ();
		sword s = blade.AddComponent<sword> ();
		s.audio1 = blade.AddComponent<AudioSource> ();
		s.audio2 = blade.AddComponent<AudioSource> ();
		s.renderlizer = blade.AddComponent<MeshRenderer> ();
		s.renderlizer_sphere = new GameObject ("Sphere").AddComponent<MeshRenderer> ();
		s.DoorAnimator = new GameObject ("Door").AddComponent<Animator> ();
		s.goExplodeEffect = new GameObject ("Explosion");
		s.speed = 90f;
		new GameObject ("CubeDown");
		new GameObject ("ButtonBack").AddComponent<Button> ();
		new GameObject ("Back").AddComponent<ButtonBack> ();
		return s;
	}

	// The ad plug-in's two objects and one object for each sample.
	public static void Ads () {
		Application.LoadLevel ("Ads");
		new GameObject ("AdmobVNTISObject").AddComponent<AdmobVNTIS> ();
		new GameObject ("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial> ();
		GameObject show = new GameObject ("ShowBanner");
		show.AddComponent<GUIText> ();
		show.AddComponent<clickToShowBanner> ();
		new GameObject ("HideBanner").AddComponent<clickToHideBanner> ();
		new GameObject ("ShowMargin").AddComponent<clickToShowMargin> ();
		new GameObject ("ShowRules").AddComponent<clickToShowRules> ();
		new GameObject ("ShowMarginAndThenAlign").AddComponent<clickToShowMarginAndThenAlign> ();
		new GameObject ("LoadInterstitial").AddComponent<clicktoloadinterstitial> ();
	}

	// The level manager's loading screen with its bar, and a profile reset sprite.
	public static void Levels (bool resetOnRKey) {
		Application.LoadLevel ("Levels");
		new GameObject ("LoadingScreen").AddComponent<MadLevelLoadingScreen> ();
		GameObject bar = new GameObject ("LoadingBar");
		bar.AddComponent<MadSprite> ();
		bar.AddComponent<MadLevelLoadingBar> ();
		GameObject reset = new GameObject ("ResetProfile");
		reset.AddComponent<MadSprite> ();
		reset.AddComponent<ResetProfileScript> ().resetOnRKey = resetOnRKey;
	}

	// Frames of 0.1 s for that many seconds.
	public static void Run (float seconds) {
		for (int n = (int)System.Math.Round (seconds * 10f); n > 0; n--)
			Host.Frame (0.1f);
	}

	public static T Find<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static void Click (string name, string message = "OnMouseDown") {
		GameObject.Find (name).SendMessage (message);
	}

	// One finger at (x, y) for a frame.
	public static void Finger (TouchPhase phase, float x, float y) {
		Input.touches = new Touch[] { new Touch { phase = phase, position = new Vector2 (x, y) } };
		Host.Frame (0.1f);
	}

	public static int Balls () {
		return Host.scene.Count (go => go.name == "bulled(Clone)");
	}
}
