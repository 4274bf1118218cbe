/*
 * Once gameplay requests it, swaps the player view and UI for the helicopter camera and animation,
 * restoring the UI and signalling completion five seconds later.
 */
using UnityEngine;

public class showHeli_animation : MonoBehaviour {
	public GameObject heli,heli_camera,fpsPlayer,fpsCamera,cf2,canvas;
	private bool condition=true;
	public static bool heliAnimation_ended=false;

	void Update () {
		if (condition) {
			if (GameplayGUI.showHeliAnimation == true) {
				showAnimation ();
				Invoke ("hideAnimation", 5);
				// Prevents retriggering while the flag stays true.
				condition = false;
			}
		}
	}

	void showAnimation(){
		canvas.SetActive (false);
		cf2.SetActive (false);
		fpsCamera.SetActive (false);
		fpsPlayer.SetActive (false);
		heli_camera.SetActive (true);
		heli.GetComponent<Animator> ().enabled=true;
	}

	void hideAnimation(){
		canvas.SetActive (true);
		heliAnimation_ended=true;
	}
}
