/*
 * Keeps the static level4_gateTriggerSwitch true only while a collider tagged Player is inside
 * this trigger, clearing it on exit.
 */
using UnityEngine;

public class gateTrigger : MonoBehaviour {

	public static bool level4_gateTriggerSwitch = false;
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			
			level4_gateTriggerSwitch = true;
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
	
		if (other.gameObject.tag == "Player") {
			
			level4_gateTriggerSwitch = false;
		}
	}
}
