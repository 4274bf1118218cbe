using UnityEngine;

public class MyIndependantScript : MonoBehaviour
{

    public static GameObject[] Enemy2DGUI;
    // Use this for initialization
    void Start()
    {
        // Only level 1 allocates the array, with nine slots. Other levels leave the static as it
        // was, possibly null.
        switch (levelManager_modified.levelno)
        {
            case 1:
                Enemy2DGUI = new GameObject[9];
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
