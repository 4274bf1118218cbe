/*
 * While the player is inside this trigger, pressing Use starts a ten-second countdown. When it
 * ends, the script enables the level9_animation component and raises StartAnim, which launches the
 * closing sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class level9_fusebox_trigger : MonoBehaviour
{

    bool decreaseTime;


    public Text infoText;
    public Text timebomb_Text;
    public GameObject timeBombText;

    public GameObject level9_anim_objects;
    public GameObject manager_object;
    public GameObject location_tracker;



    bool condition = false;
    bool play = false;
    float timevalue = 10;


    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            infoText.text = "press 'Use' to open the gates";
            // condition tracks whether the player is inside; Update reads it together with the Use
            // button.
            condition = true;
        }


    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            infoText.text = string.Empty;
            condition = false;
        }
    }


    void Update()
    {
        if (InputControl.usebutton && condition)
        {
            print("use button");
            // Clearing condition stops repeated presses; timevalue is never reset, so the
            // countdown runs once per instance.
            condition = false;
            decreaseTime = true;
            location_tracker.SetActive(true);
            PlayerPrefs.SetInt("level9 complete", 9);


        }

        if (decreaseTime)
        {
            timeBombText.SetActive(true);

            timevalue = timevalue - 1 * Time.deltaTime;
            timebomb_Text.text = Mathf.FloorToInt(timevalue).ToString();
        }

        // Example: timevalue starts at 10 and the label shows 9 after the first frame; about nine
        // seconds later it falls below 1, the label hides and the animation starts. The component
        // is enabled before StartAnim is set because Update only runs on enabled behaviours.
        if (timevalue < 1 && decreaseTime)
        {
            decreaseTime = false;
            timeBombText.SetActive(false);
            manager_object.GetComponent<level9_animation>().enabled = true;
            level9_anim_objects.SetActive(true);
            level9_animation.StartAnim = true;
        }



    }





}
