/*
 * Fills the three objective lines for the current levelno from objective_manager flags. It runs in
 * Awake and then every frame, so the panel follows progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class objectivePannelScript : MonoBehaviour {
	public Text objective1_text, objective2_text, objective3_text;




	void Awake(){
		objectives ();
	
	}
	void Update(){
		objectives ();
	}

	/// <summary>
	/// The checks run in order and later matches overwrite earlier ones. In level 3, a set
	/// level3_objective2 therefore wins over both objective1 branches.
	/// </summary>
	void objectives(){
		if (objective_manager.level1_objective == false && level_Manager.levelno == 1) {
			print ("objective");
			objective1_text.text = "Infilterate the enemy base camp";
			objective2_text.text = string.Empty;
			objective3_text.text = string.Empty;

			
		}
		if (objective_manager.level1_objective == true && level_Manager.levelno == 1) {


		}


		if (objective_manager.level2_objective1 == false && level_Manager.levelno == 2) {
			objective1_text.text = "Reach on the top of enemy tower located on a high mountain and press button to open gates";
			objective2_text.text =  string.Empty;
			objective3_text.text =  string.Empty;


		}
		// Once level 2's objective is done, all three lines are blanked.
		if (objective_manager.level2_objective1 == true && level_Manager.levelno == 2) {
			objective1_text.text = string.Empty;
			objective2_text.text =  string.Empty;
			objective3_text.text =  string.Empty;



		}

		if (objective_manager.level3_objective1 == false && level_Manager.levelno == 3) {

				objective1_text.text =  "Turn off the generator of enemy communicaton building";
				objective2_text.text = "Reach the enemy Helipd and Fly using the Helocoptor";
				objective3_text.text = string.Empty;
			
		}

		if(objective_manager.level3_objective1 == true && level_Manager.levelno == 3) {
			objective1_text.text = "Complete";
			objective2_text.text = "Reach the enemy Helipd and Fly using the Helocoptor";
			objective3_text.text = string.Empty;

		}
		if(objective_manager.level3_objective2 == true && level_Manager.levelno == 3) {
			objective1_text.text = "Complete";
			objective2_text.text ="Complete";
			objective3_text.text = string.Empty;

		}
		// Level 4 blanks the lines only once its first objective is set; until then they keep
		// whatever text they held.
		if (objective_manager.level4_objective1 == true && level_Manager.levelno == 4) {
			objective1_text.text = string.Empty;
			objective2_text.text =  string.Empty;
			objective3_text.text =  string.Empty;

		}


	}
		
}
