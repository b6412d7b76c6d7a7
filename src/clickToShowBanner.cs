using UnityEngine;

public class clickToShowBanner : MonoBehaviour {
	private AdmobVNTIS admob;

	void Start () {
		// Needs an active object named AdmobVNTISObject when Start runs.
		admob = (AdmobVNTIS)
			GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
	}
	
	/// <summary>
	/// Shows the banner on each click of this object's collider.
	/// </summary>
	void OnMouseDown() {
		admob.showBanner();
		// Needs a GUIText here; e.g. width 1080 shows 324.
		guiText.text = (0.3*Screen.width) + " " + (0.3*Screen.height);
	}
	
}
