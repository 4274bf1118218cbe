/*
 * Flips the static hideTree flag each time an object tagged exactly "player" enters, so entries
 * alternate between hiding and showing the trees.
 */
using UnityEngine;

public class level1_tree_trigger : MonoBehaviour {

	/// <summary>
	/// Holds the last value set so each entry can set the opposite one.
	/// </summary>
	private bool aretreeHidden ;

	public static bool hideTree = false;

	// Use this for initialization
	void Start () {
		aretreeHidden = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "player" && !aretreeHidden) {

			hideTree = true;
			aretreeHidden = true;
			print ("123");
		} else if(other.gameObject.tag == "player" && aretreeHidden) {

			hideTree = false;
			aretreeHidden = false;
			print ("321");
		}
	}
}
