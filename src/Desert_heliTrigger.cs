/*
 * Sets the static desert_heli_trigger while a collider tagged Player is inside this trigger
 * volume, and clears it when that collider leaves.
 */
using UnityEngine;

public class Desert_heliTrigger : MonoBehaviour {

    public static bool desert_heli_trigger;
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            desert_heli_trigger = true;
        }
    }
    
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            desert_heli_trigger = false;
        }
    }
}
