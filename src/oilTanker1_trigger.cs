/*
 * Static flag that is true while the player stands at the first tanker, and desert_canvasManager
 * uses it to place bomb one.
 */
using UnityEngine;

public class oilTanker1_trigger : MonoBehaviour {

	public static bool tanker1_trigger;

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			tanker1_trigger = true;
		}
	}
	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			tanker1_trigger = false;
		}
	}
}
