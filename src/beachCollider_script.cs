/*
 * When an object tagged ship enters this trigger, it swaps the controlled ship for the animated
 * ship2 and its camera. Five seconds later it sets the static playerEnable_condition and reloads
 * build index 6, so enableAndDisable.Awake takes its on-foot branch for level 7. The static flags
 * belong to the class rather than the scene instance, so they outlive the scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class beachCollider_script : MonoBehaviour {

    public static bool playerEnable_condition= false;
    public Transform playerTransform1;
    public GameObject ship2Camera;
    public GameObject ship2;
    public GameObject ship;
    public GameObject mobileButton;
    public GameObject shipcameraRig;
    public GameObject blackPannel;
    public GameObject minimap2;
    /// <summary>
    /// Never assigned, so it keeps its default, LoadSceneMode.Single, and each load replaces the
    /// open scenes.
    /// </summary>
    LoadSceneMode mode;

    static public bool shipReached_beach = false;
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "ship")
        {
            shipReached_beach = true;
            showShipAnimation();
            Invoke("stopAnimtion", 5f);

        }
    }
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "ship")
        {
            shipReached_beach = false;
        }
    }

    void showShipAnimation() {
        ship2.GetComponent<Animator>().enabled = true;
        ship.SetActive(false);
        ship2Camera.SetActive(true);
        shipcameraRig.SetActive(false);
        ship2.SetActive(false);
        mobileButton.SetActive(false);
        ship2.SetActive(true);
        minimap2.SetActive(false);
    }

    void stopAnimtion() {
        ship2.GetComponent<Animator>().enabled = false;
        beachCollider_script.playerEnable_condition = true;
        blackPannel.SetActive(true);
        SceneManager.LoadScene(6, mode);

    }

}
