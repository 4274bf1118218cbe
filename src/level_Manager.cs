/*
 * Runs the level-select screen. On Start it reads per-level completion values from PlayerPrefs and
 * sets each level button's interactable state and lock image. Each click handler then loads that
 * level's scene by build index and records the chosen level in the static levelno. Static fields
 * outlive scene loads, so resetAll clears objective and trigger flags held by other classes before
 * some levels start; this keeps a replay from beginning with earlier progress already marked. The
 * audio object follows sound_manager.isAudio_enabled.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level_Manager : MonoBehaviour
{

	int firstRun;
	public GameObject lockImage1;
	public GameObject lockImage2;
	public GameObject lockImage3;
	public GameObject lockImage4;
	public GameObject lockImage5;
	public GameObject lockimage6;
	public GameObject lockimage7;
	public GameObject lockimage8;
	public GameObject lockimage9;
	public GameObject lockimage10;

	InterstitialAd interstitial;

	public string gameId = "YOUR_UNITY_ADS_GAME_ID";

	public GameObject loadingpannel;
	public GameObject slider;
	public GameObject sound_object;
	public GameObject firstRunImage;

	/// <summary>
	/// Static, so it keeps its value when this scene is unloaded; levelManager_modified reads and
	/// writes it through its own levelno property.
	/// </summary>
	public static int levelno;
	/// <summary>
	/// Single mode replaces every loaded scene with the one requested.
	/// </summary>
	LoadSceneMode mode = LoadSceneMode.Single;
	bool go;


	public Button button1;
	public Button button2;
	public Button button3;
	public Button button4;
	public Button button5;
	public Button button6;
	public Button button7;
	public Button button8;
	public Button button9;
	public Button button10;


	void Start () {



		firstRun = PlayerPrefs.GetInt("FirstRun");

		// The else-if branch covers the bool's only other value, so sound_object always mirrors
		// the shared audio setting.
		if (sound_manager.isAudio_enabled == true) {
			sound_object.SetActive(true);
		} else if (sound_manager.isAudio_enabled == false) {
			sound_object.SetActive(false);
		}
		// Debug output of the stored completion values. GetInt returns 0 for a key that has never
		// been saved.
		print(PlayerPrefs.GetInt("level1 complete") + "     level1");
		print (PlayerPrefs.GetInt ("level2 complete") + "   level2");
		print(PlayerPrefs.GetInt("level3 complete") + "   level3");
		print (PlayerPrefs.GetInt ("level4 complete") + "level 4");
		print(PlayerPrefs.GetInt("level7 complete") + "  level 7");
		
		// Each key "levelN complete" counts as done only when it holds N. The blocks below are
		// separate ifs, each stricter than the one before, so every matching block runs and the
		// last match decides the final state. With no level 1 completion saved, this block shows
		// buttons and locks 1–8 as locked. Example: with level1 = 1, level2 = 2 and level3 = 0,
		// the level-1 and level-2 blocks both run. The later level-2 block leaves buttons 1–2
		// interactable and locks 3–8 shown.
		if(PlayerPrefs.GetInt("level1 complete") == 0) {
			button1.interactable = false;
			button2.interactable = false;
			button3.interactable = false;
			button4.interactable = false;
			button5.interactable = false;
			button6.interactable = false;
			button7.interactable = false;
			button8.interactable = false;
			lockImage1.SetActive(true);
			lockImage2.SetActive(true);
			lockImage3.SetActive(true);
			lockImage4.SetActive(true);
			lockImage5.SetActive(true);
			lockimage6.SetActive(true);
			lockimage7.SetActive(true);
			lockimage8.SetActive(true);
			
		}

		// Level 1 done: only button 1 opens. A stored value other than 0 or 1 matches neither this
		// block nor the one before, leaving buttons 1–8 as the scene set them.
		if(PlayerPrefs.GetInt ("level1 complete") == 1) {
			print ("level 1 if");
			button1.interactable = true;
			button2.interactable = false;
			button3.interactable = false;
			button4.interactable = false;
			button5.interactable = false;
			button6.interactable = false;
			button7.interactable = false;
			button8.interactable = false;
			lockImage1.SetActive(false);
			lockImage2.SetActive(true);
			lockImage3.SetActive(true);
			lockImage4.SetActive(true);
			lockImage5.SetActive(true);
			lockimage6.SetActive(true);
			lockimage7.SetActive(true);
			lockimage8.SetActive(true);
		}

		// Each further block adds one more key to the chain and opens one more button. It also
		// re-applies the whole state of buttons and locks 1–8, so the result does not depend on
		// earlier blocks.
		if(PlayerPrefs.GetInt ("level1 complete") == 1 && PlayerPrefs.GetInt("level2 complete") == 2) {
			print ("level 2 complete");
			button1.interactable = true;
			button2.interactable = true;
			button3.interactable = false;
			button4.interactable = false;
			button5.interactable = false;
			button6.interactable = false;
			button7.interactable = false;
			button8.interactable = false;
			lockImage1.SetActive(false);
			lockImage2.SetActive(false);
			lockImage3.SetActive(true);
			lockImage4.SetActive(true);
			lockImage5.SetActive(true);
			lockimage6.SetActive(true);
			lockimage7.SetActive(true);
			lockimage8.SetActive(true);
		}

		if(PlayerPrefs.GetInt ("level1 complete") == 1 && PlayerPrefs.GetInt("level2 complete") == 2
		   && PlayerPrefs.GetInt("level3 complete") == 3 ) {
			button1.interactable = true;
			button2.interactable = true;
			button3.interactable = true;
			button4.interactable = false;
			button5.interactable = false;
			button6.interactable = false;
			button7.interactable = false;
			button8.interactable = false;
			lockImage1.SetActive(false);
			lockImage2.SetActive(false);
			lockImage3.SetActive(false);
			lockImage4.SetActive(true);
			lockImage5.SetActive(true);
			lockimage6.SetActive(true);
			lockimage7.SetActive(true);
			lockimage8.SetActive(true);
		}

		if(PlayerPrefs.GetInt ("level1 complete") == 1 && PlayerPrefs.GetInt("level2 complete") == 2 
		   && PlayerPrefs.GetInt("level3 complete") == 3 && PlayerPrefs.GetInt("level4 complete") == 4) {
			button1.interactable = true;
			button2.interactable = true;
			button3.interactable = true;
			button4.interactable = true;
			button5.interactable = false;
			button6.interactable = false;
			button7.interactable = false;
			button8.interactable = false;
			lockImage1.SetActive(false);
			lockImage2.SetActive(false);
			lockImage3.SetActive(false);
			lockImage4.SetActive(false);
			lockImage5.SetActive(true);
			lockimage6.SetActive(true);
			lockimage7.SetActive(true);
			lockimage8.SetActive(true);
		}


		if(PlayerPrefs.GetInt ("level1 complete") == 1 && PlayerPrefs.GetInt("level2 complete") == 2
		   && PlayerPrefs.GetInt("level3 complete") == 3 && PlayerPrefs.GetInt("level4 complete") == 4
		   && PlayerPrefs.GetInt("level5 complete") == 5) {
			button1.interactable = true;
			button2.interactable = true;
			button3.interactable = true;
			button4.interactable = true;
			button5.interactable = true;
			button6.interactable = false;
			button7.interactable = false;
			button8.interactable = false;
			lockImage1.SetActive(false);
			lockImage2.SetActive(false);
			lockImage3.SetActive(false);
			lockImage4.SetActive(false);
			lockImage5.SetActive(false);
			lockimage6.SetActive(true);
			lockimage7.SetActive(true);
			lockimage8.SetActive(true);
		}



		if(PlayerPrefs.GetInt ("level1 complete") == 1 && PlayerPrefs.GetInt("level2 complete") == 2
		   && PlayerPrefs.GetInt("level3 complete") == 3 && PlayerPrefs.GetInt("level4 complete") == 4
		   && PlayerPrefs.GetInt("level5 complete") == 5) {
			button1.interactable = true;
			button2.interactable = true;
			button3.interactable = true;
			button4.interactable = true;
			button5.interactable = true;
			button6.interactable = false;
			button7.interactable = false;
			button8.interactable = false;
			lockImage1.SetActive(false);
			lockImage2.SetActive(false);
			lockImage3.SetActive(false);
			lockImage4.SetActive(false);
			lockImage5.SetActive(false);
			lockimage6.SetActive(true);
			lockimage7.SetActive(true);
			lockimage8.SetActive(true);
		}

		if(PlayerPrefs.GetInt ("level1 complete") == 1 && PlayerPrefs.GetInt("level2 complete") == 2
		   && PlayerPrefs.GetInt("level3 complete") == 3 && PlayerPrefs.GetInt("level4 complete") == 4
		   && PlayerPrefs.GetInt("level5 complete") == 5 && PlayerPrefs.GetInt("level6 complete") == 6) {
			button1.interactable = true;
			button2.interactable = true;
			button3.interactable = true;
			button4.interactable = true;
			button5.interactable = true;
			button6.interactable = true;
			button7.interactable = false;
			button8.interactable = false;
			lockImage1.SetActive(false);
			lockImage2.SetActive(false);
			lockImage3.SetActive(false);
			lockImage4.SetActive(false);
			lockImage5.SetActive(false);
			lockimage6.SetActive(false);
			lockimage7.SetActive(true);
			lockimage8.SetActive(true);

		}

		if(PlayerPrefs.GetInt ("level1 complete") == 1 && PlayerPrefs.GetInt("level2 complete") == 2
		   && PlayerPrefs.GetInt("level3 complete") == 3 && PlayerPrefs.GetInt("level4 complete") == 4
		   && PlayerPrefs.GetInt("level5 complete") == 5 && PlayerPrefs.GetInt("level6 complete") == 6 
		   && PlayerPrefs.GetInt("level7 complete") == 7 ) {
			button1.interactable = true;
			button2.interactable = true;
			button3.interactable = true;
			button4.interactable = true;
			button5.interactable = true;
			button6.interactable = true;
			button7.interactable = true;
			button8.interactable = false;
			lockImage1.SetActive(false);
			lockImage2.SetActive(false);
			lockImage3.SetActive(false);
			lockImage4.SetActive(false);
			lockImage5.SetActive(false);
			lockimage6.SetActive(false);
			lockimage7.SetActive(false);
			lockimage8.SetActive(true);
		}

		// All of levels 1–8 are done: every button and lock from 1 to 8 opens.
		if(PlayerPrefs.GetInt ("level1 complete") == 1 && PlayerPrefs.GetInt("level2 complete") == 2
		   && PlayerPrefs.GetInt("level3 complete") == 3 && PlayerPrefs.GetInt("level4 complete") == 4 
		   && PlayerPrefs.GetInt("level5 complete") == 5 && PlayerPrefs.GetInt("level6 complete") == 6 
		   && PlayerPrefs.GetInt("level7 complete") == 7 && PlayerPrefs.GetInt("level8 complete") == 8) {
			button1.interactable = true;
			button2.interactable = true;
			button3.interactable = true;
			button4.interactable = true;
			button5.interactable = true;
			button6.interactable = true;
			button7.interactable = true;
			button8.interactable = true;
			lockImage1.SetActive(false);
			lockImage2.SetActive(false);
			lockImage3.SetActive(false);
			lockImage4.SetActive(false);
			lockImage5.SetActive(false);
			lockimage6.SetActive(false);
			lockimage7.SetActive(false);
			lockimage8.SetActive(false);
		}

		// Buttons 9 and 10 sit outside the chain. Each opens on its own key alone and is otherwise
		// left untouched here.
		if (PlayerPrefs.GetInt("level9 complete") == 9) {
			lockimage9.SetActive(false);
			button9.interactable = true;
		}
		if (PlayerPrefs.GetInt("level10 complete") == 10) {
			lockimage10.SetActive(false);
			button10.interactable = true;
		}

	}

	
	/// <summary>
	/// Hides the level slider, shows the loading panel, then loads build index 2. levelno is
	/// assigned after LoadScene, which still works because a Single-mode load completes on the next
	/// frame. resetAll clears flags left by an earlier attempt.
	/// </summary>
	public void level1Clicked () {
		slider.SetActive (false);
		loadingpannel.SetActive (true);

		SceneManager.LoadScene (2, mode);
		levelno = 1;
		resetAll();


	}



	/// <summary>
	/// Levels 1–3 share scene 2 and are told apart only by levelno.
	/// </summary>
	public void leve2Clicked () {
		slider.SetActive (false);
		loadingpannel.SetActive (true);
		SceneManager.LoadScene (2, mode);
		levelno = 2;
		resetAll();
	}

	public void level3Clicked () {
		slider.SetActive (false);
		SceneManager.LoadScene (2, mode);
		levelno = 3;
		loadingpannel.SetActive(true);
		resetAll();
	}

	/// <summary>
	/// Unlike the handlers for levels 1–3, 10 and 11, this one does not call resetAll.
	/// </summary>
	public void Level4Clicked () {
		slider.SetActive (false);
		print ("level 4 clicked");
		SceneManager.LoadScene (5, mode);
		levelno = 4;
		loadingpannel.SetActive(true);
	}

	public void Level5Clicked () {
		slider.SetActive(false);
		SceneManager.LoadScene (4, mode);
		levelno = 5;
		loadingpannel.SetActive (true);
	}

	public void Level6Clicked () {
		slider.SetActive(false);
		SceneManager.LoadScene (3, mode);
		levelno = 4;
		loadingpannel.SetActive (true);
	}
	/// <summary>
	/// Levels 7, 8 and 9 all load scene 6; levelno is the only difference between them.
	/// </summary>
	public void Level7Clicked () {
		slider.SetActive(false);
		SceneManager.LoadScene (6, mode);
		levelno = 7;
		loadingpannel.SetActive (true);
	}

	public void Level8Clicked () {
		slider.SetActive(false);
		SceneManager.LoadScene (6, mode);
		levelno = 8;
		loadingpannel.SetActive (true);
	}

	public void Level9Clicked () {
		slider.SetActive(false);
		SceneManager.LoadScene (6, mode);
		levelno = 9;
		loadingpannel.SetActive (true);
	}

	public void level10Clicked() {
		slider.SetActive (false);
		loadingpannel.SetActive (true);
		SceneManager.LoadScene (7, mode);
		levelno = 10;
		resetAll();
	}

	/// <summary>
	/// Sets bombScript_snow.bombsActvated before the scene switch. Because the field is static, the
	/// value is already in place when scene 8 starts.
	/// </summary>
	public void level11Clicked() {
		slider.SetActive (false);
		loadingpannel.SetActive (true);
		SceneManager.LoadScene (8, mode);
		bombScript_snow.bombsActvated = true;
		levelno = 11;
		resetAll();
	}

	public void backClicked () {
		SceneManager.LoadScene (0, mode);
	}

	/// <summary>
	/// Clears static flags held by the objective, trigger, animation and GUI classes. A scene load
	/// does not reset static fields, so without this a replayed level would start with objective,
	/// gate, tower, switch and helicopter states carried over from the last run.
	/// </summary>
	void resetAll() {
		print ("reset");
		objective_manager.level1_objective = false; 
		objective_manager.level2_objective1 = false;
		objective_manager.level2_objective2 = false;
		objective_manager.level3_objective1 = false;
		objective_manager.level3_objective2 = false;
		showHeli_animation.heliAnimation_ended = false;
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		GameplayGUI.switchPressed = false;
		level3_heli_trigger.level3heliTrigger = false;
	}
}
