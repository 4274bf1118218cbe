/*
 * Sets the shared gate_Collider flag while an object tagged Player is inside this trigger
 * collider.
 */
using UnityEngine;

public class gateCollider : MonoBehaviour {

	public static bool gate_Collider;
	public void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "Player") {
			gate_Collider = true;
		}
	}

	public void OnTriggerExit (Collider other){
		if (other.gameObject.tag == "Player") {
			gate_Collider = false;
		}
	}
}
