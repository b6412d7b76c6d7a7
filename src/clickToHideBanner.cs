using UnityEngine;

public class clickToHideBanner : MonoBehaviour {
	private AdmobVNTIS x;
	
	/// <summary>
	/// Needs an active object named AdmobVNTISObject when Start runs.
	/// </summary>
	void Start () {
		x = (AdmobVNTIS)
			GameObject.Find ("AdmobVNTISObject").GetComponent ("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		x.hideBanner ();
	}
	
}
