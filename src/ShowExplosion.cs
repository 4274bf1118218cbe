/*
 * Plays the time-bomb blast once the countdown in desert_canvasManager2 runs out. It picks one of
 * two versions by whether the player is still in the tank area, and restores the player view 8
 * seconds later.
 */
using UnityEngine;

public class ShowExplosion : MonoBehaviour {

	public GameObject explosion1;
	public GameObject explosion2;
	public GameObject explosion_camera;
	public GameObject fpsPlayer;
	public GameObject fpsCamera;
	public GameObject fpsVisibleBody;
	public GameObject fpsWeapons;
	public GameObject grenadeClone;
	public GameObject timeBomb1;
	public GameObject timebom2;
	public GameObject controlFreak;
	public GameObject canvas;


	/// <summary>
	/// Cleared by whichever show method runs first, so Update starts the blast only once per scene
	/// load.
	/// </summary>
	private bool updateCondition = true;


	void Start () {
		print ("desert_canvasManager2.isTimebomb_timeUp   " + desert_canvasManager2.isTimebomb_timeUp);
		print ("tankAreaTrigger.tank_area_left    " + tankAreaTrigger.tank_area_left);
		// Static values outlive a scene load, so the shared time-up flag is cleared here to stop a
		// leftover value from firing the blast at load.
		desert_canvasManager2.isTimebomb_timeUp = false;
		grenadeClone.SetActive (false);
	}
	
	void Update () {
		print ("desert_canvasManager2.isTimebomb_timeUp    " + desert_canvasManager2.isTimebomb_timeUp);

		// The player has left the tank area: cut to the explosion camera with the controls and
		// canvas hidden.
		if (desert_canvasManager2.isTimebomb_timeUp && tankAreaTrigger.tank_area_left) {
			if (updateCondition) {
				Show_explosion ();
				Invoke ("hideExplosion", 8);
			}
		} else if (desert_canvasManager2.isTimebomb_timeUp && !tankAreaTrigger.tank_area_left) {
			if(updateCondition)
			{
				// The player is still in the tank area: the blasts and the grenade clone appear
				// without a camera switch, and the player keeps control.
				showExplosion2();
				Invoke ("hideExplosion", 8);
			}
		}

	}


	void Show_explosion()
	{
		controlFreak.SetActive (false);
		canvas.SetActive (false);
		explosion1.SetActive (true);
		explosion2.SetActive (true);
		explosion_camera.SetActive (true);
		fpsPlayer.SetActive (false);
		fpsCamera.SetActive (false);
		fpsVisibleBody.SetActive (false);
		fpsWeapons.SetActive (false);
		updateCondition = false;
		timebom2.SetActive (false);
		timeBomb1.SetActive (false);
	}
	/// <summary>
	/// Undoes Show_explosion for either branch: the FPS rig and UI come back on and the bombs stay
	/// hidden.
	/// </summary>
	void hideExplosion()
	{
		controlFreak.SetActive (true);
		canvas.SetActive (true);
		explosion1.SetActive (false);
		explosion2.SetActive (false);
		explosion_camera.SetActive (false);
		fpsPlayer.SetActive (true);
		fpsCamera.SetActive (true);
		fpsVisibleBody.SetActive (true);
		fpsWeapons.SetActive (true);
		updateCondition = false;
		timebom2.SetActive (false);
		timeBomb1.SetActive (false);
	}

	void showExplosion2()
	{
		explosion1.SetActive (true);
		explosion2.SetActive (true);
		grenadeClone.SetActive (true);
		updateCondition = false;
		timebom2.SetActive (false);
		timeBomb1.SetActive (false);
	}

}
