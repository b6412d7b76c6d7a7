/*
 * Sets both ad banner margins to 0.3 when this object's collider is clicked.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	private AdmobVNTIS admob;
	
	void Start () {
		admob = (AdmobVNTIS)
			GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		admob.setMargins (0.3f, 0.3f);
	}
	
}
