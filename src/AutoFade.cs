/*
 * Covers the screen and swaps levels beneath it: LoadLevel makes an object that is kept through
 * level loads, and its coroutine raises alpha each frame by deltaTime over fadeOutTime, loads the
 * level once alpha reaches 1, lowers alpha by deltaTime over fadeInTime, then destroys the object,
 * while OnGUI draws a full-screen texture in the colour at that alpha.
 */
using UnityEngine;
using System.Collections;

public class AutoFade : MonoBehaviour {
	Color color;

	float alpha;

	// Covers the screen with color over fadeOutTime, loads the level, then uncovers it over fadeInTime.
	public static void LoadLevel (string level, float fadeOutTime, float fadeInTime, Color color) {
		GameObject go = new GameObject ("AutoFade");
		DontDestroyOnLoad (go);
		AutoFade fade = go.AddComponent<AutoFade> ();
		fade.color = color;
		fade.StartCoroutine (fade.Fade (level, fadeOutTime, fadeInTime));
	}

	IEnumerator Fade (string level, float fadeOutTime, float fadeInTime) {
		while (alpha < 1) {
			yield return new WaitForEndOfFrame ();
			alpha = Mathf.Clamp01 (alpha + Time.deltaTime / fadeOutTime);
		}
		Application.LoadLevel (level);
		while (alpha > 0) {
			yield return new WaitForEndOfFrame ();
			alpha = Mathf.Clamp01 (alpha - Time.deltaTime / fadeInTime);
		}
		Destroy (gameObject);
	}

	void OnGUI () {
		color.a = alpha;
		GUI.color = color;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
