/*
 * Drives the in-level HUD and menu flow: each frame it copies the static player health into a
 * label, toggles pause, and polls static objective flags set elsewhere to bring up the
 * level-complete or level-lose panel. It also routes the objective-panel button flags from
 * InputControl. Pausing and the result panels freeze play by setting Time.timeScale to 0, and the
 * resume paths set it back to 1. Start loads an interstitial and a hidden bottom banner; panels
 * show the banner, and the interstitial once it has loaded, while the result panels also queue a
 * Unity Ads video. Start and the scene-changing methods call resetAll, because static flags shared
 * with other scripts survive scene loads. The "FirstRun" PlayerPrefs key gates a first-time
 * dialogue sequence.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CnControls;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public class GameplayGUI : MonoBehaviour
{

	public string adUnitId = "ca-app-pub-0000000000000000/0000000000";
	public string adUnitId_intrstl = "ca-app-pub-0000000000000000/1111111111";
	InterstitialAd interstitial;
	BannerView bannerView3;
	public GameObject gameplayCanvas, sound_object;
	public GameObject levelCompletePannel, pausePannel,levelLose;
	/// <summary>
	/// Never assigned, so it keeps the default enum value, Single, and each LoadScene call replaces
	/// the current scene.
	/// </summary>
	LoadSceneMode mode;
	public GameObject controlFreak,player,npcs;
	/// <summary>
	/// True while the pause panel is open; Update flips it on each pause input.
	/// </summary>
	public  bool pauseCondition ;
public string gameId = "YOUR_GAME_ID";
public GameObject switchText;
	public static bool switchPressed = false;
	/// <summary>
	/// Set once both level 3 objectives are done, cleared by resetAll.
	/// </summary>
	public static bool showHeliAnimation;
	/// <summary>
	/// Latches after the first generator switch press, so the prompt and the press happen once per
	/// scene instance.
	/// </summary>
	bool condition2;
	/// <summary>
	/// Latches so the level 3 objective-1 message and marker change happen only once.
	/// </summary>
	bool objective_condition;
	int currentLevelNO;
	public Text objective1_text, objective2_text, objective3_text;
	public Text text1, text2, text3, HealthText, ojbective_complete_on_canvasText;
	public GameObject objectives_pannel;
	public GameObject soundOnButton,soundOffbutton;
	public GameObject backIMage1, backImage2, backImage3;
	public GameObject objectiveImage_pannel,binoculorCamera,level1_objective1_minimap_image,level2_objective1_minimap_image;
	public GameObject level3_objective1_minimap_image,level3_objective2_minimap_image,minimap;
	public GameObject image1, image2,fireButton,runButton,zoomButton,jumpButton,objectiveButton,pauseButton,reloadButton,movePad,nextButton,usebutton;
	public GameObject backFromObjectivePannel, objectiveIMageButton,backFrom_imagePannel_button,hideImage1;
	public GameObject dialogue1,dialogue2;
	
	/// <summary>
	/// Cached "FirstRun" value; PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install
	/// counts as a first run until some path stores 1.
	/// </summary>
	int firstrun;
	
	public GameObject level3_generator_trigger ; 

	void Awake () {
		// timeScale persists across scene loads, and the pause and result panels leave it at 0, so
		// a freshly loaded level would otherwise start frozen.
		Time.timeScale = 1;
	}

	void OnDestroy () {
		bannerView3.Destroy ();
		interstitial.Destroy ();
	}

 	void Start ()
    {
        // The static health outlives the previous scene, so it is reset for every level start.
        FPSPlayer.playerHealthValue = 100;
        

		firstrun = PlayerPrefs.GetInt("FirstRun");
		print("first run value "+PlayerPrefs.GetInt("FirstRun"));
		
		 if (sound_manager.isAudio_enabled) {
			sound_object.SetActive (true);
		
		} else if (!sound_manager.isAudio_enabled) {
			sound_object.SetActive (false);
		}
		
		if (Advertisement.isSupported) {
            Advertisement.Initialize (gameId);
        } 		
		
		
		// Loading starts here; every later Show call checks IsLoaded first.
		this.interstitial = new InterstitialAd (adUnitId_intrstl);
		AdRequest request = new AdRequest.Builder ().Build ();
		this.interstitial.LoadAd (request);
		
		

		this.bannerView3 = new BannerView (adUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request2 = new AdRequest.Builder ().Build ();
		this.bannerView3.LoadAd (request2);
		// The banner is created hidden and only shown by the pause, objective and result panels.
		bannerView3.Hide ();



		// Must run after firstrun is read from PlayerPrefs above.
		firstRun ();

		ojbective_complete_on_canvasText.text = string.Empty;
        // Clears objective and trigger flags left over from a previous attempt.
        resetAll();

		floatToInt1 = (int)FPSPlayer.playerHealthValue;
		floatToInt2 = WeaponBehavior.ammoValue;
              
		HealthText.text = floatToInt1.ToString ();
		// The level number picks the minimap markers and objective labels; for example, level 2
		// shows only the level 2 marker and labels "Objective 1", "Objective 2" with the third
		// left empty. Any other number leaves the scene's own setup.
		currentLevelNO = level_Manager.levelno;

		if (currentLevelNO == 1) {
			print ("level no 1");
			
			text1.text = "Objective 1";
		
			level1_objective1_minimap_image.SetActive (true);
			level2_objective1_minimap_image.SetActive (false);
			level3_objective1_minimap_image.SetActive (false);
			level3_objective2_minimap_image.SetActive (false);

			text2.text = string.Empty;
			text3.text = string.Empty; 

			}
		if (currentLevelNO == 2) {
			level1_objective1_minimap_image.SetActive (false);
			level2_objective1_minimap_image.SetActive (true);
			level3_objective1_minimap_image.SetActive (false);
			level3_objective2_minimap_image.SetActive (false);
			print ("level no 2");
			
			text1.text = "Objective 1";
			text2.text = "Objective 2";
			text3.text = string.Empty;

		}
		if (currentLevelNO == 3) {
			level1_objective1_minimap_image.SetActive (false);
			level2_objective1_minimap_image.SetActive (false);
			level3_objective1_minimap_image.SetActive (true);
			level3_objective2_minimap_image.SetActive (true);
			print ("level no 3");
			
			text1.text = "Objective 1";
			text2.text = "Objective 2";
			text3.text = "Objective 3";

		}

	
	}

	void firstRun(){

		if(firstrun != 1){

			dialogue1.SetActive(true);

		}
	}


	/// <summary>
	/// Health is truncated toward zero for display, so 37.8 shows as 37 and 0.5 shows as 0.
	/// </summary>
	int floatToInt1;
	int floatToInt2;
	void Update(){
	
	floatToInt1 = (int)FPSPlayer.playerHealthValue;
		
		
		HealthText.text = floatToInt1.ToString ();
		floatToInt2 = WeaponBehavior.ammoValue;
		if ( Input.GetKeyDown (KeyCode.Escape) || InputControl.pausButton == true) {
			if (!pauseCondition) {
				pause ();
				pauseCondition = true;
			} else if (pauseCondition) {
				resume ();
				pauseCondition = false;
			
			}
		}
		

		// Health below 1 schedules the lose panel one second later; the IsInvoking check keeps
		// repeated frames from stacking more calls.
		if(FPSPlayer.playerHealthValue < 1 && !IsInvoking ("showLevelLose")){
			Invoke("showLevelLose",1);
		}
	
		generatorSwitch ();

	
		// The else-if gives level 1 precedence; each branch shows a message hidden after 3 seconds
		// and opens the complete panel after 1 second. The stored values are 1 for level 1 and 2
		// for level 2.
		if ( objective_manager.level1_objective == true && !IsInvoking ("showLevelComplete")) {
			
			ojbective_complete_on_canvasText.text = "objective complete";	
				Invoke("hide_objective_onCanvas",3);	
				level1_objective1_minimap_image.SetActive (false);	

		
				Invoke ("showLevelComplete", 1);			
				PlayerPrefs.SetInt ("level1 complete",1);
		
		}else if ( objective_manager.level2_objective1 == true && !IsInvoking ("showLevelComplete")) {
			
			ojbective_complete_on_canvasText.text = "objective complete";
			Invoke("hide_objective_onCanvas",3);	
			level2_objective1_minimap_image.SetActive (false);	
				
			Invoke ("showLevelComplete", 1);		
				PlayerPrefs.SetInt ("level2 complete",2);
				
		}
		// Level 3 does not open the complete panel here; it starts the helicopter sequence, and
		// completion waits for heliAnimation_ended below.
		if ( objective_manager.level3_objective1 == true && objective_manager.level3_objective2 == true) {

			level3_objective2_minimap_image.SetActive (false);	
				
			showHeliAnimation = true;
			PlayerPrefs.SetInt ("level3 complete",3);
					
		}

		if ( objective_manager.level3_objective1 == true && objective_condition != true) {
			
			ojbective_complete_on_canvasText.text = "objective complete! now fly off using heli..";	
			Invoke("hide_objective_onCanvas",3);
				objective_condition = true;
			level3_objective1_minimap_image.SetActive (false);
		}

		if (showHeli_animation.heliAnimation_ended == true) {
			showLevelComplete ();
			// Clearing the flag makes showLevelComplete run once per finished animation.
			showHeli_animation.heliAnimation_ended = false;
		}
		


		if (InputControl.objectiveButton == true) {
			controlFreak.SetActive(false);
			showObjectivePannel();
			print ("objective button");
		}

		if(InputControl.backFromObjective_pannel == true){
		
			ResumeFromObjectivePannel();
		}

		if(InputControl.objectiveImageButton == true){

			    showObjectiveImages();
		}

		if(InputControl.backFromImage_pannel == true){

			 resumeFromImage_pannel();

		}
	}
	



	/// <summary>
	/// Freezes play, hides controls and minimap, and shows the banner plus the interstitial if it
	/// has loaded.
	/// </summary>
	public void pause()
	{

		pausePannel.SetActive (true);
		Time.timeScale = 0;
		controlFreak.SetActive (false);
		minimap.SetActive (false);
		bannerView3.Show ();
		if (this.interstitial.IsLoaded ()) {
			this.interstitial.Show ();
		}
	}


    public void restart()
    {

		bannerView3.Hide ();
		int sceneIndex = 0;


		// Levels 1 to 3 reload scene 2 and level 4 loads scene 3; any other number keeps index 0.
		// Time.timeScale is restored by Awake in the new scene.
		switch (currentLevelNO) {
			
		case 1:
			sceneIndex = 2;
			break;
		case 2:
			sceneIndex = 2;
			break;
		case 3:
			sceneIndex = 2;
			break;
		case 4:
			sceneIndex = 3;
			break;
		}
		
		// LoadScene finishes on the next frame, so the flag resets below still run on this object.
		SceneManager.LoadScene (sceneIndex, mode);	
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		resetAll();
	
    }

	public void resume()
	{
		bannerView3.Hide ();
		minimap.SetActive (true);
		pausePannel.SetActive (false);
		Time.timeScale = 1;
		controlFreak.SetActive (true);
	}

	/// <summary>
	/// Loads scene 0, clears the shared flags, and shows the interstitial if loaded.
	/// </summary>
	public void GotoMainManue(){

		SceneManager.LoadScene (0, mode);	
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		resetAll();



		bannerView3.Hide ();
		if (this.interstitial.IsLoaded ()) {
			this.interstitial.Show ();
		}
	
	}


	/// <summary>
	/// Loads scene 1 with the same flag reset and ad handling as the main-menu path.
	/// </summary>
	public void Continue_pressed(){

			SceneManager.LoadScene (1, mode);
			gateEnterTrigger.playerEnterdTheGate = false;
			level2Enter.plyerReachedThe_tower = false;
		resetAll();
		bannerView3.Hide ();
		if (this.interstitial.IsLoaded ()) {
			this.interstitial.Show ();
		}

	}

	void showLevelComplete(){
		levelCompletePannel.SetActive(true);
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		controlFreak.SetActive (false);
		minimap.SetActive (false);
		Time.timeScale = 0;


		// Finishing a level marks the first-run dialogue as done for later sessions.
		PlayerPrefs.SetInt ("FirstRun",1);
		bannerView3.Show();
		StartCoroutine (showAds ());
	
	}



	/// <summary>
	/// Hides every gameplay control while frozen. On a first run the back button stays hidden and
	/// dialogue2 replaces dialogue1, so the player must go through the image view first.
	/// </summary>
	public void showObjectivePannel(){

		objectives_pannel.SetActive (true);
		pausePannel.SetActive (false);
		Time.timeScale = 0;
		minimap.SetActive (false);
		controlFreak.SetActive (true);
		image1.SetActive(false);
		image2.SetActive(false);
		fireButton.SetActive(false);
		zoomButton.SetActive(false);
		runButton.SetActive(false);
		jumpButton.SetActive(false);
		objectiveButton.SetActive(false);
		reloadButton.SetActive(false);
		pauseButton.SetActive(false);
		movePad.SetActive(false);
		nextButton.SetActive(false);
		usebutton.SetActive(false);
		backFromObjectivePannel.SetActive (true);
		objectiveIMageButton.SetActive (true);

		if(firstrun != 1){

			backFromObjectivePannel.SetActive (false);

			dialogue1.SetActive(false);
			dialogue2.SetActive(true);
		}



		bannerView3.Show ();
		if (this.interstitial.IsLoaded ()) {
			this.interstitial.Show ();
		}
	}

	/// <summary>
	/// Undoes showObjectivePannel: restores time, controls and minimap, and hides the banner.
	/// </summary>
	public void ResumeFromObjectivePannel(){
		bannerView3.Hide ();
		objectives_pannel.SetActive (false);
		Time.timeScale = 1;
		controlFreak.SetActive (true);
		minimap.SetActive (true);
		fireButton.SetActive(true);
		zoomButton.SetActive(true);
		runButton.SetActive(true);
		jumpButton.SetActive(true);
		objectiveButton.SetActive(true);
		reloadButton.SetActive(true);
		pauseButton.SetActive(true);
		movePad.SetActive(true);
		nextButton.SetActive(true);
		usebutton.SetActive(true);
		backFromObjectivePannel.SetActive (false);
		objectiveIMageButton.SetActive (false);
		image1.SetActive(true);
		image2.SetActive(true);
		hideImage1.SetActive (false);

	}

	public void showObjectiveImages(){

		bannerView3.Show ();
		backFromObjectivePannel.SetActive (false);

		objectiveIMageButton.SetActive (false);
		backFrom_imagePannel_button.SetActive(true);
		objectiveImage_pannel.SetActive (true);
		minimap.SetActive (false);


		// Each level shows its own background image; other level numbers show none.
		switch (currentLevelNO) {
		case 1:
			print ("levle no" + currentLevelNO);
			backIMage1.SetActive (true);
			break;
		case 2:
			backImage2.SetActive (true);
			break;
		case 3:
			backImage3.SetActive (true);
			break;

		}


		// Viewing the images completes the first-run sequence, stored both in PlayerPrefs and in
		// the cached field.
		if(firstrun != 1){
			PlayerPrefs.SetInt("FirstRun",1);
			dialogue2.SetActive(false);
			firstrun = 1;
		}

		if (this.interstitial.IsLoaded ()) {
			this.interstitial.Show ();
		}
	}
		
	/// <summary>
	/// Returns to the objectives panel only; time stays frozen until ResumeFromObjectivePannel.
	/// </summary>
	public void resumeFromImage_pannel(){

		objectiveImage_pannel.SetActive (false);
		backFrom_imagePannel_button.SetActive(false);
		backFromObjectivePannel.SetActive (true);
		objectiveIMageButton.SetActive(true);
	}

	public void showObjectiveImage_button(){

		objectiveImage_pannel.SetActive (true);
		showObjectiveImages ();
	}


	/// <summary>
	/// Besides freezing time, disables the player and NPC objects so nothing keeps acting behind
	/// the panel.
	/// </summary>
	void showLevelLose(){
		
		bannerView3.Show ();


		levelLose.SetActive(true);
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		controlFreak.SetActive (false);
		minimap.SetActive (false);
		Time.timeScale = 0;
	
		player.SetActive (false);
		npcs.SetActive (false);

		StartCoroutine (showAds ());

	}




	/// <summary>
	/// Reads the static generator-trigger flag; leaving the trigger clears switchPressed, while
	/// inside it a Use axis value of exactly 1 or the on-screen use button sets it once.
	/// </summary>
	void generatorSwitch(){

		bool entred = level3_generater_collider.playerEntered_generator_trigger;


		if (entred == false) {
			switchText.SetActive (false);
			switchPressed = false;

		} else if (entred == true) {

			if (condition2 != true) {

				switchText.SetActive (true);

			
				if (Input.GetAxis ("Use") == 1 || InputControl.usebutton == true) {
					switchPressed = true;
					condition2 = true;
				}


			}
	
		}
		
	}



	/// <summary>
	/// Clears the static objective, trigger and animation flags that other scripts set, since
	/// statics are not reset by loading a scene.
	/// </summary>
	void resetAll(){
		objective_manager.level1_objective = false;
		objective_manager.level2_objective1 = false;
		objective_manager.level2_objective2 = false;
		objective_manager.level3_objective1 = false;
		objective_manager.level3_objective2 = false;
		showHeli_animation.heliAnimation_ended = false;
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		switchPressed = false;
		level3_heli_trigger.level3heliTrigger = false;
		showHeliAnimation = false;
	}

	void hide_objective_onCanvas(){
		ojbective_complete_on_canvasText.text = string.Empty;
	}

	/// <summary>
	/// Only flips the flag and the button pair; sound_object itself follows this flag only in
	/// Start.
	/// </summary>
	public void musicOn(){
		sound_manager.isAudio_enabled = true;
		soundOnButton.SetActive (false);
		soundOffbutton.SetActive (true);
	}

	public void musicOff(){
		sound_manager.isAudio_enabled = false;
		soundOffbutton.SetActive (false);
		soundOnButton.SetActive (true);

	}

	/// <summary>
	/// Called while timeScale is 0, so it waits with real-time delays; it polls every 0.5 seconds
	/// until Unity Ads is initialized and ready, and keeps looping if that never happens.
	/// </summary>
	IEnumerator showAds(){
		while ((!Advertisement.isInitialized) || (!Advertisement.IsReady()))
		{
			yield return new WaitForSecondsRealtime(0.5f);
		}
		
		Advertisement.Show();
	}


}
