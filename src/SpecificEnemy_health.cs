using UnityEngine;

public class SpecificEnemy_health : MonoBehaviour {

	public static float enemyHealth;
	public int player_Number;
	int enemyDeadCount;
	public bool specificEnemy_died;
	// Use this for initialization
	void Start () {
	
		// Needs a CharacterDamage on the same object.
		enemyHealth = GetComponent<CharacterDamage> ().hitPoints;

	}
	
	// Update is called once per frame
	void Update () {
		// Static, so with several instances it holds the value of whichever one updated last.
		enemyHealth = GetComponent<CharacterDamage> ().hitPoints;
		
		if(GetComponent<CharacterDamage>().hitPoints < 1){

		}
	
	}
}
