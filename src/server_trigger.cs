/*
 * Static flag that is true while the player is inside the server area, and desert_canvasManager
 * reads it for the virus upload prompt and Use.
 */
using UnityEngine;

public class server_trigger : MonoBehaviour {

	public static bool server_enterTrigger;

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			server_enterTrigger = true;

		}
	}
	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			server_enterTrigger = false;
		}
	}
		
}
