/*
 * When an object tagged ship enters, it marks carReached_gate and clears the car and on-foot
 * flags, so enableAndDisable.Awake can only take its gate branch. It then covers the view with the
 * black panel and reloads build index 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class carGate_trigger : MonoBehaviour {

    public GameObject blackPannel;
    LoadSceneMode mode;
    static public bool carReached_gate = false;
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "ship")
        {
            carReached_gate = true;
            car_playerTrigger.carEnable_condition = false;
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
