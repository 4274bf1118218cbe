using ControlFreak2;
using ControlFreak2.Base;
using ControlFreak2.CharCtrl;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Gate button. Use plays a 5 second gate cutscene, then leaves both gates at their open markers
/// and raises animationEnded2.
/// </summary>
public class level9_gateButton_trigger : MonoBehaviour {

    public GameObject gate1;
    public GameObject gate2;
    public GameObject gate_camera;
    public GameObject fpsPlayer;
    public GameObject fpsCamera;
    public GameObject fpsWeapons;
    public GameObject canvas;
    public GameObject cf2;
    public GameObject minimap2d;
    public Text infoText;

    public Transform gate1Open_Transform;
    public Transform gate2Open_Transform;

    public static bool animationEnded2 = false;

    bool play = false;
    bool textcondiiton=true;
    bool condition=true;


    public void OnTriggerEnter(Collider other)
    {

        // After the button has been used, textcondiiton stays false, so the prompt does not come
        // back on re-entry.
        if (other.gameObject.tag == "Player" && textcondiiton)
        {
            infoText.text = "press 'Use' to open the gates";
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
        if (InputControl.usebutton && play)
        {
            showAnimation();
            // Five seconds must cover the gate clips. hideAnimation then snaps the gates to their
            // final positions.
            Invoke("hideAnimation", 5f);
            textcondiiton = false;
            GetComponent<BoxCollider>().enabled = false;
            infoText.text = string.Empty;


        }




    }
    void Start() {
        // The Animators start off so the gates stay closed until the button is used.
        gate1.GetComponent<Animator>().enabled = false;
        gate2.GetComponent<Animator>().enabled = false;


    }

    void showAnimation() {

        canvas.SetActive(false);
        cf2.SetActive(false);
        fpsCamera.SetActive(false);
        fpsPlayer.SetActive(false);
        fpsWeapons.SetActive(false);
        gate_camera.SetActive(true);

        gate1.GetComponent<Animator>().enabled = true;

        gate2.GetComponent<Animator>().enabled = true;
        minimap2d.SetActive(false);

    }

    void hideAnimation() {
        canvas.SetActive(true);
        cf2.SetActive(false);
        fpsCamera.SetActive(true);
        fpsPlayer.SetActive(true);
        gate_camera.SetActive(false);
        fpsWeapons.SetActive(true);

        // Each Animator is disabled before its gate is moved, so the open position is not
        // overwritten by the clip.
        gate1.GetComponent<Animator>().enabled = false;
        gate1.transform.position = gate1Open_Transform.position;


        gate2.GetComponent<Animator>().enabled = false;
        gate2.transform.position = gate2Open_Transform.position;

        level2Enter.plyerReachedThe_tower = true;



        // newEnvironment_canvas.Update polls this every frame to show level complete. resetLevel
        // clears it.
        animationEnded2 = true;

        PlayerPrefs.SetInt("level8 complete", 8);

    }




    






}
