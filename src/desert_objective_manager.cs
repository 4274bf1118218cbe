using UnityEngine;
using UnityEngine.UI;
using Ultimate;

/// <summary>
/// Marks objective texts complete from the static flags. Nothing shown sets them back during the
/// scene.
/// </summary>
public class desert_objective_manager : MonoBehaviour {

	public Text objective1;
	public Text objective2;
	public Text objective3;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (desert_canvasManager.objective1) {
			objective1.text = "Complete.....";
		}
		if (desert_canvasManager.objective2) {
			objective2.text = "Complete";
		}
	}
}
