/*
 * Drives a level's objective chain by polling shared trigger flags every frame. Entering the gate
 * shows a message. Uploading at the server sets objective1, and fixing bombs at both oil tankers
 * sets objective2. Start resets the static objective flags so a reloaded scene begins with none
 * complete. Prompts go to infoText, while completion messages go to objectiveIndicaor and are
 * cleared three seconds later by an Invoke of hide_objectiveIndicator.
 */
using UnityEngine;
using UnityEngine.UI;

public class canvasManager_1 : MonoBehaviour {
	public static bool objective1 = false, objective2 = false, objective3 = false;
	public GameObject gateTrigger_object;
	public GameObject server_triggerObject;
	public GameObject Bomb1,bomb2, lptp_image1, lptp_image2, arrow1, arrow2;
	public Text objectiveIndicaor;
	public Text infoText;

	/// <summary>
	/// gateKey records that the gate flag was seen set, so the gate trigger object is deactivated
	/// only after the flag drops back to false.
	/// </summary>
	bool gateKey = false;
	bool tank1_key = false, tank2_key = false;
	bool bomb1Fixed = false, bomb2Fixed = false;

	void Start(){
		objective1 = false;
		objective2 = false;
		objective3 = false;
		objectiveIndicaor.text = string.Empty; 
		infoText.text = string.Empty;
		lptp_image1.SetActive (true);

	}

	void Update(){
		checkGateEnter ();
		checkServerTrigger ();
		checkOilTanker_triggers ();
		checkBombFixed ();
	}


	void checkGateEnter(){
		if (gateEnter_desert_trigger.desertGateTrigger == true) {
			objectiveIndicaor.text = "You enterd the Enemy Base";
			gateKey = true;
			Invoke ("hide_objectiveIndicator", 3f);

		} else if (gateEnter_desert_trigger.desertGateTrigger == false && gateKey == true) {
			gateTrigger_object.SetActive (false);
			gateKey = false;

		}

	}


	void checkServerTrigger(){
		if (server_trigger.server_enterTrigger == true) {

			if (objective1 == false) {
				infoText.text = "Upload virus now!";

			}
			if (InputControl.usebutton == true && objective1 == false) {
				infoText.text = string.Empty;
				lptp_image2.SetActive (true);
				objective1 = true;
				objectiveIndicaor.text = "Virus Uploaded...Objective 1 complete";
				Invoke ("hide_objectiveIndicator", 3f);


			}
		}
		// Once the upload is done and the player is outside, this clears the prompt and
		// deactivates the server trigger object.
		if(server_trigger.server_enterTrigger == false && objective1 == true){
			infoText.text = string.Empty;
			server_triggerObject.SetActive (false);
		}
	}

	void checkOilTanker_triggers(){
		// Bombs can be attached only after objective1. Use input inside a tanker trigger activates
		// that tanker's bomb and hides its arrow.
		if (oilTanker1_trigger.tanker1_trigger == true && objective1 == true){
			if (tank1_key == false) {
				infoText.text = "Attach bom now....";

			} if (InputControl.usebutton == true) {
				Bomb1.SetActive (true);
				bomb1Fixed = true;
				arrow1.SetActive (false);

			}
		}
		// Clears the attach prompt once this tanker's bomb is fixed, overriding the text set just
		// above in the same frame.
		if(oilTanker1_trigger.tanker1_trigger == true && objective1 == true && bomb1Fixed == true){
			infoText.text = string.Empty;
			
		}


		if (oilTanker2_trigger.tanker2_trigger == true && objective1 == true){
			if (tank2_key == false) {
				infoText.text = "Attach bom now....";

			}
			if (InputControl.usebutton == true) {

				bomb2.SetActive (true);
				bomb2Fixed = true;
				arrow2.SetActive (false);

			}
		}

		if(oilTanker2_trigger.tanker2_trigger == true && objective1 == true && bomb2Fixed == true){
			infoText.text = string.Empty;

		}

	}

	/// <summary>
	/// objective2 becomes true in the first frame both bombs are fixed, in either order, and
	/// nothing here clears it.
	/// </summary>
	void checkBombFixed(){
		if (bomb1Fixed == true && bomb2Fixed == true) {
			objective2 = true;

		}

	}

	void check_heliTrigger(){
		if(Desert_heliTrigger.desert_heli_trigger == true){
			if (objective1 == true && objective2 == true) {
				objectiveIndicaor.text = "Objective 3 Complete";

			} else {
				objectiveIndicaor.text = "First complete Objective1 and objective2";

			}
		}
		if(Desert_heliTrigger.desert_heli_trigger == false){
			objectiveIndicaor.text = string.Empty;
		}



	}
	void hide_objectiveIndicator(){
		objectiveIndicaor.text = string.Empty;
	}




}
