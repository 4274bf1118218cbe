/*
 * Plays a five-second gate cutscene once objective 2 is done. It hides the HUD, the player and the
 * player camera, switches to gate_camera and enables both gate Animators. hideAnimation then
 * restores the player view, disables the Animators and moves each gate to its open Transform's
 * position, so the final state does not depend on where the animation stopped.
 */
using UnityEngine;

public class showGateAnimation : MonoBehaviour {
	public GameObject gate1,gate2,gate_camera,fpsPlayer,fpsCamera,canvas;
	public GameObject cf2;
	public Transform gate1Open_Transform,gate2Open_Transform;
	private bool condition=true;

	/// <summary>
	/// The Animators start disabled so the gates do not move until showAnimation enables them.
	/// </summary>
	void Start () {
		gate1.GetComponent<Animator> ().enabled=false;
		gate2.GetComponent<Animator> ().enabled=false;
	}
	

	/// <summary>
	/// objective2 stays true, so condition is what makes this run only once.
	/// </summary>
	void Update () {
		if (condition) {
			if (infoTextManager.objective2 == true) {
				showAnimation ();
				Invoke ("hideAnimation", 5);
				condition = false;
			}
		}
	}

	void showAnimation(){
		canvas.SetActive (false);
		cf2.SetActive (false);
		fpsCamera.SetActive (false);
		fpsPlayer.SetActive (false);
		gate_camera.SetActive (true);
		gate1.GetComponent<Animator> ().enabled=true;
		gate2.GetComponent<Animator> ().enabled=true;
	}

	void hideAnimation(){
		canvas.SetActive (true);
		cf2.SetActive (true);
		fpsCamera.SetActive (true);
		fpsPlayer.SetActive (true);
		gate_camera.SetActive (false);
		gate1.GetComponent<Animator> ().enabled=false;
		gate1.transform.position=gate1Open_Transform.position;
		gate2.GetComponent<Animator> ().enabled=false;
		gate2.transform.position=gate2Open_Transform.position;
	}
}
