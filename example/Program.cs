// The start: plays the engine's part in each scene, gives a few inputs and prints what came of them.
using System;
using UnityEngine;
using UnityEngine.UI;
using MadLevelManager;

static class Program {
	static void Main () {
		// MainMenu only builds objects, and their Start methods run on the first Host.Frame, so
		// frames are run before anything is read.
		Scenes.MainMenu ();
		Scenes.Run (1f);
		Console.WriteLine ("font: the title is set in " + Scenes.Find<TextMesh> ("Title").font.name);
		Scenes.Run (2f);
		Text gift = Scenes.Find<Text> ("TextGiftCoins");
		RectTransform panel = Scenes.Find<RectTransform> ("GiftCoins");
		Console.WriteLine ($"gift: panel at {panel.anchoredPosition.y:0}, rolling {gift.text}");
		Scenes.Run (1f);
		Console.WriteLine ("gift: reward " + gift.text);
		// Invoke calls the listeners that scripts added with AddListener, and does nothing if none
		// were added.
		Scenes.Find<Button> ("ButtonGiftCoinsGet").onClick.Invoke ();
		Scenes.Run (2f);
		Console.WriteLine ($"gift: taken, money {PlayerPrefs.GetInt ("money")}, panel back at {panel.anchoredPosition.y:0}");

		// This is stored before the game scene is built, because the scene's Start methods run
		// only on the next frame.
		PlayerPrefs.SetInt ("player", 3);
		sword blade = Scenes.Game ("TimePlay");
		Transform t = blade.transform;
		Animator animator = blade.GetComponent<Animator> ();
		Host.Frame (0.1f);
		Color color = blade.renderlizer.material.color;
		Console.WriteLine ($"blade: player 3 gives colour {color.r} {color.g} {color.b}");
		// Each Finger call sets one touch for a single frame, and Host.Frame clears touches
		// afterwards, so Began and Moved land in separate frames.
		Scenes.Finger (TouchPhase.Began, 500f, 500f);
		Scenes.Finger (TouchPhase.Moved, 500f, 700f);
		Console.WriteLine ($"touch: swiped up, blade x {t.rotation.x:0.00}");
		// SendMessage uses reflection to reach the handler on every component of the sword,
		// private or not, and passes the Collision as its argument.
		blade.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = GameObject.Find ("CubeDown") });
		Scenes.Finger (TouchPhase.Moved, 500f, 900f);
		Console.WriteLine ($"touch: on CubeDown, up again leaves x {t.rotation.x:0.00}");
		Scenes.Finger (TouchPhase.Moved, 500f, 300f);
		Console.WriteLine ($"touch: down turns it to x {t.rotation.x:0.00}");
		Scenes.Finger (TouchPhase.Ended, 500f, 300f);
		blade.gameObject.SendMessage ("OnCollisionExit", new Collision ());
		// mouseDown lasts one frame, but mousePosition stays until it is changed; dividing by the
		// 1080 by 1920 screen, as the stub Camera does, puts the press at viewport x 0.6 and the
		// drag at x 0.4, both at y 0.5.
		Input.mousePosition = new Vector3 (648f, 960f, 0f);
		Input.mouseDown = true;
		Host.Frame (0.1f);
		Input.mousePosition = new Vector3 (432f, 960f, 0f);
		Scenes.Run (1.5f);
		Console.WriteLine ($"mouse: held, pos {animator.GetInteger ("pos")}, sphere red {blade.renderlizer_sphere.material.color.r:0.00}, tilt z {t.rotation.z:0.00}, balls {Scenes.Balls ()}");
		// GameObject.Find returns the first object named bulled(Clone) in scene order, which is
		// the name Instantiate gives copies; the Collider added here is the argument
		// OnTriggerEnter receives.
		blade.gameObject.SendMessage ("OnTriggerEnter", GameObject.Find ("bulled(Clone)").AddComponent<Collider> ());
		Console.WriteLine ($"catch: balls {Scenes.Balls ()}, collected {GameControllerLevels.currentBallsCollected}, money {PlayerPrefs.GetInt ("money")}, time left {Timer.time:0.0}");
		Input.mouseUp = true;
		Scenes.Run (2f);
		Console.WriteLine ($"mouse: released, pos {animator.GetInteger ("pos")}, generating {GenerateSphera.IsGenerateBulled}, balls {Scenes.Balls ()}");
		// Timer subtracts each frame's 0.1 s and, when it reaches zero, clamps time to 0 and sets
		// gameOver, and from then on GenerateSphera makes no more balls.
		Scenes.Run (35f);
		Input.mouseDown = true;
		Host.Frame (0.1f);
		Console.WriteLine ($"timer: {Timer.time} s left, game over {GameControllerLevels.gameOver}, a press leaves pos {animator.GetInteger ("pos")}");

		Scenes.Find<Button> ("ButtonBack").onClick.Invoke ();
		Scenes.Run (0.5f);
		Console.WriteLine ($"back: after 0.5 s, level {Application.loadedLevelName}, overlay {GUI.color.a:0.0}");
		Scenes.Run (1f);
		Console.WriteLine ($"back: after 1.5 s, level {Application.loadedLevelName}, overlay {GUI.color.a:0.0}");
		Scenes.Run (1f);
		Console.WriteLine ("back: after 2.5 s, overlay gone " + (GameObject.Find ("AutoFade") == null));

		// Loading the Ads level removes every object that was not passed to DontDestroyOnLoad, so
		// the game's objects are gone.
		Scenes.Ads ();
		Host.Frame (0.1f);
		AdmobVNTIS ads = Scenes.Find<AdmobVNTIS> ("AdmobVNTISObject");
		Scenes.Click ("ShowBanner");
		Console.WriteLine ($"banner: shown {ads.bannerShown}, text \"{Scenes.Find<GUIText> ("ShowBanner").text}\"");
		Scenes.Click ("HideBanner");
		Console.WriteLine ("banner: hidden, shown " + ads.bannerShown);
		Scenes.Click ("ShowMargin");
		Console.WriteLine ($"banner: margins {ads.marginX} {ads.marginY}");
		Scenes.Click ("ShowRules");
		Console.WriteLine ("banner: rules " + string.Join (", ", ads.rules));
		Scenes.Click ("ShowMarginAndThenAlign");
		Console.WriteLine ($"banner: margins {ads.marginX} {ads.marginY}, rules {string.Join (", ", ads.rules)}");
		Scenes.Click ("LoadInterstitial");
		Console.WriteLine ("interstitial: shown " + Scenes.Find<AdmobVNTIS_Interstitial> ("AdmobVNTISInterstitialObject").shown);

		PlayerPrefs.SetString ("profile", "levels 1-3 done");
		Scenes.Levels (true);
		Scenes.Find<MadLevelLoadingScreen> ("LoadingScreen").progress = 0.4f;
		Host.Frame (0.1f);
		Console.WriteLine ("loading: progress 0.4, bar fill " + Scenes.Find<MadSprite> ("LoadingBar").fillValue);
		Transform sprite = GameObject.Find ("ResetProfile").transform;
		Scenes.Click ("ResetProfile", "OnMouseEnter");
		Scenes.Run (1.1f);
		Console.WriteLine ("reset: hovered, scale " + sprite.localScale.x);
		Scenes.Click ("ResetProfile", "OnMouseExit");
		Scenes.Run (1.1f);
		Console.WriteLine ("reset: left, scale " + sprite.localScale.x);
		Input.keys.Add (KeyCode.R);
		Host.Frame (0.1f);
		// A deleted profile key reads back as an empty string, and reloading Levels removes every
		// object that is not kept, which the object count shows.
		Console.WriteLine ($"reset: R pressed, profile \"{PlayerPrefs.GetString ("profile")}\", level {Application.loadedLevelName} reloaded, {Host.scene.Count} objects left");
	}
}
