/*
 * Keeps a static flag true while the player is inside this trigger, and desert_canvasManager polls
 * it to see the player enter and leave the enemy base.
 */
using UnityEngine;

public class gateEnter_desert_trigger : MonoBehaviour {

	public static bool desertGateTrigger;
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			desertGateTrigger = true;
			print ("entered");
		}
	}
	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			desertGateTrigger = false;
			print ("left");
		}
	}
}
