/*
 * Shows a four-second completion message when objective_manager reports an objective done for the
 * current levelno. The static condition acts as a one-shot latch: objective_manager sets it true,
 * and each branch clears it after showing its message.
 */
using UnityEngine;
using UnityEngine.UI;

public class objectiveDisplayOnCanvas : MonoBehaviour {
	public Text objective_indicator;
	bool objective1_shown, objective2_shown, objective3_shown;


	public static bool condition = false;

	void Start(){
		objective_indicator.text = string.Empty;
	}

	void Update(){

		if(objective_manager.level1_objective == true && level_Manager.levelno == 1 && condition == true){
			objective_indicator.text = "Objective 1 Complete";
			Invoke ("hideObjective_text", 4f);
			condition = false;
		
		
		}

		if(objective_manager.level2_objective1 == true && level_Manager.levelno == 2 && condition == true){
			objective_indicator.text = "Objective 1 Complete";
			Invoke ("hideObjective_text", 4f);
			condition = false;

		}
		// In level 3 the shown flags order the messages. Objective 2 is announced only after
		// objective 1 has been, and each appears only once per instance.
		if(objective_manager.level3_objective1 == true && level_Manager.levelno == 3 && condition == true && objective1_shown == false){
			objective_indicator.text = "Objective 1 Complete";
			Invoke ("hideObjective_text", 4f);
			condition = false;
			objective1_shown = true;


		}

		if(objective_manager.level3_objective2 == true && level_Manager.levelno == 3 && condition == true && objective_manager.level3_objective1 == true && objective1_shown == true && objective2_shown == false){
			print ("going");
			objective_indicator.text = "Objective 2 Complete";
			Invoke ("hideObjective_text", 4f);
			condition = false;
			objective2_shown = true;

		}



	
	
	}

	void hideObjective_text(){
		objective_indicator.text = string.Empty;
	}















}
