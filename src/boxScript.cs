/*
 * Shows a pickup prompt while the player is in the box trigger. When the use input is set, it
 * hides the box and its minimap image and latches objective1.
 */
using UnityEngine;
using UnityEngine.UI;

public class boxScript : MonoBehaviour {
	public static bool objective1 = false;

	public GameObject box;
	public GameObject objective1_nimimap_image;
	public Text infoText;




	void Start(){
		infoText.text = string.Empty;
	}

	void Update(){
		// Once objective1 is true nothing below runs again, so the prompt never returns after
		// pickup.
		if (objective1 == false) {
			if (boxTrigger.box_Trigger == true) {
				infoText.text = "Tap 'USE' to pickup the Medical Box";
				if (InputControl.usebutton == true) {
					box.SetActive (false);
					objective1 = true;
					infoText.text = string.Empty;
					objective1_nimimap_image.SetActive (false);
				}
			}else if(boxTrigger.box_Trigger == false){
				print ("sljfljdd");
				infoText.text = string.Empty ;
			}
		
		}




	}
}
