using UnityEngine;

public class Timer : MonoBehaviour {
	// Seconds left in TimePlay; each caught ball adds 6.
	public static float time;

	void Update () {
		if (GameControllerLevels.gameOver)
			return;
		time -= Time.deltaTime;
		if (time <= 0) {
			time = 0;
			GameControllerLevels.gameOver = true;
		}
	}
}
