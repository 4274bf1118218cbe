/*
 * Sets the shared playerDied flag once FPSPlayer health drops below 1; nothing here clears it.
 */
using UnityEngine;

public class player_healthManager : MonoBehaviour {
	public static bool playerDied = false;
	float healthValue;
	void Start(){

		healthValue = FPSPlayer.playerHealthValue;
	}


	void Update(){

		if(FPSPlayer.playerHealthValue <1){
			playerDied = true;
			print ("player died");
		}



		
	}













}
