/*
 * Drives the blade script through mouse, touch, collision and trigger messages, checking its
 * colours, animator positions, tilt, ball spawning, payouts and timer. Each test resets the host
 * and clears the static GenerateSphera.IsGenerateBulled flag, because statics outlive the per-test
 * instance. Start builds the scene for a level type and steps one frame. Mouse sets the pointer at
 * height 960 with down/up flags and steps another 0.1 s frame.
 */
using UnityEngine;
using Xunit;

public class SwordTests {
	public SwordTests () {
		Host.Reset ();
		GenerateSphera.IsGenerateBulled = false;
	}

	/// <summary>
	/// Reads the "pos" integer on the blade's own Animator, which the tests compare with the door
	/// animator's value.
	/// </summary>
	static int Pos (sword blade) {
		return blade.GetComponent<Animator> ().GetInteger ("pos");
	}

	static void Mouse (float x, bool down, bool up) {
		Input.mousePosition = new Vector3 (x, 960f, 0f);
		Input.mouseDown = down;
		Input.mouseUp = up;
		Host.Frame (0.1f);
	}

	static sword Start (string levelType) {
		sword blade = Scenes.Game (levelType);
		Host.Frame (0.1f);
		return blade;
	}

	[Fact]
	public void BladeColourFollowsThePlayerAndFallsBackToCyan () {
		PlayerPrefs.SetInt ("player", 3);
		// Saved player 3 gives a yellow blade; unhandled player 7 falls back to cyan.
		Assert.Equal ((Color)new Color32 (255, 255, 0, 255), Start ("Levels").renderlizer.material.color);
		PlayerPrefs.SetInt ("player", 7);
		Assert.Equal ((Color)new Color32 (0, 255, 255, 255), Start ("Levels").renderlizer.material.color);
	}

	[Fact]
	public void MousePressColoursTiltsAndReleaseStops () {
		sword blade = Start ("FreePlay");
		Mouse (648f, true, false);
		// Pressing sets a sphere colour, moves both animators to pos 1 and turns ball generation
		// on.
		Assert.Equal ((Color)new Color32 (158, 61, 61, 255), blade.renderlizer_sphere.material.color);
		Assert.Equal (1, Pos (blade));
		Assert.Equal (1, blade.DoorAnimator.GetInteger ("pos"));
		Assert.True (GenerateSphera.IsGenerateBulled);
		// Dragging left from 648 to 432 while held tilts the blade, with both the z and x rotation
		// components positive.
		Mouse (432f, false, false);
		Assert.True (blade.transform.rotation.z > 0f && blade.transform.rotation.x > 0f);
		// Releasing moves both animators to pos 2 and turns generation off.
		Mouse (432f, false, true);
		Assert.Equal (2, Pos (blade));
		Assert.Equal (2, blade.DoorAnimator.GetInteger ("pos"));
		Assert.False (GenerateSphera.IsGenerateBulled);
		Mouse (432f, true, false);
		// Pressing again at 432 gives a different sphere colour from the first press at 648.
		Assert.Equal ((Color)new Color32 (36, 85, 114, 255), blade.renderlizer_sphere.material.color);
	}

	[Fact]
	public void SwipeTurnsByItsAxisAndCubeDownLeavesOnlyTheReverse () {
		sword blade = Start ("FreePlay");
		Scenes.Finger (TouchPhase.Began, 500f, 500f);
		// A mainly horizontal move, +200 in x and +50 in y, turns z negative.
		Scenes.Finger (TouchPhase.Moved, 700f, 550f);
		float z = blade.transform.rotation.z;
		Assert.True (z < 0f);
		// A move of -180 in x and +150 in y raises x above 0.05.
		Scenes.Finger (TouchPhase.Moved, 520f, 700f);
		float x = blade.transform.rotation.x;
		Assert.True (x > 0.05f);
		// While touching CubeDown, a further upward drag leaves x unchanged, but a downward one
		// still lowers it.
		blade.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = GameObject.Find ("CubeDown") });
		Scenes.Finger (TouchPhase.Moved, 520f, 900f);
		Assert.Equal (x, blade.transform.rotation.x);
		Scenes.Finger (TouchPhase.Moved, 520f, 300f);
		Assert.True (blade.transform.rotation.x < x);
		// After the collision exits, an upward drag raises x again.
		blade.gameObject.SendMessage ("OnCollisionExit", new Collision ());
		x = blade.transform.rotation.x;
		Scenes.Finger (TouchPhase.Moved, 520f, 900f);
		Assert.True (blade.transform.rotation.x > x);
	}

	[Fact]
	public void CatchDestroysTheBallAndPaysOnTopOfTheSavedCoins () {
		PlayerPrefs.SetInt ("money", 50);
		sword blade = Start ("TimePlay");
		Mouse (500f, true, false);
		Host.Frame (0.1f);
		GameObject ball = GameObject.Find ("bulled(Clone)");
		float time = Timer.time;
		blade.gameObject.SendMessage ("OnTriggerEnter", ball.AddComponent<Collider> ());
		Assert.DoesNotContain (ball, Host.scene);
		Assert.NotNull (GameObject.Find ("Explosion(Clone)"));
		Assert.Equal (1, GameControllerLevels.currentBallsCollected);
		// In TimePlay a catch adds 4 coins to the saved 50 and 6 s to the timer; the explosion is
		// gone after 2 s.
		Assert.Equal (54, PlayerPrefs.GetInt ("money"));
		Assert.Equal (time + 6f, Timer.time);
		Scenes.Run (2f);
		Assert.Null (GameObject.Find ("Explosion(Clone)"));
	}

	[Theory]
	[InlineData ("Levels", 6)]
	[InlineData ("FreePlay", 2)]
	[InlineData ("Tutorial", 0)]
	public void CatchPaysByMode (string levelType, int coins) {
		sword blade = Start (levelType);
		blade.gameObject.SendMessage ("OnTriggerEnter", new GameObject ("bulled(Clone)").AddComponent<Collider> ());
		Assert.Equal (coins, PlayerPrefs.GetInt ("money"));
		Assert.Equal (1, GameControllerLevels.currentBallsCollected);
	}

	[Fact]
	public void BallsComeOnlyWhileTheBladeIsHeld () {
		Start ("FreePlay");
		Scenes.Run (2f);
		Assert.Equal (0, Scenes.Balls ());
		Mouse (500f, true, false);
		Scenes.Run (2.5f);
		int balls = Scenes.Balls ();
		// No balls appear while idle; holding for 2.5 s yields at least 3, and releasing stops any
		// more for the next 3 s.
		Assert.True (balls >= 3);
		Mouse (500f, false, true);
		Scenes.Run (3f);
		Assert.Equal (balls, Scenes.Balls ());
	}

	[Fact]
	public void AtTimeOutTheGameEndsAndTheBladeIgnoresInput () {
		sword blade = Start ("TimePlay");
		Mouse (500f, true, false);
		Scenes.Run (30f);
		// Holding for 30 s in TimePlay runs the timer down to 0 and ends the game.
		Assert.True (GameControllerLevels.gameOver);
		Assert.Equal (0f, Timer.time);
		int balls = Scenes.Balls ();
		Color sphere = blade.renderlizer_sphere.material.color;
		Mouse (500f, false, true);
		Mouse (500f, true, false);
		Scenes.Run (3f);
		// After game over, release and press are ignored: pos stays 1, the sphere colour stays the
		// same and no balls are added.
		Assert.Equal (1, Pos (blade));
		Assert.Equal (sphere, blade.renderlizer_sphere.material.color);
		Assert.Equal (balls, Scenes.Balls ());
	}
}
