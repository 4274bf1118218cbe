using UnityEngine;
using Xunit;

// The engine's world is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What a scene file and the player do: wired scripts on their own objects, a player body, a press of a touch button.
static class Host
{
	/// <summary>
	/// Each script gets its own object, named after its type, and is wired before any frame.
	/// </summary>
	public static T Add<T>() where T : MonoBehaviour, new()
	{
		return PlayerLoop.Wire(new GameObject(typeof(T).Name).AddComponent<T>());
	}

	/// <summary>
	/// The object's name matches its tag.
	/// </summary>
	public static Collider Body(string tag = "Player")
	{
		return new GameObject(tag) { tag = tag }.AddComponent<BoxCollider>();
	}

	/// <summary>
	/// USE is held for exactly one frame, so a handler reading it fires once.
	/// </summary>
	public static void PressUse()
	{
		InputControl.usebutton = true;
		PlayerLoop.Frame();
		InputControl.usebutton = false;
	}
}
