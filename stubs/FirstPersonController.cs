// Stand-in for the first-person controller asset that the scripts were written against: only the player's
// health, the ammo count, an enemy's hit points and the touch-button flags of InputControl, which the host
// sets for one frame to press that button.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public static float playerHealthValue = 100;
}

public class WeaponBehavior : MonoBehaviour
{
	public static int ammoValue;
}

public class CharacterDamage : MonoBehaviour
{
	public float hitPoints;
}

public class InputControl : MonoBehaviour
{
	public static bool usebutton, pausButton, objectiveButton, backFromObjective_pannel, objectiveImageButton, backFromImage_pannel;
}

namespace Ultimate
{
	public class InputControl : global::InputControl { }
}
