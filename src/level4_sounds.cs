/*
 * Plays a cue when infoTextManager reports an objective, using condition_to_play as a one-shot
 * latch. infoTextManager sets it on each completion, and the first branch here that matches clears
 * it. The gate and jet sounds are stopped six seconds later through Invoke.
 */
using UnityEngine;

public class level4_sounds : MonoBehaviour {
	public GameObject level4_wallTrigger,button,gate,jett;
	private AudioSource objective_notification_sound,button_sound,gate_sound,jett_sound;
	public static bool condition_to_play=true,objective4_sotp_notification;


	void Start () {
		objective_notification_sound=this.level4_wallTrigger.GetComponent<AudioSource>();
		button_sound=button.GetComponent<AudioSource> ();
		gate_sound=gate.GetComponent<AudioSource> ();
		jett_sound=jett.GetComponent<AudioSource> ();
	}
	
	void Update () {
		// The branches have no else, so every objective that is already true plays its cue in the
		// same frame. For example, after objective 2 both the first and second branches run, while
		// objective4_sotp_notification is false.
		if (condition_to_play == true) {
			if (!objective4_sotp_notification) {
				if (infoTextManager.objective1 == true) {
					objective_notification_sound.Play ();
					condition_to_play=false;
				}

				if (infoTextManager.objective2 == true && !objective4_sotp_notification) {
					button_sound.Play ();
					objective_notification_sound.Play ();
					gate_sound.Play ();
					Invoke ("GateSoundOff", 6);
					condition_to_play=false;
				}

				if (infoTextManager.objective3 == true&&!objective4_sotp_notification) {
					objective_notification_sound.Play ();
					condition_to_play=false;
				}

				if (infoTextManager.objective4 == true&&!objective4_sotp_notification) {
					jett_sound.Play ();
					Invoke ("JettSound", 6);
					condition_to_play=false;
				}
			}
		}
	}

	private void GateSoundOff(){
		gate_sound.Stop ();
	}
	private void JettSound(){
		jett_sound.Stop ();
	}
}
