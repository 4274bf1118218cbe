/*
 * Holds the static flag level4_table_trigger_enter true while a "Player"-tagged object is inside
 * this trigger collider, and false after it exits.
 */
using UnityEngine;
using UnityEngine.UI;

public class level4_table_trigger : MonoBehaviour {

	public static bool level4_table_trigger_enter = false;
	
	public void OnTriggerEnter (Collider other) {
		
		if(other.gameObject.tag =="Player"){
			print("entered");
			level4_table_trigger_enter = true;
		}
		
	}
	
	
	public void OnTriggerExit(Collider other){
		
		if(other.gameObject.tag =="Player")
		{
			print("left");
			level4_table_trigger_enter = false;
		}
		
	}
	
}
