/*
 * Keeps a static flag true while the player is inside this trigger and false after the player
 * leaves, for other scripts to poll.
 */
using Ultimate;
using UnityEngine;

public class level3_generater_collider : MonoBehaviour {


	public static bool playerEntered_generator_trigger = false;

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			playerEntered_generator_trigger = true;

		}
	}

	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			playerEntered_generator_trigger = false;

		}
	}
}
