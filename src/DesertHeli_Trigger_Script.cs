/*
 * Starts the helicopter ending when the player walks into this trigger after both desert
 * objectives are done. A delay panel shows first, then the first-person rig is swapped for the
 * helicopter camera and animators. A static flag later tells desert_canvasManager2 that the
 * sequence is over.
 */
using UnityEngine;

public class DesertHeli_Trigger_Script : MonoBehaviour {

	public GameObject heli;
	public GameObject heliFan;
	public GameObject heliCamera;
	public GameObject fpsCamera;
	public GameObject fpsPlayer;
	public GameObject fpsVisibleBody;
	public GameObject fpsWeapons;
	public GameObject cf2;
	public GameObject heli_anim_delay_pannel;
	public GameObject minimap;
	public GameObject minimapCamera;
	public GameObject objective3_minimap_image;

	public GameObject image1;
	public GameObject image2;


	/// <summary>
	/// Mirrors whether the player is inside the trigger: set on enter, cleared on exit.
	/// </summary>
	public static bool desert_heli_animation_trigger;

	/// <summary>
	/// desert_canvasManager2 polls this each frame to show level complete, and clears it again
	/// through resetLevel.
	/// </summary>
	public static bool desert_heliAnimation_ended = false;

	void Start () {
		heliCamera.SetActive (false);
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			print("entered");
			desert_heli_animation_trigger = true;
			if (desert_canvasManager.objective1 && desert_canvasManager.objective2) {
				//show animation timer text
				heli_anim_delay_pannel.SetActive(true);
				//disable control freal UI
				cf2.SetActive(false);
				// The panel stays up for 2 seconds before showAnimation swaps cameras, and about 8
				// seconds after entry the ended flag is raised.
				Invoke ("showAnimation", 2);
				Invoke ("hideAnimation", 8);
			}
		}
	}

	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			desert_heli_animation_trigger = false;
		}
	}


	void showAnimation()
	{
		image1.SetActive (false);
		image2.SetActive (false);
		heli_anim_delay_pannel.SetActive (false);
		fpsCamera.SetActive (false);
		fpsPlayer.SetActive (false);
		fpsVisibleBody.SetActive (false);
		fpsWeapons.SetActive (false);
		heliCamera.SetActive (true);
		heli.GetComponent<Animator> ().enabled = true;
		heliFan.GetComponent<Animator> ().enabled = true;
		minimap.SetActive (false);
		minimapCamera.SetActive (false);
		objective3_minimap_image.SetActive (false);
		Invoke ("hideAnimation",8);
	}
	void hideAnimation()
	{
		desert_heliAnimation_ended = true;
	}
}
