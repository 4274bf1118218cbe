using UnityEngine;
using UnityEngine.SceneManagement;

public class levelCompleteIndicator : MonoBehaviour {

	/// <summary>
	/// Static fields keep their values across scene loads for the life of the process.
	/// </summary>
	public static bool level1Complete = false;
	public static bool level2Complete;

	
	// Update is called once per frame
	void Update () {
	
	}

	void level1_complete(){

	}
}
