using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	private AdmobVNTIS x;
	
	/// <summary>
	/// Needs an active object named AdmobVNTISObject when Start runs.
	/// </summary>
	void Start () {
		x = (AdmobVNTIS)
			GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		// Fractional margins, same 0.3 as clickToShowBanner displays.
		x.setMargins (0.3f, 0.3f);
	}
	
}
