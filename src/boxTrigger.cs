/*
 * Sets the shared box_Trigger flag while an object tagged Player is inside this trigger collider.
 */
using UnityEngine;

public class boxTrigger : MonoBehaviour {

	public static bool box_Trigger;
	public void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "Player") {
			box_Trigger = true;
		}
	}

	public void OnTriggerExit (Collider other){
		if (other.gameObject.tag == "Player") {
			box_Trigger = false;
		}
	}
}
