using UnityEngine;

// Sample script : immediately show an interstitial when user clicks on an object.
public class clicktoloadinterstitial : MonoBehaviour {
	private AdmobVNTIS_Interstitial interstitial;
	
	/// <summary>
	/// Needs an active object named AdmobVNTISInterstitialObject when Start runs.
	/// </summary>
	void Start () {
		interstitial = (AdmobVNTIS_Interstitial)
			GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent ("AdmobVNTIS_Interstitial");
	}
	
	void OnMouseDown() {
		// Shows at once on click, with no preload step here.
		interstitial.showInterstitialImmediately ();
	}
	
}
