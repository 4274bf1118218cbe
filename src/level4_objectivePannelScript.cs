/*
 * Writes "Completed" into each of four rows once the matching infoTextManager objective flag is
 * true, and never changes it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class level4_objectivePannelScript : MonoBehaviour {
	public Text text1,text2,text3,text4;

	void Start () {
		
	}


	void Update () {

		if(infoTextManager.objective1){
			text1.text="Completed";
		}
		if(infoTextManager.objective2){
			text2.text="Completed";
		}
		if(infoTextManager.objective3){
			text3.text="Completed";
		}
		if(infoTextManager.objective4){
			text4.text="Completed";
		}
	}
}
