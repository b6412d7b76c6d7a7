/*
 * Hides the ad banner when this object's collider is clicked.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {
	private AdmobVNTIS admob;
	
	void Start () {
		admob = (AdmobVNTIS)
			GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		admob.hideBanner ();
	}
	
}
