/*
 * Plays the helicopter exit once boxScript.objective1 is set. Entering this trigger shows a delay
 * panel. After two seconds it switches to the heli camera and sets objective2. At five seconds it
 * shows the level complete panel, freezes time and saves the level key.
 */
using UnityEngine;

public class showHeliAnim : MonoBehaviour {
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

	public static bool objective2;
	public static bool snow_heliEnter;


	 


	 
	public void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "Player") {
			snow_heliEnter = true;

			if (boxScript.objective1 == true) {

				cf2.SetActive (false);
				heli_anim_delay_pannel.SetActive (true);

				Invoke ("showAnimation", 2f);
				Invoke ("hideAnim", 5f);

			}
		}
	}

	/// <summary>
	/// snow_heliEnter only tracks presence; calls already queued in OnTriggerEnter still run if the
	/// player leaves.
	/// </summary>
	public void OnTriggerExit (Collider other){
		if (other.gameObject.tag == "Player") {
			snow_heliEnter = false;
		}
	}
	void showAnimation(){
		objective2_minimap_image.SetActive (false);

		heli_anim_delay_pannel.SetActive(false);

		fpsCamera.SetActive (false);
		fpsPlayer.SetActive (false);
		fpsVisiblebody.SetActive (false);
		fpsWeapons.SetActive (false);
		HeliCamera.SetActive (true);
		cf2.SetActive (false);
	
		heli.GetComponent<Animator> ().enabled = true;
		minimap.SetActive (false);
		minimapcamera.SetActive (false);
		objective2 = true;
	}

	/// <summary>
	/// Writes the same completion key that canvasManager_2.showLevelComplete writes.
	/// </summary>
	void hideAnim(){
		levelComplete_Pannel.SetActive (true);
		heli_anim_delay_pannel.SetActive (false);
		Time.timeScale = 0f;
		PlayerPrefs.SetInt ("level4 complete", 4);
		print ("level 4 value" + PlayerPrefs.GetInt ("level4 complete"));


	}

}
