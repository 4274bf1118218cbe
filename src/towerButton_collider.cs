/*
 * Prompts while the player is inside the trigger; pressing Use there stores the level-seven
 * completion key and raises a static flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class towerButton_collider : MonoBehaviour {

	public Text infoText;

	public static bool animationEnded = false;

	bool play = false;

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			infoText.text = "press 'Use' to push the button";
			play = true;
		}
	}

	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			infoText.text = string.Empty;
			play = false;
		}
	}

	void Update()
	{
		// Repeats on every frame where both conditions hold.
		if (InputControl.usebutton && play)
		{
			infoText.text = string.Empty;
			PlayerPrefs.SetInt("level7 complete", 7);
			animationEnded = true;
		}
	}
}
