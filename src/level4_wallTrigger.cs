/*
 * Publishes, through a static flag, whether an object tagged Player is inside this trigger
 * collider. Entering sets the flag and leaving clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level4_wallTrigger : MonoBehaviour {
	public static bool PlayerEntered;

	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			PlayerEntered=true;
		}
	}

	public void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Player") {
			PlayerEntered = false;
		}
	}
}
