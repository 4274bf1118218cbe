/*
 * Runs the in-level HUD. It shows player health each frame, opens and closes the pause, objective,
 * objective-image, level-complete and level-lose panels, and drives a Google Mobile Ads banner and
 * interstitial plus Unity Ads video. Update polls InputControl button flags and the completion
 * flags of towerButton_collider and level9_gateButton_trigger, then calls the panel methods.
 * Pausing works through the global Time.timeScale, and resetLevel clears shared static flags so a
 * completed level does not fire again after a reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; using UnityEngine.SceneManagement;
using ControlFreak2;
using ControlFreak2.Base;
using ControlFreak2.CharCtrl;
using System.Linq;
using ControlFreak2.Demo;
using UnityEngine.Advertisements;  //unity ads
using GoogleMobileAds.Api;  //admob ads


public class newEnvironment_canvas : MonoBehaviour
{

    InterstitialAd interstitial;
    BannerView banner4;

    public GameObject levelCompletePannel;
    public GameObject sound_object;
    public GameObject pausePannel;
    public GameObject levelLose;
    LoadSceneMode mode;
    public GameObject controlFreak;
    /// <summary>
    /// True while the pause or lose panel is up; Update uses it to choose between pause and resume.
    /// </summary>
    bool pauseCondition;
    public GameObject player;
    public GameObject objectives_pannel;
    public GameObject objectiveImagePannel;
    public GameObject objectiveButton_onCancas;
    public Text HealthText;
    int floatToInt1;
    /// <summary>
    /// Other scripts set this false during ship, car and cutscene segments so that zero health
    /// there does not end the level.
    /// </summary>
    public static bool calculate_playerHealth = true;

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

    public string adUnitId  = "YOUR_BANNER_AD_UNIT_ID";
    public string adUnitId_intrstl = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    public string gameId = "YOUR_UNITY_ADS_GAME_ID";

    /// <summary>
    /// Releases the banner and interstitial created in Start when this object is destroyed, such as
    /// on a scene load.
    /// </summary>
    void OnDestroy()
    {
        banner4.Destroy();
        interstitial.Destroy();
    }

    void Start()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(gameId);
        }

        // The banner is loaded now and hidden at once; the pause, objective and end panels show
        // it, and resuming or leaving the level hides it.
        banner4 = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request4 = new AdRequest.Builder().Build();
        banner4.LoadAd(request4);
        banner4.Hide();

        //initializing an unity ad
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(gameId);
        }


        //initializing an admob interstitial ad
        interstitial = new InterstitialAd(adUnitId_intrstl);
        // One interstitial request is made per scene; every later show is guarded by IsLoaded.
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);




        objectiveButton_onCancas.SetActive(true);
        // The cast truncates, e.g. 99.7 becomes 99 and 0.6 becomes 0.
        floatToInt1 = (int)FPSPlayer.playerHealthValue;
        HealthText.text = floatToInt1.ToString();
        this.levelCompletePannel.SetActive(false);
        pauseCondition = false;



    }


    void Update()
    {
        floatToInt1 = (int)FPSPlayer.playerHealthValue;
        HealthText.text = floatToInt1.ToString();

        // The resume branch is refused while the lose panel is active; showLevelLose sets
        // pauseCondition, so further presses there do nothing.
        if (Input.GetKeyDown(KeyCode.Escape) || InputControl.pausButton)
        {
            if (!pauseCondition)
            {
                pause();
                pauseCondition = true;

            }
            else if(pauseCondition && !levelLose.activeSelf)
            {
                resume();
                pauseCondition = false;
            }
            
        }


        // Health below 1 schedules the lose panel after one second of scaled time; IsInvoking
        // stops a new Invoke being queued on every frame of that delay.
        if (FPSPlayer.playerHealthValue < 1 && calculate_playerHealth && !IsInvoking("showLevelLose"))
        {
            Invoke("showLevelLose", 1);

        }

        // These flags are polled each frame; showLevelComplete calls resetLevel, which clears
        // them, so the panel is opened once.
        if (towerButton_collider.animationEnded)    //level complete
        {
            showLevelComplete();
        }

        if (level9_gateButton_trigger.animationEnded2)    //level complete level 9
        {
            print("level complete");
            showLevelComplete();
        }

        if (InputControl.objectiveButton)  //objective pannel
        {
            controlFreak.SetActive(false);
            showObjectivePannel();
        }

        if (InputControl.backFromObjective_pannel)
        {
            ResumeFromObjectivePannel();
        }

        if(InputControl.objectiveImageButton)
        {
            showObjectiveImage();
        }

        if (InputControl.backFromImage_pannel)
        {
            resumeFromImage_pannel();
        }

    }

    public void pause()   //Pause game
    {
        objectiveButton.SetActive(false);

        pausePannel.SetActive(true);
        // Zero timeScale freezes scaled time, physics and pending Invoke calls until resume
        // restores 1.
        Time.timeScale = 0;
        controlFreak.SetActive(false);
        objectiveButton_onCancas.SetActive(false);
        minimap_pannel.SetActive(false);
        banner4.Show();
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }


    }

    public void restart()    //restart button
    {
        objectiveButton.SetActive(true);

        // SceneManager.LoadScene completes on the next frame, so the flag reset and banner hide
        // after it still run in this scene; timeScale stays as it is until enableAndDisable.Awake
        // sets it back to 1.
        resetLevel();
        SceneManager.LoadScene(6, mode);
        beachCollider_script.playerEnable_condition = false;
        banner4.Hide();

       

    }

   

    public void resume()   //resume game
    {
        objectiveButton.SetActive(true);

        pausePannel.SetActive(false);
        Time.timeScale = 1;
        objectiveButton_onCancas.SetActive(true);
        controlFreak.SetActive(true);
        minimap_pannel.SetActive(true);
        banner4.Hide();


    }


    public void GotoMainManue()   //go main menue
    {
        // resetLevel still runs because the load of build index 0 happens on the next frame.
        SceneManager.LoadScene(0, mode);
        resetLevel();
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }

        banner4.Hide();
    }

    public void Continue_pressed()   //continue to next levelbutton
    {
        SceneManager.LoadScene(1, mode);
        // Clears the gate and tower flags before the next level, since static fields keep their
        // values across the load.
        gateEnterTrigger.playerEnterdTheGate = false;
        level2Enter.plyerReachedThe_tower = false;

        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }

        banner4.Hide();
    }

    void showLevelComplete()   //show level complete pannel


    {
        objectiveButton.SetActive(false);
        levelCompletePannel.SetActive(true);
        gateEnterTrigger.playerEnterdTheGate = false;
        level2Enter.plyerReachedThe_tower = false;
        controlFreak.SetActive(false);
        minimap_pannel.SetActive(false);

        Time.timeScale = 0;                                                            //to stop character from running
        PlayerPrefs.SetInt("level5 complete", 5);                                        // to store level progress
        resetLevel();
        print("level complete");

        banner4.Show();
        // showAds waits in real time, so it still runs while timeScale is 0.
        StartCoroutine(showAds());

        switch (level_Manager.levelno)                                                     //to store level progress
        {
            case 9:
                PlayerPrefs.SetInt("level9 complete", 9);
                break;



        }



    }



    public void showObjectivePannel()   //objective pannel
    {
        objectives_pannel.SetActive(true);
        pausePannel.SetActive(false);
        Time.timeScale = 0;
        minimap_pannel.SetActive(false);
        // Unlike pause, the control root stays active and the gameplay buttons are hidden one by
        // one, leaving the back and objective-image buttons as the touch controls.
        controlFreak.SetActive(true);
        image1.SetActive(false);
        image2.SetActive(false);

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

        backFromObjectivePannel.SetActive(true);
        objectiveIMageButton.SetActive(true);

        banner4.Show();
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }

    }

    public void ResumeFromObjectivePannel()   //resume from object pannel
    {
        objectives_pannel.SetActive(false);
        // Restores timeScale and every button hidden by showObjectivePannel.
        Time.timeScale = 1;
        controlFreak.SetActive(true);
        minimap_pannel.SetActive(true);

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
        backFromObjectivePannel.SetActive(false);
        objectiveIMageButton.SetActive(false);

        image1.SetActive(true);
        image2.SetActive(true);

        banner4.Hide();

    }

    public void showObjectiveImage()    //show objective pannel   image
    {
        // Leaves timeScale untouched, so time stays frozen if the objective panel set it to 0.
        objectiveImagePannel.SetActive(true);
        minimap_pannel.SetActive(false);

        objectiveIMageButton.SetActive(false);
        backFromObjectivePannel.SetActive(false);
        backFrom_imagePannel_button.SetActive(true);
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        banner4.Show();

    }

    public void resumeFromImage_pannel()
    {
        // Returns to the objective panel state; time stays paused until ResumeFromObjectivePannel.
        objectiveImagePannel.SetActive(false);

        backFrom_imagePannel_button.SetActive(false);
        backFromObjectivePannel.SetActive(true);
        objectiveIMageButton.SetActive(true);


    }


    void showLevelLose()
    {
        objectiveButton.SetActive(true);
        levelLose.SetActive(true);
        gateEnterTrigger.playerEnterdTheGate = false;
        level2Enter.plyerReachedThe_tower = false;

        controlFreak.SetActive(false);
        // Marking the game paused means the pause input reaches only the resume branch, which
        // Update blocks while levelLose is active.
        pauseCondition = true;
        Time.timeScale = 0;
        player.SetActive(false);
        minimap_pannel.SetActive(false);
        resetLevel();



        banner4.Show();
        StartCoroutine(showAds());



    }

    public void resetLevel()
    {
        // Clears the completion, gate and tower flags; the beach and car-entry flags are not
        // touched here.
        towerButton_collider.animationEnded = false;
        carGate_trigger.carReached_gate = false;
        level2Enter.plyerReachedThe_tower = false;
        level9_gateButton_trigger.animationEnded2 = false;
    }



    IEnumerator showAds()
    {
        // Polls every half second of unscaled time until Unity Ads is initialized and ready, so it
        // works while the game is frozen; it stops if this object is destroyed.
        while (!Advertisement.isInitialized || !Advertisement.IsReady())
        {
            yield return new WaitForSecondsRealtime(0.5f);
        }
        Advertisement.Show();
    }






}
