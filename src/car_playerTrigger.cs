/*
 * When the object tagged Player enters, it sets carEnable_condition and clears
 * playerEnable_condition, so enableAndDisable.Awake takes its car branch for level 7. It then
 * shows the black panel and reloads build index 6 in Single mode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class car_playerTrigger : MonoBehaviour {
    public static bool carEnable_condition = false;
    public GameObject blackPannel;
    LoadSceneMode mode;


    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            carEnable_condition = true;
            beachCollider_script.playerEnable_condition = false;
            beachCollider_script.playerEnable_condition = false;
            blackPannel.SetActive(true);
            SceneManager.LoadScene(6, mode);


        }
    }
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "ship")
        {

        }
    }

}
