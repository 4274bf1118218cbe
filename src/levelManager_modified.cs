/*
 * Drives a six-page mission briefing screen. Next and previous step a page counter between 1 and
 * 6, swapping the visible mission image, the text fields and the arrow buttons. ContinuePressed
 * then loads the gameplay scene for the current page. The level number is not stored here: levelno
 * writes through to level_Manager.levelno, so both menus share one static value that stays set
 * across scene loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelManager_modified : MonoBehaviour {

	/// <summary>
	/// Single mode unloads the current menu scene when a level scene is loaded.
	/// </summary>
	LoadSceneMode mode = LoadSceneMode.Single;
	public static int levelno { get { return level_Manager.levelno; } set { level_Manager.levelno = value; } }




	public GameObject mission1_image;
	public GameObject mission2_image;
	public GameObject mission3_image;
	public GameObject mission4_image;
	public GameObject mission5_image;
	public GameObject mission6_image;
	public GameObject nextButton;
	public GameObject previousButton;
	public GameObject loadingPannel;
	public Text HeadingText;
	public Text missionDescText;
	public Text objective1Text;
	public Text objective2Text;
	public Text objective3Text;
	public Text objective4Text;


	/// <summary>
	/// 9 / 81f evaluates to about 0.111, the number of seconds MyMethod waits between its two log
	/// lines.
	/// </summary>
	float animDuration = 9 / 81f;
	/// <summary>
	/// Current briefing page, from 1 to 6. Every handler switches on it, and a value outside that
	/// range matches no case, so the handler does nothing.
	/// </summary>
	int TransitionCondition_value = 1;

	// Use this for initialization
	void Start () {
		// The briefing opens on page 1, so there is no previous page to offer, and the loading
		// overlay stays hidden until a level is chosen.
		loadingPannel.SetActive (false);
		previousButton.SetActive (false);
		mission1_descripiton ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Advances one page by hiding the current image, showing the next one and refreshing the text.
	/// Leaving page 1 reveals the previous button, and reaching page 6 hides the next button; at
	/// page 6 no case matches.
	/// </summary>
	public void Next() {
		switch (TransitionCondition_value) {
			case 1:
			previousButton.SetActive(true);
				mission1_image.SetActive(false);
				mission2_image.SetActive(true);
			TransitionCondition_value = 2;
			mission2_descripiton();
				break;
			case 2:

				mission2_image.SetActive(false);
				mission3_image.SetActive(true);
			TransitionCondition_value = 3;
			mission3_descripiton();
				break;
			case 3:
				mission3_image.SetActive(false);
				mission4_image.SetActive(true);
			TransitionCondition_value =4;
			mission4_descripiton();
				break;
			case 4:
				mission4_image.SetActive(false);
				mission5_image.SetActive(true);
			TransitionCondition_value =5;
			mission5_descripiton();
				break;
			case 5:
				nextButton.SetActive(false);
				mission5_image.SetActive(false);
				mission6_image.SetActive(true);
				mission6_descripiton();
			TransitionCondition_value =6;
				break;
		}
	}

	/// <summary>
	/// Mirror of Next: steps back one page. Landing on page 1 hides the previous button, and
	/// leaving page 6 restores the next button; page 1 itself has no case.
	/// </summary>
	public void previous() {
		switch (TransitionCondition_value) {
			case 2: 
			previousButton.SetActive(false);
				mission2_image.SetActive(false);
				mission1_image.SetActive(true);
				mission1_descripiton();
			TransitionCondition_value =1;
				break;
			case 3:
				mission3_image.SetActive(false);
				mission2_image.SetActive(true);
			TransitionCondition_value =2;
			mission2_descripiton();
				break;
			case 4:
				mission4_image.SetActive(false);
				mission3_image.SetActive(true);
				mission3_descripiton();
			TransitionCondition_value =3;
				break;
			case 5: 
				mission5_image.SetActive(false);
				mission4_image.SetActive(true);
				mission4_descripiton();
			TransitionCondition_value =4;
				break;
			case 6: 
			nextButton.SetActive(true);
				mission6_image.SetActive(false);
				mission5_image.SetActive(true);
				mission5_descripiton();
			TransitionCondition_value =5;
				break;
		}
	}


	void hideBlackImage(){
		
	}

	void mission1_descripiton(){
		HeadingText.text = "Mission 01";
		missionDescText.text = "Your enemies have a base in jungle. Your mission is to find and enter the gate and kill all the enemies in your way";
		objective1Text.text = "Find and Enter the Gate of enemy base....";
		// Unused objective slots are blanked because all pages share these fields. Without this,
		// text from a longer page would stay visible after moving to a shorter one, such as
		// objective 4 when going from page 6 back to page 5.
		objective2Text.text = string.Empty;
		objective3Text.text = string.Empty;
		objective4Text.text = string.Empty;
	}

	void mission2_descripiton(){
		HeadingText.text = "Mission 02";
		missionDescText.text = "Find the tallest tower and reach its top. then kill as meny enemies as you can using sniper rifle" ;
		objective1Text.text = "Find and Reach the top of the tower......";
		objective2Text.text = string.Empty;
		objective3Text.text = string.Empty;
		objective4Text.text = string.Empty;
	}

	void mission3_descripiton(){
		HeadingText.text = "Mission 03";
		missionDescText.text = "Reach to the enemy Communication Building. There is a switch right next to the electric generator. Push it down to seize all enemy communicaitons";
		objective1Text.text = "Turn off the electric generator...";
		objective2Text.text = "Fly off using enemy Helicoptor...";
		objective3Text.text = string.Empty;
		objective4Text.text = string.Empty;
	}

	void mission4_descripiton(){
		HeadingText.text = "Mission 04";
		missionDescText.text = "There is a secret base in the glacier where enemies are making a biological chemical which they are planning to use against us. Find the box and bring it to your headquarters";
		objective1Text.text = "Find the box containing harmfull biological chemical...";
		objective2Text.text = "Fly off to your headquerters using enemy Helicoptor...";
		objective3Text.text = string.Empty;
		objective4Text.text = string.Empty;
	}

	void mission5_descripiton(){
		HeadingText.text = "Mission 05";
		missionDescText.text = "You are being sent to a desert where your primary mission is to upload a virus to enemy communication servers so that we can hack in to them. Also destroy their oil tanks using bomb";
		objective1Text.text = "Find communication building and upload a virus on enemy servers...";
		objective2Text.text = "Destroy big oil tanks using Time Bombs..."; 
		objective3Text.text = "Fly off using enemy helicoptor...";
		objective4Text.text = string.Empty;
	}

	void mission6_descripiton(){
		HeadingText.text = "Mission 06";
		missionDescText.text = "This is the extreme mission where you have to infilterate enemy air base and steal impotant blue prints and then you have to run away using enemy jet plane"; 
		objective1Text.text = "Infilterate Airbase...";
		objective2Text.text = "Push the switch to open the gates to the main buildings...";
		objective3Text.text = "Find and Steal BluePrints from one of the building...";
		objective4Text.text = "Reach the runway and fly off using enemy jett...";
	}

	/// <summary>
	/// Maps the current page to a build index: pages 1–3 all load scene 2 and differ only in
	/// levelno, page 4 loads scene 5, page 5 loads 4, and page 6 loads 3. A Single-mode LoadScene
	/// completes on the next frame, so assigning levelno after the call still takes effect before
	/// the new scene runs.
	/// </summary>
	public void ContinuePressed(){
		switch (TransitionCondition_value) {
		case 1: 
			SceneManager.LoadScene(2, mode);
			levelno = 1;
			loadingPannel.SetActive(true);
			break;
		case 2:
			SceneManager.LoadScene(2, mode);
			levelno = 2;
			loadingPannel.SetActive(true);
			break;

		case 3: 
			SceneManager.LoadScene(2, mode);
			levelno = 3;
			loadingPannel.SetActive(true);
			break;

		case 4:
			SceneManager.LoadScene(5, mode);
			loadingPannel.SetActive(true);
			break;
		case 5:
			SceneManager.LoadScene(4, mode);
			loadingPannel.SetActive(true);
			break;
		case 6:
			SceneManager.LoadScene(3, mode);
			loadingPannel.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Logs, waits animDuration seconds of scaled game time, then logs again. Like any coroutine,
	/// it runs only when passed to StartCoroutine.
	/// </summary>
	IEnumerator MyMethod()
	{
		
		Debug.Log("Before Waiting 2 seconds");
		yield return new WaitForSeconds(animDuration);
		Debug.Log("After Waiting 2 Seconds");
	}
}
