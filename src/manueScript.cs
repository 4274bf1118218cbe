using GoogleMobileAds.Api;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
public class manueScript : MonoBehaviour
{

	public GameObject quitPannel;			//pannel showing that user wants to quit
	public GameObject helpImage;					
	public GameObject handImage;					//hand image to show help
	
	private int firstrun;							//int first run
	private int isfirstRunComplete;

	LoadSceneMode mode = LoadSceneMode.Single;
	public GameObject soundOnButton;				//these are sound buttons
	public GameObject soundOffbutton;


	InterstitialAd interstitial;						//this is the ad type
	private BannerView bannerView;						//this is also the add type

	public string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
	public string adUnitId_intrstl = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

	public string gameId = "YOUR_UNITY_ADS_GAME_ID";					//game id for unity ads

	/// <summary>
	/// Read in Awake so both values are ready before Start checks them; keys never saved read 0.
	/// </summary>
	void Awake() {
		firstrun = PlayerPrefs.GetInt ("FirstRun"); 		//get first run
		isfirstRunComplete = PlayerPrefs.GetInt ("isFirstRunComplete");
	}

	void OnDestroy () {
		bannerView.Destroy ();
		interstitial.Destroy ();
	}

	void Start () 
	{	

		// The hand hint shows until helpBackPressed stores isFirstRunComplete = 1.
		if (isfirstRunComplete != 1 && firstrun != 1) {
			handImage.SetActive(true);
		}
		if (Advertisement.isSupported) {
			Advertisement.Initialize (gameId);
		} 
		bannerView = new BannerView (adUnitId, AdSize.Banner, AdPosition.Top);	//initialize add banner
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);											//loading banner
		interstitial = new InterstitialAd (adUnitId_intrstl);
		AdRequest requestint = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (requestint);
	}
	

	void Update () 
	{
		// In Unity, KeyCode.Escape also fires for the Android back button, so back opens the quit
		// panel.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			showQuitPannel ();
		}
	}
	public void playClick () {

		// If Unity Ads is already ready, the coroutine reaches Advertisement.Show at once, before
		// the AdMob check below; otherwise it yields and the scene load goes ahead without
		// waiting.
		StartCoroutine (showAds ());
		
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
		bannerView.Hide();
		SceneManager.LoadScene (1, mode);
	}

	void showQuitPannel () {
		quitPannel.SetActive (true);
	}
	//if user wants to exit then this function is called
	public void yesClicked () {
		Application.Quit ();
	}
	//user decided not to exit
	public void noClicked () {
		quitPannel.SetActive (false);
	}

	//this function is to show HelpImage
	public void helpclicked () {
		helpImage.SetActive (true);
		handImage.SetActive(false);

	}

	//this function is to hide Help Image
	public void helpBackPressed () {
		helpImage.SetActive (false);
		PlayerPrefs.SetInt ("isFirstRunComplete", 1);
		isfirstRunComplete = 1;
		handImage.SetActive(false);
		
	}

	//if the sound is on then this function is called
	public void musicOn() {
		sound_manager.isAudio_enabled = true;
		soundOnButton.SetActive(false);
		soundOffbutton.SetActive (true);
	}
	//this function is called when theirs is no sound
	public void musicOff() {
		sound_manager.isAudio_enabled = false;
		soundOffbutton.SetActive (false);
		soundOnButton.SetActive (true);
	}

	public void moreGames () {
		
	}

	IEnumerator showAds (){

		// Polls every 0.5 s and keeps looping as long as ads stay unavailable.
		while (!Advertisement.isInitialized || !Advertisement.IsReady ()) {
			yield return new WaitForSeconds (0.5f);
		}
		
		Advertisement.Show ();
	}
}
