/*
 * Aligns the ad banner to the parent's left, centred vertically, when this object's collider is
 * clicked.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
	private AdmobVNTIS admob;
	
	void Start () {
		admob = (AdmobVNTIS)
			GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[]{
			AdmobVNTIS.Rules.ALIGN_PARENT_LEFT,
			AdmobVNTIS.Rules.CENTER_VERTICAL};
		// The count 2 equals the two rules listed.
		admob.setRules (rules, 2);
	}
	
}
