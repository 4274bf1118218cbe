/*
 * Exposes inspector references to two gates, a gate camera, the first-person player and camera,
 * the canvas, control and minimap UI and a level-complete panel; StartAnimation and EndAnimation
 * take no action when called.
 */
using ControlFreak2;
using ControlFreak2.Base;
using ControlFreak2.CharCtrl;
using UnityEngine;
using UnityEngine.SceneManagement;

public class newAirBaseheli : MonoBehaviour
{
    public GameObject gate1;
    public GameObject gate2;
    public GameObject gate_camera;
    public GameObject fpsPlayer;
    public GameObject fpsCamera;
    public GameObject canvas;
    public GameObject cf2;
    public GameObject minimap2d;
    public GameObject levelCompletePannel;

    void StartAnimation()
    {

    }


    void EndAnimation()
    {

    }
}
