/*
 * Sets the shared static flag level3heliTrigger to true while an object tagged "Player" is inside
 * this trigger collider, and clears it when that object leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class level3_heli_trigger : MonoBehaviour {

	public static bool level3heliTrigger = false;
	public void OnTriggerEnter (Collider other) {

		if(other.gameObject.tag =="Player"){
			
			print("playerEntered_generator_trigger");
			level3heliTrigger = true;
		}
		
	}


	public void OnTriggerExit(Collider other){

		if(other.gameObject.tag =="Player")
		{
			print("left");
			level3heliTrigger = false;
		}
		
	}
	
}
