/*
 * Plays the level 9 closing sequence once level9_fusebox_trigger raises StartAnim. The
 * first-person view and controls are hidden, a plane flies in, bombs appear and are destroyed into
 * an explosion, the animation camera moves and the level-complete panel is shown. Timing is
 * chained through Invoke, so with timeScale 1 the steps fall at about 0, 4, 5, 7, 8 and 16
 * seconds.
 */
using ControlFreak2;
using ControlFreak2.Base;
using ControlFreak2.CharCtrl;
using UnityEngine;
using UnityEngine.SceneManagement;

public class level9_animation : MonoBehaviour
{
    public GameObject plane;
    public GameObject bomb1;
    public GameObject bomb2;
    public GameObject bomb3;
    public GameObject animCamera;
    public GameObject fpsplayer;
    public GameObject fpscamera;
    public GameObject visiblebody;
    public GameObject explosion;
    public GameObject levelcomplete_pannel;
    public GameObject mobileButton;
    public GameObject cf2;
    public GameObject fpsWeapons;
    public GameObject image1;
    public GameObject imge2;
    public GameObject minimap;
    public GameObject enemy_level9;
    public static bool StartAnim = false;
   


    void Update()
    {

        if (StartAnim)
        {
            // Cleared at once so the setup and the two Invoke calls happen only on the first frame
            // the flag is seen.
            StartAnim = false;
            // Stops newEnvironment_canvas from opening the lose panel during the cutscene.
            newEnvironment_canvas.calculate_playerHealth = false;
            minimap.SetActive(false);
            plane.SetActive(true);
            Invoke("enable_bombs", 4);
            Invoke("disable_plane", 7);
            fpscamera.SetActive(false);
            fpsplayer.SetActive(false);
            fpsWeapons.SetActive(false);
            visiblebody.SetActive(false);
            animCamera.SetActive(true);
            mobileButton.SetActive(false);
            image1.SetActive(false);
            imge2.SetActive(false);
            cf2.SetActive(false);
            enemy_level9.SetActive(false);
        }

    }

    void enable_bombs()
    {
        print("bombs active");
        bomb1.SetActive(true);
        bomb2.SetActive(true);
        bomb3.SetActive(true);
        // Bombs stay visible for one second before disable_bombs removes them and starts the
        // explosion.
        Invoke("disable_bombs", 1);


    }

    void disable_bombs()
    {

        Destroy(bomb1);
        Destroy(bomb2);
        Destroy(bomb3);
        show_explosion();




    }

    void disable_plane()
    {
        Destroy(plane);

    }

    void enable_cameraAnim()
    {

        animCamera.GetComponent<Animator>().enabled = true;
        Invoke("show_levelCompletePannel", 8);
    }

    void show_explosion()
    {
        explosion.SetActive(true);
        Invoke("enable_cameraAnim", 3);

    }

    void show_levelCompletePannel()
    {
        levelcomplete_pannel.SetActive(true);
        StartAnim = false;
    }









}
