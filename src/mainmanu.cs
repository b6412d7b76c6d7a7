using UnityEngine;

public class mainmanu : MonoBehaviour {
	public static mainmanu mmanu;

	// The fonts offered, and the index of the chosen one.
	public Object[] Fonts;

	public float i;

	void Awake () {
		mmanu = this;
	}
}
