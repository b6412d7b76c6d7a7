// Stand-in for the level-manager plug-in (MadLevelManager): a sprite with its mouse delegates and a
// scale animation, the player's profile in PlayerPrefs, level reloading and the loading screen.
using System;
using UnityEngine;

namespace MadLevelManager {

	public class MadSprite : MonoBehaviour {
		public float fillValue;
		public Action<MadSprite> onMouseEnter, onMouseExit, onMouseDown, onTap;

		Vector3 scaleFrom, scaleTo;
		float scaleTime, scaleElapsed;

		// Eases localScale to scale over time seconds; the ease type is not told apart here.
		public void AnimScaleTo (Vector3 scale, float time, MadiTween.EaseType easing) {
			scaleFrom = transform.localScale;
			scaleTo = scale;
			scaleTime = time;
			scaleElapsed = 0f;
		}

		void Update () {
			if (scaleElapsed < scaleTime) {
				scaleElapsed += Time.deltaTime;
				transform.localScale = Vector3.Lerp (scaleFrom, scaleTo, scaleElapsed / scaleTime);
			}
		}

		void OnMouseEnter () {
			if (onMouseEnter != null) onMouseEnter (this);
		}

		void OnMouseExit () {
			if (onMouseExit != null) onMouseExit (this);
		}

		void OnMouseDown () {
			if (onMouseDown != null) onMouseDown (this);
		}
	}

	public class MadiTween {
		public enum EaseType { easeOutElastic }
	}

	public static class MadLevelProfile {
		// The profile is kept in PlayerPrefs under "profile".
		public static void Reset () {
			PlayerPrefs.DeleteKey ("profile");
		}
	}

	public static class MadLevel {
		public static void ReloadCurrent () {
			Application.LoadLevel (Application.loadedLevelName);
		}
	}

	// The host sets progress, 0 to 1, as the level loads.
	public class MadLevelLoadingScreen : MonoBehaviour {
		public float progress;
	}
}
