/*
 * Each frame copies Control Freak 2 button states into static bools that other scripts can read
 * without holding a reference to this component.
 */
using ControlFreak2;
using UnityEngine;

public class shipInputs : MonoBehaviour {
    
    public static bool forward;
    public static bool backward;
    public static bool left;
    public static bool right;
    public static bool brake;
    bool check;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // forward and brake both read Jump, so they always match.
        forward = CF2Input.GetButton("Jump");
        backward = CF2Input.GetButton("Back");
        left = CF2Input.GetButton("Left");
        right = CF2Input.GetButton("Right");
        brake= CF2Input.GetButton("Jump");


    }

 public void forwardPressed() {

    }
}
