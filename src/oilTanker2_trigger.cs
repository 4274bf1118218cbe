using UnityEngine;

/// <summary>
/// Static flag that is true while the player stands at the second tanker, and desert_canvasManager
/// uses it to place bomb two.
/// </summary>
public class oilTanker2_trigger : MonoBehaviour {
	public static bool tanker2_trigger;

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			tanker2_trigger = true;
		}
	}
	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			tanker2_trigger = false;
		}
	}
}
