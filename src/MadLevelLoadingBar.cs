/*
 * Mirrors the loading screen's progress onto this object's sprite fill every frame.
 */
using UnityEngine;
using MadLevelManager;

public class MadLevelLoadingBar : MonoBehaviour {
	private MadLevelLoadingScreen loadingScreen;
	private MadSprite bar;

	void Start () {
		loadingScreen = FindObjectOfType(typeof(MadLevelLoadingScreen)) as MadLevelLoadingScreen;
		bar = GetComponent<MadSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// Polling each frame keeps the bar in step without events.
		bar.fillValue = loadingScreen.progress;
	}
}
