// Stand-in for the AdMob plug-in's banner and interstitial objects: no ads are fetched or shown;
// each call keeps what it was asked, so that the samples' clicks can be seen.
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour {
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public bool bannerShown;
	public float marginX, marginY;
	public Rules[] rules = new Rules[0];

	public void showBanner () {
		bannerShown = true;
	}

	public void hideBanner () {
		bannerShown = false;
	}

	// Fractions of the screen's width and height.
	public void setMargins (float x, float y) {
		marginX = x;
		marginY = y;
	}

	public void setRules (Rules[] rules, int count) {
		this.rules = rules.Take (count).ToArray ();
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public int shown;

	public void showInterstitialImmediately () {
		shown++;
	}
}
