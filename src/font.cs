/*
 * Assigns the TextMesh a font from mainmanu.mmanu.Fonts at index mainmanu.mmanu.i.
 */
using UnityEngine;

public class font : MonoBehaviour {
	public TextMesh text;

	private void Start() {
		text.font = (Font)mainmanu.mmanu.Fonts[(int)mainmanu.mmanu.i];
	}
}
