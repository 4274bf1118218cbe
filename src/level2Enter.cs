/*
 * Raises a static flag when the player enters this trigger, and desert_canvasManager2 clears it on
 * its end screens.
 */
using UnityEngine;

public class level2Enter : MonoBehaviour {

	public static bool plyerReachedThe_tower = false;

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			print ("player entered the gate");
			plyerReachedThe_tower = true;
		}
	}
}
