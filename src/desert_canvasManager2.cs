/*
 * Runs the desert level's HUD and flow: it shows player health, counts down the time bomb once
 * objective2 is set, toggles pause, and shows the win or lose panels from static flags set by
 * other scripts. Several panels freeze the game with Time.timeScale 0 and show banner or
 * interstitial ads, so each show method has a matching resume method that restores the time scale
 * and buttons. resetLevel clears the static mission flags before a scene change or end screen so
 * the next run starts fresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Ultimate;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class desert_canvasManager2 : MonoBehaviour {

	private InterstitialAd interstitial;
	private BannerView banner4;
	public string adUnitId = "ca-app-pub-3940256099942544/6300978111";
	public string adUnitId_intrstl = "ca-app-pub-3940256099942544/1033173712";
	public string gameId = "YOUR_UNITY_ADS_GAME_ID";

	public GameObject levelCompletePannel;
	public GameObject sound_object;

	public GameObject pausePannel;
	public GameObject levelLose;

	/// <summary>
	/// Not assigned in this class, so it keeps the enum default, LoadSceneMode.Single.
	/// </summary>
	LoadSceneMode mode;

	public GameObject controlFreak;

	/// <summary>
	/// True while the pause panel or the lose panel owns the screen, and Escape uses it to choose
	/// between pause and resume.
	/// </summary>
	bool pauseCondition;

	/// <summary>
	/// Set once when the bomb countdown reaches zero, and ShowExplosion polls it to play the blast.
	/// </summary>
	public static bool isTimebomb_timeUp;


	public GameObject player;

	public GameObject objectives_pannel;
	public GameObject objectiveImagePannel;

	public GameObject objectiveButton_onCancas;


	public Text HealthText;

	public Text time_bomb_text; 

	/// <summary>
	/// Whole seconds left on the bomb, shared with desert_canvasManager, which hides the bomb text
	/// below 1.
	/// </summary>
	public static int mytime = 10;

	/// <summary>
	/// Seconds left as a float, counting down only while objective2 is true.
	/// </summary>
	float timeBomb_timeValue = 10;

	bool timeupCondition;

	int floatToInt1;

	public GameObject fireButton;
	public GameObject runButton;
	public GameObject zoomButton;
	public GameObject jumpButton;
	public GameObject objectiveButton;
	public GameObject pauseButton;
	public GameObject reloadButton;
	public GameObject movePad;
	public GameObject nextButton;
	public GameObject usebutton;

	public GameObject backFromObjectivePannel;
	public GameObject objectiveIMageButton;
	public GameObject backFrom_imagePannel_button;
	public GameObject image1;
	public GameObject image2;

	public GameObject minimap_pannel;


	void Awake () {
		// Resets the time scale, which pause and the end screens leave at 0, so a freshly loaded
		// scene runs.
		Time.timeScale = 1;
	}

	void OnDestroy () {
		banner4.Destroy ();
		interstitial.Destroy ();
	}

	void Start() {

		// Sound on or off follows the flag set by desert_canvasManager's music buttons.
		if (sound_manager.isAudio_enabled) {
			sound_object.SetActive (true);
		}
		else if(!sound_manager.isAudio_enabled) {
			sound_object.SetActive (false);
		}


		// Initialize Unity Ads.
		if (Advertisement.isSupported) {

			Advertisement.Initialize(gameId);

		}


		// The banner loads up front but stays hidden until pause, an end screen or the objective
		// panel shows it.
		banner4 = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest adRequest = new AdRequest.Builder().Build();
		banner4.LoadAd(adRequest);
		banner4.Hide();




		// Static values survive scene loads, so the countdown and the time-up flag are reset here.
		mytime = 10;
		isTimebomb_timeUp = false;

		if (Advertisement.isSupported) {
			Advertisement.Initialize(gameId);
		}

		interstitial = new InterstitialAd (adUnitId_intrstl);

		// Create an empty ad request.
		AdRequest _request = new AdRequest.Builder()
			.Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(_request);

		objectiveButton_onCancas.SetActive (true);

		// The cast drops the fraction, so a health of 99.7 shows as 99.
		floatToInt1 = (int)FPSPlayer.playerHealthValue;

		HealthText.text = (floatToInt1).ToString();

		levelCompletePannel.SetActive (false); 
		controlFreak.SetActive (true);

		pauseCondition = false;
	}


	void Update() {

		floatToInt1 = (int)FPSPlayer.playerHealthValue;
		HealthText.text = (floatToInt1).ToString();

		if (desert_canvasManager.objective2) 
		{
			timeBomb_timeValue = timeBomb_timeValue - 1 * Time.deltaTime;
			// Example: starting from 10, after 9.2 seconds the value is 0.8 and the floor gives 0,
			// so the time-up check below fires about 9 seconds after objective2 is set.
			time_bomb_text.text = Mathf.FloorToInt(timeBomb_timeValue).ToString();

			mytime = Mathf.FloorToInt (timeBomb_timeValue);
			print ("is objective 2 true " + desert_canvasManager.objective2);
		}
			


		if (mytime <= 0 && !timeupCondition)
		{
			isTimebomb_timeUp = true;
			time_bomb_text.text = string.Empty;
			timeupCondition = true;

			print ("mytime  " + mytime);
		}



		// The lose screen also sets pauseCondition, and the activeSelf check stops Escape from
		// resuming behind it.
		if ( Input.GetKeyDown (KeyCode.Escape) || InputControl.pausButton == true) {
			if (!pauseCondition) {
				pause ();
				pauseCondition = true;

			} else if (pauseCondition && !levelLose.activeSelf) {
				resume ();
				pauseCondition = false;
			}
		}
		// IsInvoking keeps a single pending call, so the lose panel appears 1 second after health
		// drops below 1 instead of being scheduled every frame.
		if (FPSPlayer.playerHealthValue < 1 && !IsInvoking ("showLevelLose")) {
			Invoke ("showLevelLose", 1);
		}
		// showLevelComplete calls resetLevel, which clears this flag, so the panel setup runs
		// once.
		if (DesertHeli_Trigger_Script.desert_heliAnimation_ended) 
		{
			showLevelComplete ();
		}



		if (InputControl.objectiveButton == true) {
			controlFreak.SetActive (false);
			showObjectivePannel ();

		}
		if (InputControl.backFromObjective_pannel == true) {
			ResumeFromObjectivePannel ();
		}
		if (InputControl.objectiveImageButton == true) {
			showObjectiveImage ();
		}
		if (InputControl.backFromImage_pannel == true) {
			resumeFromImage_pannel ();
		}
	}


	public void pause() 
	{
		objectiveButton.SetActive (false);
		pausePannel.SetActive (true);
		Time.timeScale = 0;
		controlFreak.SetActive (false);
		objectiveButton_onCancas.SetActive (false);
		minimap_pannel.SetActive (false);
		banner4.Show();
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}

	public void restart() {
		objectiveButton.SetActive (true);
		// The new scene loads on the next frame, so resetLevel still clears the flags before that
		// scene starts.
		SceneManager.LoadScene (4, mode);
		resetLevel ();
		banner4.Hide();
	}
	public void resume() {
		objectiveButton.SetActive (true);
		pausePannel.SetActive (false);
		Time.timeScale = 1;
		objectiveButton_onCancas.SetActive (true);
		controlFreak.SetActive (true);
		minimap_pannel.SetActive (true);
		banner4.Hide();
	}
	public void GotoMainManue()
	{
		SceneManager.LoadScene (0, mode);
		resetLevel ();
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		banner4.Hide();
	}



	public void Continue_pressed () {
		SceneManager.LoadScene (1, mode);
		// Clears the gate and tower flags from gateEnterTrigger and level2Enter so scene 1 does
		// not start with them raised.
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		banner4.Hide();
	}


	void showLevelComplete()
	{
		objectiveButton.SetActive (false);
		levelCompletePannel.SetActive (true);
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		controlFreak.SetActive (false);
		minimap_pannel.SetActive (false);
		Time.timeScale = 0;
		player.SetActive (false);

		// Saves progress under this key with the value 5.
		PlayerPrefs.SetInt ("level5 complete",5);
		resetLevel ();
		banner4.Show();
		StartCoroutine(showAds());
	}

	public void showObjectivePannel()
	{
		objectives_pannel.SetActive (true);
		pausePannel.SetActive (false);
		Time.timeScale = 0;
		minimap_pannel.SetActive (false);

		// controlFreak stays active, but its buttons are hidden one by one below, so only the back
		// and image buttons respond.
		controlFreak.SetActive (true);
		//objective indicator images
		image1.SetActive (false);
		image2.SetActive (false);

		//hide control frek UI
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
		banner4.Show();
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
	public void ResumeFromObjectivePannel()
	{
		objectives_pannel.SetActive (false);
		Time.timeScale = 1;

		controlFreak.SetActive (true);
		minimap_pannel.SetActive (true);

		//show control frek UI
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
		// objective image button
		objectiveIMageButton.SetActive (false);

		//enable indocator images
		image1.SetActive (true);
		image2.SetActive (true);
		banner4.Hide();
	}

	public void showObjectiveImage()
	{
		objectiveImagePannel.SetActive (true);
		minimap_pannel.SetActive (false);

		objectiveIMageButton.SetActive (false);
		backFromObjectivePannel.SetActive(false);
		backFrom_imagePannel_button.SetActive (true);
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		banner4.Show();
	}
	/// <summary>
	/// Returns to the objective panel, not to play, and ResumeFromObjectivePannel is what restores
	/// the game.
	/// </summary>
	public void resumeFromImage_pannel()
	{
		objectiveImagePannel.SetActive (false);
		backFrom_imagePannel_button.SetActive (false);
		backFromObjectivePannel.SetActive(true);
		objectiveIMageButton.SetActive (true);
	}
	void showLevelLose()
	{
		objectiveButton.SetActive (true);
		levelLose.SetActive (true);
		gateEnterTrigger.playerEnterdTheGate = false;
		level2Enter.plyerReachedThe_tower = false;
		controlFreak.SetActive (false);
		// Marks the game as paused so Escape neither pauses again nor resumes while the lose panel
		// is up.
		pauseCondition = true;
		Time.timeScale = 0;
		player.SetActive (false);
		minimap_pannel.SetActive (false);

		resetLevel ();
		banner4.Show();
		StartCoroutine(showAds());
	}
	/// <summary>
	/// Clears the static mission flags shared with desert_canvasManager, DesertHeli_Trigger_Script
	/// and tankAreaTrigger, and sets tank_area_left to true.
	/// </summary>
	public void resetLevel()
	{
		desert_canvasManager.objective1 = false;
		desert_canvasManager.objective2 = false;
		DesertHeli_Trigger_Script.desert_heliAnimation_ended = false;
		isTimebomb_timeUp = false;
		tankAreaTrigger.tank_area_left = true;
		desert_canvasManager.bomb1Fixed = false;
		desert_canvasManager.bomb2Fixed = false;


	}

	IEnumerator showAds()
	{
		// WaitForSecondsRealtime keeps polling every half second even while Time.timeScale is 0 on
		// the end screens.
		while (!Advertisement.isInitialized || !Advertisement.IsReady())
			yield return new WaitForSecondsRealtime(0.5f);

		Advertisement.Show();
	}



}
