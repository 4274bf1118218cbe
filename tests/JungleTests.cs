/*
 * Tests scene 2, where GameplayGUI runs levels 1 to 3 picked by the static level_Manager.levelno.
 * Scene() builds a fresh HUD for one level with a tagged player body. Each test adds the objective
 * scripts it needs and fires their triggers with that body. It then advances time and checks
 * texts, panels, timeScale, scene loads and saved completion keys. The "FirstRun" preference
 * decides whether the HUD opens with the guided dialogues.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// Scene 2: levels 1-3, on the GameplayGUI HUD.
public class JungleTests
{
	/// <summary>
	/// The player's collider from the latest Scene() call, passed to trigger methods as the body
	/// that enters.
	/// </summary>
	static Collider body;

	/// <summary>
	/// firstRun stores 0 under "FirstRun" to get the guided start, and 1 to skip it. Every panel
	/// the tests watch starts off, so an active panel shows the HUD opened it.
	/// </summary>
	static GameplayGUI Scene(int level, bool firstRun = false)
	{
		PlayerLoop.Reset();
		level_Manager.levelno = level;
		PlayerPrefs.SetInt("FirstRun", firstRun ? 0 : 1);
		objectiveDisplayOnCanvas.condition = false;
		level3_generater_collider.playerEntered_generator_trigger = false;
		GameplayGUI gui = new GameObject("canvas").AddComponent<GameplayGUI>();
		gui.player = new GameObject("player") { tag = "Player" };
		body = gui.player.AddComponent<BoxCollider>();
		PlayerLoop.Wire(gui);
		foreach (GameObject panel in new[] { gui.levelCompletePannel, gui.pausePannel, gui.levelLose, gui.objectives_pannel, gui.dialogue1, gui.dialogue2 })
			panel.SetActive(false);
		Host.Add<objective_manager>();
		return gui;
	}

	[Fact]
	public void Hud_setsUpTheLevel_pausesAndOpensTheObjectiveAndImagePanels()
	{
		// Level 2 picks its own objective texts, minimap marker, image, NPC group and trigger. It
		// also moves the player to the level 2 start point, here (5, 0, 9).
		GameplayGUI gui = Scene(2);
		objectivePannelScript objectives = Host.Add<objectivePannelScript>();
		objectiveImage_pannelScript images = Host.Add<objectiveImage_pannelScript>();
		enableAndDisableobjects objects = Host.Add<enableAndDisableobjects>();
		objects.player = gui.player;
		objects.level2_playerTransform.position = new Vector3(5, 0, 9);
		PlayerLoop.Frame();
		Assert.Equal("Objective 2", gui.text2.text);
		Assert.Equal("", gui.text3.text);
		Assert.True(gui.level2_objective1_minimap_image.activeSelf);
		Assert.False(gui.level1_objective1_minimap_image.activeSelf);
		Assert.StartsWith("Reach on the top of enemy tower", objectives.objective1_text.text);
		Assert.True(images.image2.activeSelf);
		Assert.False(images.image1.activeSelf);
		Assert.True(objects.level2_npcs.activeSelf);
		Assert.False(objects.levl1_npcs.activeSelf);
		Assert.True(objects.level2complete_Trigger.activeSelf);
		Assert.False(objects.gateEnterTrigger.activeSelf);
		Assert.Equal(new Vector3(5, 0, 9), gui.player.transform.position);
		// The health text drops the fraction, so 42.7 reads "42", not "43".
		FPSPlayer.playerHealthValue = 42.7f;
		PlayerLoop.Frame();
		Assert.Equal("42", gui.HealthText.text);

		Input.PressKey(KeyCode.Escape);
		PlayerLoop.Frame();
		Assert.True(gui.pausePannel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		InputControl.pausButton = true;
		PlayerLoop.Frame();
		InputControl.pausButton = false;
		Assert.False(gui.pausePannel.activeSelf);
		Assert.Equal(1, Time.timeScale);

		// On this HUD the objective panel stops time and hides the fire button; closing it
		// restores both.
		InputControl.objectiveButton = true;
		PlayerLoop.Frame();
		InputControl.objectiveButton = false;
		Assert.True(gui.objectives_pannel.activeSelf);
		Assert.False(gui.fireButton.activeSelf);
		Assert.Equal(0, Time.timeScale);
		InputControl.objectiveImageButton = true;
		PlayerLoop.Frame();
		InputControl.objectiveImageButton = false;
		Assert.True(gui.objectiveImage_pannel.activeSelf);
		Assert.True(gui.backImage2.activeSelf);
		InputControl.backFromImage_pannel = true;
		PlayerLoop.Frame();
		InputControl.backFromImage_pannel = false;
		Assert.False(gui.objectiveImage_pannel.activeSelf);
		InputControl.backFromObjective_pannel = true;
		PlayerLoop.Frame();
		InputControl.backFromObjective_pannel = false;
		Assert.False(gui.objectives_pannel.activeSelf);
		Assert.True(gui.fireButton.activeSelf);
		Assert.Equal(1, Time.timeScale);

		// musicOff shows the on button, and musicOn shows the off button.
		gui.musicOff();
		Assert.False(sound_manager.isAudio_enabled);
		Assert.True(gui.soundOnButton.activeSelf);
		gui.musicOn();
		Assert.True(sound_manager.isAudio_enabled);
		Assert.True(gui.soundOffbutton.activeSelf);
	}

	[Fact]
	public void Hud_healthBelowOne_showsLevelLoseAfterASecond_andHidesPlayerAndNpcs()
	{
		GameplayGUI gui = Scene(1);
		PlayerLoop.Frame();
		// Half a point of health counts as dead. The lose panel is still off at 0.8 seconds and on
		// by 1.1, with the player and NPCs hidden and time stopped.
		FPSPlayer.playerHealthValue = 0.5f;
		PlayerLoop.Run(0.8f);
		Assert.False(gui.levelLose.activeSelf);
		PlayerLoop.Run(0.3f);
		Assert.True(gui.levelLose.activeSelf);
		Assert.False(gui.player.activeSelf);
		Assert.False(gui.npcs.activeSelf);
		Assert.Equal(0, Time.timeScale);
		int shown = Advertisement.shown;
		Advertisement.Serve(true);
		PlayerLoop.Run(0.6f);
		Assert.Equal(shown + 1, Advertisement.shown);
	}

	[Fact]
	public void Hud_restartMainMenuAndContinue_loadTheirScenes_andClearTheLevelFlags()
	{
		GameplayGUI gui = Scene(3);
		PlayerLoop.Frame();
		// Both flags are static and would carry into the next run. For level 3, restart reloads
		// scene 2 and clears them.
		objective_manager.level3_objective1 = true;
		GameplayGUI.showHeliAnimation = true;
		gui.restart();
		Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
		Assert.False(objective_manager.level3_objective1);
		Assert.False(GameplayGUI.showHeliAnimation);
		gui.GotoMainManue();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		gui.Continue_pressed();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);

		// With levelno 4 the same HUD restarts scene 3, the pair Level6Clicked also uses in the
		// level select.
		gui = Scene(4);
		PlayerLoop.Frame();
		gui.restart();
		Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void Hud_firstRun_leadsThroughTheObjectivesAndImages_thenSavesFirstRun()
	{
		// A first run shows dialogue1, then dialogue2 with the objective panel's back button
		// hidden, then the images. By the images step "FirstRun" is saved as 1.
		GameplayGUI gui = Scene(1, firstRun: true);
		PlayerLoop.Frame();
		Assert.True(gui.dialogue1.activeSelf);
		gui.showObjectivePannel();
		Assert.False(gui.dialogue1.activeSelf);
		Assert.True(gui.dialogue2.activeSelf);
		Assert.False(gui.backFromObjectivePannel.activeSelf);
		gui.showObjectiveImages();
		Assert.False(gui.dialogue2.activeSelf);
		Assert.True(gui.backIMage1.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstRun"));
	}

	[Fact]
	public void Level1_enteringTheEnemyGate_winsTheLevel()
	{
		GameplayGUI gui = Scene(1);
		objectiveDisplayOnCanvas display = Host.Add<objectiveDisplayOnCanvas>();
		gateEnterTrigger gate = Host.Add<gateEnterTrigger>();
		// The half second before the gate lets the scripts start. Both objective texts are set
		// within 0.5 seconds of the gate, and the complete panel between 0.5 and 1.1 seconds.
		PlayerLoop.Run(0.5f);
		gate.OnTriggerEnter(body);
		PlayerLoop.Run(0.5f);
		Assert.Equal("objective complete", gui.ojbective_complete_on_canvasText.text);
		Assert.Equal("Objective 1 Complete", display.objective_indicator.text);
		Assert.False(gui.levelCompletePannel.activeSelf);
		PlayerLoop.Run(0.6f);
		Assert.True(gui.levelCompletePannel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("level1 complete"));
	}

	[Fact]
	public void Level2_reachingTheTower_winsTheLevel()
	{
		GameplayGUI gui = Scene(2);
		level2Enter tower = Host.Add<level2Enter>();
		PlayerLoop.Frame();
		tower.OnTriggerEnter(body);
		PlayerLoop.Run(1.2f);
		Assert.Equal("objective complete", gui.ojbective_complete_on_canvasText.text);
		Assert.True(gui.levelCompletePannel.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("level2 complete"));
	}

	[Fact]
	public void Level3_theGeneratorSwitchThenTheHelipad_flyOffAndWinTheLevel()
	{
		GameplayGUI gui = Scene(3);
		level3_generater_collider generator = Host.Add<level3_generater_collider>();
		level3_heli_trigger helipad = Host.Add<level3_heli_trigger>();
		showHeli_animation heli = new GameObject("heli anim").AddComponent<showHeli_animation>();
		// The heli animation gets the HUD canvas and the player before Wire. Wire returns the
		// component, so its Animator is added and disabled in one chain.
		heli.canvas = gui.gameObject;
		heli.fpsPlayer = gui.player;
		PlayerLoop.Wire(heli).heli.AddComponent<Animator>().enabled = false;
		gui.backImage3.SetActive(false);
		PlayerLoop.Frame();
		gui.showObjectiveImages();
		Assert.True(gui.backImage3.activeSelf);
		Assert.False(gui.switchText.activeSelf);
		generator.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.True(gui.switchText.activeSelf);
		// Use at the generator completes the level 3 objective. The helipad then saves the level
		// within 0.2 seconds and starts the flight with player and HUD hidden. The HUD returns
		// with the complete panel 5 seconds later.
		Host.PressUse();
		PlayerLoop.Frame();
		Assert.True(objective_manager.level3_objective1);
		Assert.Equal("objective complete! now fly off using heli..", gui.ojbective_complete_on_canvasText.text);
		generator.OnTriggerExit(body);

		helipad.OnTriggerEnter(body);
		PlayerLoop.Run(0.2f);
		Assert.Equal(3, PlayerPrefs.GetInt("level3 complete"));
		Assert.True(heli.heli.GetComponent<Animator>().enabled);
		Assert.True(heli.heli_camera.activeSelf);
		Assert.False(gui.player.activeSelf);
		Assert.False(gui.gameObject.activeSelf);
		PlayerLoop.Run(5);
		Assert.True(gui.gameObject.activeSelf);
		Assert.True(gui.levelCompletePannel.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}
}
