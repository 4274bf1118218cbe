/*
 * Each frame, once both bomb objects are active in the hierarchy, this sets the shared
 * bombsActvated flag and hides a minimap item found by its path.
 */
using UnityEngine;

public class bombScript_snow : MonoBehaviour {

	public static bool bombsActvated = false;
	public GameObject bomb1, bomb2, minimapicon;

	void Awake(){
		
	}
	void Update(){
		if (bomb1.activeInHierarchy == true && bomb2.activeInHierarchy == true) {
			bombsActvated = true;
			GameObject minimapItem = GameObject.Find ("MiniMap2D/MiniMapCanvas2D/MiniMap - BackGround/Item[Button](Clone)");
			if (minimapItem != null) {
				minimapItem.SetActive (false);
			}
		
		}
	}
}
