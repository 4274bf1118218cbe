/*
 * Each frame, latches static objective flags from shared trigger and GUI flags. For each one it
 * also sets objectiveDisplayOnCanvas.condition so that script shows a completion message.
 */
using UnityEngine;

public class objective_manager : MonoBehaviour {
	
	public static bool level1_objective = false, level2_objective1 = false,level2_objective2 = false, level3_objective1 = false, level3_objective2 = false, level4_objective1 = false, level4_objective2 = false;

	void Start(){
	

	}

	void Update(){
		if (gateEnterTrigger.playerEnterdTheGate == true) {
			level1_objective = true;
			objectiveDisplayOnCanvas.condition = true;
			print ("level objective true");
		}
		if(level2Enter.plyerReachedThe_tower == true){
			level2_objective1 = true;
			objectiveDisplayOnCanvas.condition = true;

		}
		
	
		if(GameplayGUI.switchPressed == true){
			print ("switch pressed");
			level3_objective1 = true;
			objectiveDisplayOnCanvas.condition = true;
		}

		// Unlike the others, level3_objective2 is not latched: it follows the heli trigger and
		// drops to false when that flag is false.
		if(level3_heli_trigger.level3heliTrigger == true){
			level3_objective2 = true;
			objectiveDisplayOnCanvas.condition = true;

		}else if(level3_heli_trigger.level3heliTrigger != true){
			level3_objective2 = false;

		}
		
	}












}
