/*
 * Sets level4_objective2 once infoTextManager.SwitchPressed becomes true; nothing here clears it
 * again.
 */
using UnityEngine;

public class level4_objectiveManager : MonoBehaviour {
	public static bool level4_objective1=false,level4_objective2,level4_objective3,level4_objective4;


	void Update () {
		if (infoTextManager.SwitchPressed == true) {
			level4_objective2=true;
		}
	}
}
