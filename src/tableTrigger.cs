/*
 * Keeps a static flag true while an object tagged Player is inside this trigger, for
 * infoTextManager's table stage. The flag is cleared on exit.
 */
using UnityEngine;

public class tableTrigger : MonoBehaviour {
	public static bool level4_table_trigger_enter=false;

	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			level4_table_trigger_enter = true;
		}
	}

	public void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Player") {
			level4_table_trigger_enter = false;
		}
	}
}
