/*
 * Keeps a static flag true while an object tagged Player is inside this trigger, for
 * infoTextManager's plane check. The flag starts false and is cleared on exit.
 */
using UnityEngine;

public class plane_trigger : MonoBehaviour {
	public static bool level4_planeTrigger=false;


	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			level4_planeTrigger = true;
		} 
	}

	public void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Player") {
			level4_planeTrigger = false;
		} 
	}
}
