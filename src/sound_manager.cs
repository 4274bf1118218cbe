/*
 * Holds a static audio-enabled switch shared across the game, initially on.
 */
using UnityEngine;

public class sound_manager : MonoBehaviour {

	public static bool isAudio_enabled = true;
}
