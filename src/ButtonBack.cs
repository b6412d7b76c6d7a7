/*
 * Wires the scene's ButtonBack button to fade into the MainMenu scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class ButtonBack : MonoBehaviour {

	public Button gobuttonNext;


	void Start () {
		// Overwrites any Inspector assignment and needs an active object named ButtonBack.
		gobuttonNext = GameObject.Find ("ButtonBack").GetComponent<Button> ();
		gobuttonNext.onClick.AddListener (() => 
		                                  {
			AutoFade.LoadLevel("MainMenu", 1, 1, Color.black);
		});

	}
		
		
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
