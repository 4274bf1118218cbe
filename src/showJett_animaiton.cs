/*
 * Once objective 4 is set, switches to jett_camera and runs the jet Animator. After five seconds
 * it sets jetAnimation_ended for level4_GUI, stores 6 under the "level6 complete" PlayerPrefs key
 * and freezes time.
 */
using UnityEngine;

public class showJett_animaiton : MonoBehaviour {
	public GameObject jett,jett_camera,fpsPlayer,fpsCamera,objective4_minimap_image,cf2,canvas,minimap_pannel;
	private bool condition=true;
	public static bool jetAnimation_ended=false;

	void Update () {
		if (condition) {
			if (infoTextManager.objective4 == true) {
				showAnimation ();
				// Invoke counts scaled time, so pausing during these five seconds delays the end
				// of the cutscene.
				Invoke ("hideAnimation", 5);
				condition = false;
			}
		}
	}

	void showAnimation(){
		canvas.SetActive (false);
		cf2.SetActive (false);
		fpsCamera.SetActive (false);
		fpsPlayer.SetActive (false);
		jett_camera.SetActive (true);
		jett.GetComponent<Animator> ().enabled=true;
		objective4_minimap_image.SetActive (false);


	}

	void hideAnimation(){
		canvas.SetActive (true);
		cf2.SetActive (false);
		minimap_pannel.SetActive (false);
		jetAnimation_ended=true;
		PlayerPrefs.SetInt ("level6 complete", 6);
		Time.timeScale=0;

	}
}
