/*
 * Returns 0 when, after level 1 is won and Continue is pressed, the rebuilt level select has
 * button1 interactable, and returns 1 as soon as any step lands in the wrong scene. Each scene is
 * rebuilt by hand after the frame that follows a LoadScene call, because that frame's end destroys
 * every object of the scene before it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does Unity's part: builds each scene that the game loads, as its scene file would, and plays level 1 from
// the main menu as a player would. The scripts' own print lines come between the lines that this prints.
static class Program
{
	static int Main()
	{
		// Reset comes first: it clears saved prefs, time, input and every object left from before,
		// and makes scene 0 the active one.
		PlayerLoop.Reset();
		manueScript menu = PlayerLoop.Wire(new GameObject("menu").AddComponent<manueScript>());
		PlayerLoop.Frame();
		Console.WriteLine("> Main menu: the player taps Play");
		menu.playClick();
		PlayerLoop.Frame();

		if (SceneManager.GetActiveScene().buildIndex != 1) return 1;
		level_Manager select = LevelSelect();
		Console.WriteLine("> Level select: the player taps level 1");
		select.level1Clicked();
		PlayerLoop.Frame();

		if (SceneManager.GetActiveScene().buildIndex != 2) return 1;
		GameObject player = new GameObject("player") { tag = "Player" };
		Collider body = player.AddComponent<BoxCollider>();
		// gui.player is set before Wire, which fills only fields that are still null, so the GUI
		// holds this same player rather than a new empty object.
		GameplayGUI gui = new GameObject("canvas").AddComponent<GameplayGUI>();
		gui.player = player;
		PlayerLoop.Wire(gui).levelCompletePannel.SetActive(false);
		PlayerLoop.Wire(new GameObject("objectives").AddComponent<objective_manager>());
		objectiveDisplayOnCanvas display = PlayerLoop.Wire(new GameObject("objective display").AddComponent<objectiveDisplayOnCanvas>());
		gateEnterTrigger gate = new GameObject("enemy gate").AddComponent<gateEnterTrigger>();
		PlayerLoop.Run(1);
		Console.WriteLine("> Level 1: the player walks into the enemy gate");
		gate.OnTriggerEnter(body);
		PlayerLoop.Run(2);
		Console.WriteLine("> Level 1: the canvas reads \"" + display.objective_indicator.text + "\"; level complete panel shown: "
			+ gui.levelCompletePannel.activeSelf + "; saved \"level1 complete\" = " + PlayerPrefs.GetInt("level1 complete"));
		Console.WriteLine("> Level 1: the player taps Continue");
		gui.Continue_pressed();
		PlayerLoop.Frame();

		if (SceneManager.GetActiveScene().buildIndex != 1) return 1;
		return LevelSelect().button1.interactable ? 0 : 1;
	}

	static level_Manager LevelSelect()
	{
		level_Manager select = PlayerLoop.Wire(new GameObject("level select").AddComponent<level_Manager>());
		select.button9.interactable = false;		// the scene holds them locked until levels 9 and 10 are won
		select.button10.interactable = false;
		PlayerLoop.Frame();
		List<string> open = new List<string> { "level 1" };
		// Button i being interactable lists level i + 1: with only button1 open, the line reads
		// "level 1, level 2".
		for (int i = 1; i <= 10; i++)
			if (((Button)typeof(level_Manager).GetField("button" + i).GetValue(select)).interactable) open.Add("level " + (i + 1));
		Console.WriteLine("> Level select: open: " + string.Join(", ", open));
		return select;
	}
}
