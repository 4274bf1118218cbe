/*
 * Runs an ending sequence when the player enters this trigger after both bombs are active. At two
 * seconds it switches to the heli camera, and at five it disables Parent's Animator and enables
 * the rocket camera. At six seconds it enables explosions. Nine seconds after the camera switch,
 * it shows the level complete panel, freezes time and saves progress.
 */
using UnityEngine;

public class rocket_heliAnim : MonoBehaviour {

	public GameObject fpsPlayer;
	public GameObject fpsCamera;
	public GameObject fpsVisiblebody;
	public GameObject fpsWeapons;
	public GameObject HeliCamera;
	public GameObject heli;
	public GameObject cf2;
	public GameObject heli_anim_delay_pannel;
	public GameObject levelComplete_Pannel;

	public GameObject objective2_minimap_image;
	public GameObject minimap;
	public GameObject minimapcamera;
	public GameObject explosions;
	public GameObject rocketCamera;
	public GameObject Parent;

	public static bool objective2;
	public static bool snow_heliEnter;






	public void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "Player") {
			snow_heliEnter = true;

			// The IsInvoking check on hideAnim stops a re-entry within the first five seconds from
			// queueing a second sequence.
			if (bombScript_snow.bombsActvated == true && !IsInvoking ("hideAnim")) {

				cf2.SetActive (false);

				Invoke ("showAnimation", 2f);
				Invoke ("hideAnim", 5f);
				Invoke ("enableExplosions", 6f);


			}
		}
	}

	public void OnTriggerExit (Collider other){
		if (other.gameObject.tag == "Player") {
			snow_heliEnter = false;
		}
	}
	void showAnimation(){
		objective2_minimap_image.SetActive (false);

		fpsCamera.SetActive (false);
		fpsPlayer.SetActive (false);
		fpsVisiblebody.SetActive (false);
		fpsWeapons.SetActive (false);
		HeliCamera.SetActive (true);
		cf2.SetActive (false);

		heli.GetComponent<Animator> ().enabled = true;
		minimap.SetActive (false);
		minimapcamera.SetActive (false);
	}

	void enableExplosions(){
		explosions.SetActive (true);
		print ("enabled explosions");

	}

	void hideAnim(){
		Parent.GetComponent<Animator> ().enabled = false;
		rocketCamera.SetActive (true);
		Invoke ("rocketAnimend", 9f);

	}
	void rocketAnimend(){
		levelComplete_Pannel.SetActive (true);
		Time.timeScale = 0f;
		PlayerPrefs.SetInt ("level11 complete", 4);

	}
}
