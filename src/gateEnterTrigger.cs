/*
 * Raises a static flag when the player enters, and desert_canvasManager2 clears it on its end
 * screens.
 */
using UnityEngine;

public class gateEnterTrigger : MonoBehaviour {

	public static bool playerEnterdTheGate = false;

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			print ("player entered the gate");
			playerEnterdTheGate = true;
		}
	}
}
