/*
 * Runs the in-level HUD for a city stage: each frame it copies player health into a text field,
 * toggles pause from Escape or the InputControl pause flag, opens or closes the objective and
 * objective-image panels from other InputControl flags, and queues a lose screen one second after
 * health falls below 1. Pause, the panels and the end screens freeze the game by setting
 * Time.timeScale to 0, and Awake sets it back to 1. A Google Mobile Ads banner is created hidden
 * in Start and shown while a panel is up. A coroutine polls Unity Ads on the end screens, using
 * real-time waits so it still runs while time is frozen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections;
using GoogleMobileAds.Api;

public class cityCanvasManager : MonoBehaviour {
	public GameObject levelCompletePannel;
	private InterstitialAd interstitial;
	public string adUnitId="ca-app-pub-3940256099942544/6300978111";
	public string adUnitId_intrstl = "ca-app-pub-3940256099942544/1033173712";
	public string gameId = "YOUR_GAME_ID";
	private BannerView banner4;
	public GameObject soundOnButton,soundOffbutton,sound_object,pausePannel,levelLose;
	private LoadSceneMode mode;
	public GameObject controlFreak;
	private bool pauseCondition;
	/// <summary>
	/// Static, so other scripts can read it without a reference; Start clears it on every load of
	/// this scene.
	/// </summary>
	public static bool isTimebomb_timeUp;
	private float timeBomb_timeValue=10;
	public GameObject player;
	public GameObject objectives_pannel,objectiveImagePannel,objectiveButton_onCancas,minimap_pannel;
	public Text HealthText;
	private int floatToInt1;
	public GameObject fireButton,runButton,zoomButton,jumpButton,objectiveButton,pauseButton,reloadButton,movePad,nextButton,usebutton,
	backFromObjectivePannel,objectiveIMageButton,backFrom_imagePannel_button,image1,image2;
	public static int mytime=10;


	/// <summary>
	/// Awake runs before any Start, so a scene entered from a paused or ended level, where
	/// timeScale is still 0, begins with normal time.
	/// </summary>
	void Awake () {
		Time.timeScale = 1;
	}

	/// <summary>
	/// Releases the native banner that Start creates when this object is destroyed.
	/// </summary>
	void OnDestroy () {
		banner4.Destroy ();
	}

	void Start () {

		if (sound_manager.isAudio_enabled == true) {
			sound_object.SetActive (true);
		} else if (sound_manager.isAudio_enabled == false) {
			sound_object.SetActive (false);
		}

		// The banner is requested at once but hidden right away. Pause, the panels and the end
		// screens call Show, and resume and the scene changes call Hide.
		banner4 = new BannerView (adUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ().Build ();

		banner4.LoadAd (request);
		banner4.Hide ();

		if (Advertisement.isSupported) {
			Advertisement.Initialize (gameId);
		}



		isTimebomb_timeUp = false;
		objectiveButton_onCancas.SetActive (true);
		// The cast truncates rather than rounds, so 57.8 health shows as 57 and 0.9 shows as 0.
		floatToInt1=(int)FPSPlayer.playerHealthValue;
		HealthText.text=floatToInt1.ToString();
		levelCompletePannel.SetActive (false);
		controlFreak.SetActive (true);
		pauseCondition=false;
	}
	

	void Update () {
		floatToInt1=(int)FPSPlayer.playerHealthValue;
		HealthText.text=floatToInt1.ToString();
		// One key press toggles pause. The levelLose check keeps the game paused once the lose
		// screen is up, because showLevelLose sets pauseCondition to true, which sends the next
		// press to this branch.
		if (Input.GetKeyDown (KeyCode.Escape) || InputControl.pausButton) {
			if (pauseCondition == false) {
				pause ();
				pauseCondition = true;
			} else if (pauseCondition == true && !levelLose.activeSelf) {
				resume ();
				pauseCondition = false;
			}
		}

		// IsInvoking stops a new call being queued every frame while health stays below 1. Invoke
		// counts scaled time, so the one-second delay does not pass while timeScale is 0.
		if(FPSPlayer.playerHealthValue<1 && !IsInvoking ("showLevelLose")){
			Invoke ("showLevelLose", 1);
		}

		// These flags are read every frame, but each handler only activates or deactivates
		// objects, so running it again while a flag stays set leaves the same state.
		if (InputControl.objectiveButton == true) {
			controlFreak.SetActive (false);
			showObjectivePannel ();
		}

		if (InputControl.backFromObjective_pannel) {
			ResumeFromObjectivePannel ();
		}

		if (InputControl.objectiveImageButton) {
			showObjectiveImage ();
		}

		if (InputControl.backFromImage_pannel) {
			resumeFromImage_pannel ();
		}
	}


	/// <summary>
	/// Freezes time, hides the controls, the objective button and the minimap, and shows the
	/// banner; resume undoes each of these steps.
	/// </summary>
	public void pause(){
		pausePannel.SetActive (true);
		Time.timeScale = 0;
		controlFreak.SetActive (false);
		objectiveButton_onCancas.SetActive (false);
		minimap_pannel.SetActive (false);
		banner4.Show ();
	}

	/// <summary>
	/// Loads build index 7. The mode field is never assigned, so it keeps LoadSceneMode's default,
	/// Single. The load finishes on the next frame, so resetLevel has already cleared the static
	/// before the new scene starts.
	/// </summary>
	public void restart(){
		SceneManager.LoadScene (7, mode);
		resetLevel ();
		banner4.Hide ();
	}

	public void resume(){
		pausePannel.SetActive (false);
		Time.timeScale = 1;
		controlFreak.SetActive (true);
		objectiveButton_onCancas.SetActive (true);
		minimap_pannel.SetActive (true);
		banner4.Hide ();
	}

	public void GotoMainManue(){
		SceneManager.LoadScene (0, mode);
		resetLevel ();
		banner4.Hide ();
	}

	/// <summary>
	/// Loads build index 1. The interstitial is shown only if the field is non-null and the ad has
	/// finished loading.
	/// </summary>
	public void Continue_pressed(){
		SceneManager.LoadScene (1, mode);
		banner4.Hide ();
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	
	}

	/// <summary>
	/// Static fields keep their values across scene loads, so the gate and tower flags are cleared
	/// here. The method then freezes time, disables the player, stores 4 under the "level4
	/// complete" PlayerPrefs key and starts the ad coroutine.
	/// </summary>
	private void showLevelComplete(){
		levelCompletePannel.SetActive (true);
		gateEnterTrigger.playerEnterdTheGate=false;
		level2Enter.plyerReachedThe_tower=false;
		controlFreak.SetActive (false);
		minimap_pannel.SetActive (false);
		Time.timeScale=0;
		player.SetActive (false);

		print ("before");
		PlayerPrefs.SetInt ("level4 complete", 4);
		print ("later");
		StartCoroutine (showAds ());
		banner4.Show ();
	}

	/// <summary>
	/// Freezes time and hides each gameplay button one by one, showing the panel's back and image
	/// buttons instead. controlFreak stays active here, unlike in pause.
	/// </summary>
	public void showObjectivePannel(){
		objectives_pannel.SetActive (true);

		pausePannel.SetActive (false);
		Time.timeScale = 0;
		minimap_pannel.SetActive (false);
		controlFreak.SetActive (true);
		image1.SetActive (false);
		image2.SetActive (false);

		fireButton.SetActive (false);
		zoomButton.SetActive (false);
		runButton.SetActive (false);
		jumpButton.SetActive (false);
		objectiveButton.SetActive (false);
		reloadButton.SetActive (false);
		pauseButton.SetActive (false);
		movePad.SetActive (false);
		nextButton.SetActive (false);
		usebutton.SetActive (false);
		backFromObjectivePannel.SetActive (true);
		objectiveIMageButton.SetActive (true);
		banner4.Show ();
	}

	/// <summary>
	/// Restores every object that showObjectivePannel changed and sets timeScale back to 1; the
	/// banner stays showing.
	/// </summary>
	public void ResumeFromObjectivePannel(){
		objectives_pannel.SetActive (false);
		Time.timeScale = 1;
		controlFreak.SetActive (true);
		minimap_pannel.SetActive (true);
		fireButton.SetActive (true);
		zoomButton.SetActive (true);
		runButton.SetActive (true);
		jumpButton.SetActive (true);
		objectiveButton.SetActive (true);
		reloadButton.SetActive (true);
		pauseButton.SetActive (true);
		movePad.SetActive (true);
		nextButton.SetActive (true);
		usebutton.SetActive (true);
		backFromObjectivePannel.SetActive (false);
		objectiveIMageButton.SetActive (false);
		image1.SetActive (true);
		image2.SetActive (true);
	}

	/// <summary>
	/// Shown on top of the objective panel. It swaps that panel's back and image buttons for its
	/// own back button and leaves time frozen.
	/// </summary>
	public void showObjectiveImage(){
		objectiveImagePannel.SetActive (true);
		minimap_pannel.SetActive (false);
		objectiveIMageButton.SetActive (false);
		backFromObjectivePannel.SetActive (false);
		backFrom_imagePannel_button.SetActive (true);
		banner4.Show ();
	}

	/// <summary>
	/// Swaps the buttons back; time stays frozen until ResumeFromObjectivePannel runs.
	/// </summary>
	public void resumeFromImage_pannel(){
		objectiveImagePannel.SetActive (false);
		backFrom_imagePannel_button.SetActive (false);
		backFromObjectivePannel.SetActive (true);
		objectiveIMageButton.SetActive (true);
	}

	/// <summary>
	/// Setting pauseCondition to true sends the next Escape press to the resume branch in Update,
	/// where the levelLose.activeSelf check then blocks it.
	/// </summary>
	private void showLevelLose(){
		levelLose.SetActive (true);
		gateEnterTrigger.playerEnterdTheGate=false;
		level2Enter.plyerReachedThe_tower=false;
		controlFreak.SetActive (false);
		pauseCondition = true;
		Time.timeScale=0;
		player.SetActive (false);
		minimap_pannel.SetActive (false);
		StartCoroutine (showAds ());
		banner4.Show ();
	}

	public void resetLevel(){
		boxScript.objective1 = false;
	}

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
	/// Checks every half second of real time until Unity Ads is initialized and ready, then shows
	/// one ad. WaitForSecondsRealtime ignores timeScale, so the loop keeps going after the end
	/// screens set it to 0.
	/// </summary>
	IEnumerator showAds(){
		while(!Advertisement.isInitialized || !Advertisement.IsReady())
			yield return new WaitForSecondsRealtime(0.5f);

		Advertisement.Show();
	}
}
