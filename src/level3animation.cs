using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Awake, Start and Update are empty, so this component does nothing at runtime.
/// </summary>
public class level3animation : MonoBehaviour {

    bool startCondition;

    void Awake()
    {

    }

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
