/*
 * Runs the desert mission objectives by polling static flags that the trigger scripts set, showing
 * prompts and status text, and raising objective1 and objective2 for the other managers. The
 * server upload must come first, because the oil tanker bombs accept Use only once objective1 is
 * true. Placing both bombs then raises objective2, which starts the bomb countdown in
 * desert_canvasManager2. The static flags outlive a scene load, so Start and
 * desert_canvasManager2.resetLevel clear them.
 */
using UnityEngine;
using UnityEngine.UI;
using Ultimate;

public class desert_canvasManager : MonoBehaviour {

	public GameObject gateTrigger_object;//trigger to enable while player enter the desert gate....
	public GameObject server_triggerObject;//trigger arround server
	public GameObject Bomb1;//desert bomb1
	public GameObject bomb2;// desert bomb2
	public GameObject lptp_image1;//image 1
	public GameObject lptp_image2;//image 2
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject timeBombText;

	public GameObject minimap_pannel;
	public GameObject objective1_minimap_image;
	public GameObject objective2_minimap_iamge;

	public GameObject soundOnButton;
	public GameObject soundOffbutton;

	public Text objectiveIndicaor;
	public Text infoText;


	/// <summary>
	/// Raised while the player is in the gate trigger, then used after the player leaves to switch
	/// that trigger off.
	/// </summary>
	public static bool gateKey = false;//if press enabled...
	public static bool tank1_key;//if press enabled...
	public static bool tank2_key;//if press enabled...
	public static bool bomb1Fixed;
	public static bool bomb2Fixed;
	public static bool objective1;
	public static bool objective2;
	public static bool objective3;

	/// <summary>
	/// Keeps the bombs-fixed message from repeating every frame.
	/// </summary>
	bool some_condition;//used to show objective indicator text one time...


	/// <summary>
	/// Sets the shared audio flag that desert_canvasManager2 reads in its Start, and swaps which
	/// sound button is shown.
	/// </summary>
	public void musicOn()
	{
		sound_manager.isAudio_enabled = true;
		soundOnButton.SetActive (false);
		soundOffbutton.SetActive (true);
	}

	public void musicOff()
	{
		sound_manager.isAudio_enabled = false;
		soundOffbutton.SetActive (false);
		soundOnButton.SetActive (true);
	}

	// Use this for initialization
	void Start ()
	{

		objective1 = false;
		objective2 = false;
		objective3 = false;
		objectiveIndicaor.text = string.Empty;
		infoText.text = string.Empty;

		lptp_image1.SetActive (true);
	}



	// Update is called once per frame
	void Update () 
	{
		checkGateEnter ();
		checkServerTrigger ();
		checkOilTanker_triggers ();
		checkBombFixed ();

		// Hides the bomb text once the whole-second countdown in desert_canvasManager2 reaches 0.
		if (desert_canvasManager2.mytime < 1) {
			timeBombText.SetActive (false);
		}
	}

	void checkGateEnter()
	{
		if (gateEnter_desert_trigger.desertGateTrigger) {
			objectiveIndicaor.text = "You enterd the Enemy Base";
			gateKey = true;
			Invoke ("hide_objectiveIndicator", 3);
		}
		else if(!gateEnter_desert_trigger.desertGateTrigger && gateKey)
		{
			// After the player has entered and then left the gate, the gate trigger object is
			// switched off, so this branch runs once.
			gateTrigger_object.SetActive (false);
			gateKey = false;

		}
	}

	void checkServerTrigger()
	{
		if (server_trigger.server_enterTrigger) {
			if (!objective1) {
				infoText.text = "Press 'USE' to Upload virus!";
			}
			// Use counts only inside the server trigger, and the objective1 check makes the upload
			// happen once.
			if (InputControl.usebutton == true) {
				if (!objective1) {
					infoText.text = string.Empty;
					lptp_image2.SetActive (true);
					objective1 = true;
					objectiveIndicaor.text = "Virus Uploaded...Objective 1 complete";
					Invoke ("hide_objectiveIndicator", 3);
					objective1_minimap_image.SetActive (false);
				}
			}
		}
		// Once the upload is done and the player walks out, the server trigger is removed.
		if (!server_trigger.server_enterTrigger && objective1) {
			infoText.text = string.Empty;
			server_triggerObject.SetActive (false);
		}
	}

	void checkOilTanker_triggers()
	{
		if (oilTanker1_trigger.tanker1_trigger && objective1) {
			if (!tank1_key) {
				infoText.text = "Press 'USE' to Attach bomb....";
			}
			// Use near a tanker after the upload places that tanker's bomb, and pressing again
			// only repeats the same settings.
			if (InputControl.usebutton == true) 
			{
					Bomb1.SetActive (true);
					bomb1Fixed = true;
					arrow1.SetActive (false);
			}
		}
		if (oilTanker1_trigger.tanker1_trigger && objective1 &&bomb1Fixed) {
			infoText.text = string.Empty;
		}
		if (oilTanker2_trigger.tanker2_trigger && objective1) {
			if (!tank2_key) {
				infoText.text = "Press 'USE' to Attach bomb....";
			}
			if (InputControl.usebutton == true) 
			{
					bomb2.SetActive (true);
					bomb2Fixed = true;
					arrow2.SetActive (false);
			}
		}
		if (oilTanker2_trigger.tanker2_trigger && objective1 &&bomb2Fixed) {
			infoText.text = string.Empty;
		}
		// Runs once both bombs are placed, and checkBombFixed then raises objective2 in the same
		// frame.
		if (bomb1Fixed && bomb2Fixed && !some_condition) {
			objectiveIndicaor.text = "Bombs are Fixed! now run away fast...";
			Invoke ("hide_objectiveIndicator", 4);
			some_condition = true;
			objective2_minimap_iamge.SetActive (false);
		}
	}


	void checkBombFixed()
	{
		if (bomb1Fixed && bomb2Fixed) {
			objective2 = true;
		}
	}

	void check_heliTrigger()
	{
		if (Desert_heliTrigger.desert_heli_trigger) {
			if (objective1 && objective2) {
				objectiveIndicaor.text = "Objective 3 Complete";
			} 
			else
			{
				objectiveIndicaor.text = "First complete Objective1 and objective2";
			}
		}
		if (!Desert_heliTrigger.desert_heli_trigger) {
			objectiveIndicaor.text = string.Empty;
		}
	}

	void hide_objectiveIndicator()
	{
		objectiveIndicaor.text = string.Empty;
	}



}
