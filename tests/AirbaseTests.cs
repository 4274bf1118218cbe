/*
 * Plays level 6 through its trigger scripts. Each test resets the player loop, calls the triggers'
 * OnTriggerEnter and OnTriggerExit with a player body as the engine would, advances frames, and
 * checks texts, active flags, Animator and AudioSource state and saved prefs. The scripts keep
 * their progress in static fields, which PlayerLoop.Reset does not touch, so Airbase sets each one
 * back first; without that, one test's flags would carry into the next.
 */
using UnityEngine;
using Xunit;

// Scene 3: level 6, the airbase, on the level4_GUI HUD.
public class AirbaseTests
{
	static infoTextManager Airbase()
	{
		PlayerLoop.Reset();
		FPSPlayer.playerHealthValue = 100;
		infoTextManager.SwitchPressed = infoTextManager.objective1 = infoTextManager.objective2 = false;
		infoTextManager.objective3 = infoTextManager.objective4 = false;
		level4_wallTrigger.PlayerEntered = gateTrigger.level4_gateTriggerSwitch = false;
		tableTrigger.level4_table_trigger_enter = plane_trigger.level4_planeTrigger = false;
		level4_sounds.condition_to_play = true;
		level4_sounds.objective4_sotp_notification = showJett_animaiton.jetAnimation_ended = false;
		return Host.Add<infoTextManager>();
	}

	[Fact]
	public void Level6_wallSwitchDocumentsAndJet_winTheLevel()
	{
		infoTextManager info = Airbase();
		level4_GUI hud = Host.Add<level4_GUI>();
		level4_objectivePannelScript objectives = Host.Add<level4_objectivePannelScript>();
		Host.Add<level4_objectiveManager>();
		level4_sounds sounds = Host.Add<level4_sounds>();
		// Each sound object gets an AudioSource so that isPlaying can be read later; without one,
		// GetComponent gives null.
		foreach (GameObject source in new[] { sounds.level4_wallTrigger, sounds.button, sounds.gate, sounds.jett })
			source.AddComponent<AudioSource>();
		showGateAnimation gates = Host.Add<showGateAnimation>();
		gates.gate1.AddComponent<Animator>();
		gates.gate2.AddComponent<Animator>();
		// A distinct open position that gate1 is expected to sit at once the gate sequence ends,
		// about five seconds after the switch.
		gates.gate1Open_Transform.position = new Vector3(4, 0, 1);
		showJett_animaiton jet = Host.Add<showJett_animaiton>();
		// Disabled at the start, so the True after the plane trigger shows that the trigger turned
		// the jet animation on.
		jet.jett.AddComponent<Animator>().enabled = false;
		level4_wallTrigger wall = Host.Add<level4_wallTrigger>();
		gateTrigger switchArea = Host.Add<gateTrigger>();
		tableTrigger table = Host.Add<tableTrigger>();
		plane_trigger plane = Host.Add<plane_trigger>();
		Collider body = Host.Body();
		PlayerLoop.Frame();

		wall.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.Equal("Objective1 complete", info.objective_indicator.text);
		Assert.Equal("Completed", objectives.text1.text);
		Assert.True(sounds.level4_wallTrigger.GetComponent<AudioSource>().isPlaying);

		switchArea.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.Equal("press button", info.infoText.text);
		Host.PressUse();
		Assert.Equal("Objective2 complete", info.objective_indicator.text);
		Assert.True(level4_objectiveManager.level4_objective2);
		PlayerLoop.Frame();
		Assert.True(gates.gate1.GetComponent<Animator>().enabled);
		Assert.True(gates.gate_camera.activeSelf);
		Assert.False(gates.canvas.activeSelf);
		Assert.True(sounds.button.GetComponent<AudioSource>().isPlaying);
		Assert.True(sounds.gate.GetComponent<AudioSource>().isPlaying);
		// 150 frames of 1/30 s, five seconds of game time: by then the gate animation has stopped,
		// gate1 stands at the open position and the canvas is back.
		PlayerLoop.Run(5);
		Assert.False(gates.gate1.GetComponent<Animator>().enabled);
		Assert.Equal(new Vector3(4, 0, 1), gates.gate1.transform.position);
		Assert.True(gates.canvas.activeSelf);
		PlayerLoop.Run(1);
		Assert.False(sounds.gate.GetComponent<AudioSource>().isPlaying);
		switchArea.OnTriggerExit(body);

		table.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.Equal("picked the  Documents now go to jetplane", info.infoText.text);
		Host.PressUse();
		Assert.False(info.document.activeSelf);
		Assert.True(infoTextManager.objective3);
		table.OnTriggerExit(body);

		plane.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.True(infoTextManager.objective4);
		Assert.True(jet.jett.GetComponent<Animator>().enabled);
		Assert.True(jet.jett_camera.activeSelf);
		Assert.False(hud.levelCompletePannel.activeSelf);
		// 153 frames make 5.1 s, a little past a five-second wait; after this the test expects
		// timeScale 0 and 6 saved under level6 complete.
		PlayerLoop.Run(5.1f);
		Assert.True(hud.levelCompletePannel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(6, PlayerPrefs.GetInt("level6 complete"));
		Assert.Equal("Completed", objectives.text4.text);
	}

	[Fact]
	public void Level6_leavingTheSwitchUnpressedClearsThePrompt_andTheTableWaitsForTheSwitch()
	{
		infoTextManager info = Airbase();
		gateTrigger switchArea = Host.Add<gateTrigger>();
		tableTrigger table = Host.Add<tableTrigger>();
		Collider body = Host.Body();
		PlayerLoop.Frame();
		switchArea.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.Equal("press button", info.infoText.text);
		switchArea.OnTriggerExit(body);
		PlayerLoop.Frame();
		Assert.Equal("", info.infoText.text);

		// The table is tried before the switch is pressed, and the checks below expect Use there
		// to change nothing.
		table.OnTriggerEnter(body);
		Host.PressUse();
		Assert.True(info.document.activeSelf);
		Assert.False(infoTextManager.objective3);
		Assert.False(infoTextManager.SwitchPressed);
	}
}
