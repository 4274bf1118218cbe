/*
 * Tracks whether an object tagged "player" is inside this trigger and keeps near and far as
 * opposites. Both stay false until the first enter or exit event.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class level3_switch : MonoBehaviour {

	public Text buttonPress;

	public bool near;
	public bool far;
	void Start () {
	
	}
	

	void Update () {
	
	}

	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag =="player") {
			near = true;
			far = false;
			print ("enter");
		}
	}
	public void OnTriggerExit(Collider other){
		if(other.gameObject.tag =="player")
		{
			near = false;
			far = true;
			print ("exit");
		}
	}
}
