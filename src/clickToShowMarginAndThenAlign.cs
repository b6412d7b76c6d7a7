/*
 * On a click, sets the banner margins and then aligns the banner to the parent's bottom.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	private AdmobVNTIS admob;
	
	void Start () {
		admob = (AdmobVNTIS)
			GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		admob.setMargins (0.1f, 0f);
		AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[]{
			AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM};
		// The count passed matches the array's one rule.
		admob.setRules (rules, 1);
	}
	
}
