using UnityEngine;

public class GenerateSphera : MonoBehaviour {
	// Set by the sword while the blade is held.
	public static bool IsGenerateBulled;

	// Its copies are named "bulled(Clone)", the name the sword catches.
	public GameObject bulled;

	float nextTime;

	void Update () {
		if (IsGenerateBulled && !GameControllerLevels.gameOver && Time.time >= nextTime) {
			Instantiate (bulled, transform.position, Quaternion.identity);
			nextTime = Time.time + 1f;
		}
	}
}
