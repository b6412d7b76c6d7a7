using UnityEngine;

public class GameControllerLevels : MonoBehaviour {
	public static bool gameOver;

	public static int money;

	public static int currentBallsCollected;

	// A game begins: coins are read back, so that catches add to the saved ones.
	void Start () {
		gameOver = false;
		currentBallsCollected = 0;
		money = PlayerPrefs.GetInt ("money");
	}
}
