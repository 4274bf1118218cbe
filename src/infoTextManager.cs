/*
 * Tracks the level's chain of objectives from static trigger flags and the use button. It writes
 * prompts to infoText and shows a five-second "ObjectiveN complete" notice in objective_indicator.
 * The private condition flags make each stage run once and in order. The wall trigger sets
 * objective1 on its own. The gate switch sets objective2 and opens the table stage. The table then
 * sets objective3 and arms the plane check, which sets objective4 only while the player is inside
 * the plane trigger. Each completion sets level4_sounds.condition_to_play so that script plays a
 * cue.
 */
using UnityEngine;
using UnityEngine.UI;

public class infoTextManager : MonoBehaviour {

	public static bool SwitchPressed=false;
	public Text infoText,objective_indicator;
	public static bool objective1,objective2,objective3,objective4;
	private bool condition=true,condition2=true,condition3=true,wallCondition=true,planeCondition;
	public GameObject document;
	public GameObject objective1_minimap_image,objective2_minimap_image,objective3_minimap_image;


	void Start () {
		objective_indicator.text=string.Empty;

	}
	
	// Update is called once per frame
	void Update () {
		if(wallCondition){
			if(level4_wallTrigger.PlayerEntered){
				objective_indicator.text="Objective1 complete";
				Invoke ("hideObjective_indicator", 5f);
				objective1=true;
				wallCondition=false;
				objective1_minimap_image.SetActive (false);
			}
		}



		// While this stage is open, SwitchPressed and the prompt are cleared on every frame the
		// player is outside the gate trigger.
		if (condition) {
			if (gateTrigger.level4_gateTriggerSwitch == false) {
				infoText.text = string.Empty;
				SwitchPressed=false;
			}

			if (gateTrigger.level4_gateTriggerSwitch == true) {
				print("conditon=0");
				infoText.text = "press button";
				if (InputControl.usebutton) {
					SwitchPressed=true;
					objective_indicator.text="Objective2 complete";
					Invoke ("hideObjective_indicator", 5f);
					condition = false;
					condition2 = false;
					objective2=true;
					level4_sounds.condition_to_play=true;
					objective2_minimap_image.SetActive (false);
				}
			}
		}

		// condition2 is cleared together with condition, so this block opens only after objective
		// 2, when SwitchPressed is already true.
		if (!condition2){
			if (tableTrigger.level4_table_trigger_enter == false) {
				infoText.text = string.Empty;
			}


			if (tableTrigger.level4_table_trigger_enter == true) {
				if (condition3) {
					infoText.text = "picked the  Documents now go to jetplane";
					if (InputControl.usebutton&&SwitchPressed) {
						objective_indicator.text="Objective3 complete";
						Invoke ("hideObjective_indicator", 5f);
						condition2 = false;
						condition3 = false;
						planeCondition = true;
						objective3=true;
						document.SetActive (false);
						level4_sounds.condition_to_play=true;
						objective3_minimap_image.SetActive (false);
					}
				}
			}
		}

		// objective4 follows the plane trigger and goes back to false if the player leaves before
		// showJett_animaiton sees it set.
		if (planeCondition) {
			if (plane_trigger.level4_planeTrigger==true) {
				if(objective2&&objective3) {
					objective_indicator.text=string.Empty;
					objective4=true;
					level4_sounds.condition_to_play=true;
					level4_sounds.objective4_sotp_notification=true;
				}
			}
			else if(plane_trigger.level4_planeTrigger==false){
				objective4=false;
			}
		}
	}


	private void showtableText (){
		
	}

	private void hideObjective_indicator(){
		objective_indicator.text = string.Empty;
	}
}
