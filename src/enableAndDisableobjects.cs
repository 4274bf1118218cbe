/*
 * Sets up a shared scene for level 1, 2 or 3 from level_Manager.levelno. It turns on that level's
 * NPC group and objective trigger, hides the others, and for levels 2 and 3 moves the player to
 * the level's start point. Any other number leaves the scene as authored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Ultimate;


public class enableAndDisableobjects : MonoBehaviour {


	public GameObject level1_minimapImage;
	public GameObject level2_minimapImage;
	public GameObject level3_minimapImage1;
	public GameObject level3_minimapImage2;
	public GameObject towerButton;
	public GameObject gate1;
	public GameObject gate2;
	public GameObject gate1_transfor;
	public GameObject gate2_ransform;
	public GameObject player;
	Rigidbody rb;



	public GameObject levl1_npcs;
	public GameObject level2_npcs;
	public GameObject level3_npc;

	int levelNo;

	public Transform level2_playerTransform;
	public Transform level3_playerTransform;

	public GameObject gateEnterTrigger;
	public GameObject level2complete_Trigger;
	public GameObject generatorTrigger;

	public GameObject level1_trees_start;
	public GameObject level1_trees_end;
	public GameObject level2_trees_start;

	void Awake () {

		// Read in Awake so the value is ready when Start runs.
		levelNo = level_Manager.levelno;
		print ("level no   " + levelNo);
	}
	
	void Start () {
		if (levelNo == 1) {
			levl1_npcs.SetActive (true);

			level2_npcs.SetActive (false);
			level3_npc.SetActive (false);

			this.gateEnterTrigger.SetActive (true);
			level2complete_Trigger.SetActive (false);
			generatorTrigger.SetActive (false);

			towerButton.SetActive (false);


		}
		if (levelNo == 2) {
			level2_npcs.SetActive (true);

			levl1_npcs.SetActive (false);
			level3_npc.SetActive (false);

			// Level 1 leaves the player where the scene puts them, while levels 2 and 3 move the
			// player to their start transforms.
			player.transform.position = level2_playerTransform.position;

			this.gateEnterTrigger.SetActive (false);
			level2complete_Trigger.SetActive (true);
			generatorTrigger.SetActive (false);

			towerButton.SetActive (true);

		}
		if (levelNo == 3) {
			level3_npc.SetActive (true);

			level2_npcs.SetActive (false);
			levl1_npcs.SetActive (false);

			player.transform.position = level3_playerTransform.position;

			this.gateEnterTrigger.SetActive (false);
			level2complete_Trigger.SetActive (false);
			generatorTrigger.SetActive (true);
			towerButton.SetActive (false);


			// On level 3 the gates are moved to the positions held by the two marker objects.
			gate1.transform.position = gate1_transfor.transform.position;
			gate2.transform.position = gate2_ransform.transform.position;
		}
	}
}
