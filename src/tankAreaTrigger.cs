/*
 * Tracks whether the player has left the tank area, starting false, and ShowExplosion uses it to
 * choose which blast plays.
 */
using UnityEngine;

public class tankAreaTrigger : MonoBehaviour {

	public static bool tank_area_left;


	public void OnTriggerEnter(Collider other)
	{
		
		if (other.gameObject.tag == "Player") {
			tank_area_left = false;
		}
	}
	public void OnTriggerExit(Collider other)
	{
		
		if (other.gameObject.tag == "Player") {
			tank_area_left = true;

		}
	}


}
