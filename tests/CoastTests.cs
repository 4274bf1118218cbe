/*
 * Plays levels 7 to 9 of one scene whose stages follow each other across reloads. A frame after
 * LoadScene destroys every object, so each stage is built again with Scene, and whatever carries
 * the progress between rebuilds can only sit in static fields or PlayerPrefs. Start sets the
 * statics back and builds the first scene. The fields below hold the latest build, so a reference
 * kept from before a reload tests false.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Scene 6: levels 7-9, on the newEnvironment_canvas HUD. The scene is built anew at each load.
public class CoastTests
{
	static enableAndDisable setup;
	static newEnvironment_canvas hud;
	static Collider body;

	static void Scene()
	{
		hud = Host.Add<newEnvironment_canvas>();
		hud.levelCompletePannel.SetActive(false);
		// The HUD's player gets the tagged collider that is handed to the triggers. setup.player
		// is set to it before Wire, which skips fields already set, so both scripts hold one
		// player.
		body = hud.player.AddComponent<BoxCollider>();
		hud.player.tag = "Player";
		setup = new GameObject("setup").AddComponent<enableAndDisable>();
		setup.player = hud.player;
		PlayerLoop.Wire(setup);
	}

	static void Start(int level)
	{
		PlayerLoop.Reset();
		FPSPlayer.playerHealthValue = 100;
		level_Manager.levelno = level;
		newEnvironment_canvas.calculate_playerHealth = true;
		towerButton_collider.animationEnded = level9_gateButton_trigger.animationEnded2 = false;
		Scene();
	}

	[Fact]
	public void Level7_shipBeachCarGateAndTowerButton_winTheLevel_andOpenLevel8()
	{
		Start(7);
		// Levels 1 to 6 are saved as won, each stored under its own number.
		for (int level = 1; level <= 6; level++) PlayerPrefs.SetInt("level" + level + " complete", level);
		beachCollider_script.playerEnable_condition = car_playerTrigger.carEnable_condition = carGate_trigger.carReached_gate = false;
		Host.Add<shipInputs>();
		beachCollider_script beach = Host.Add<beachCollider_script>();
		beach.ship2.AddComponent<Animator>().enabled = false;
		PlayerLoop.Frame();
		Assert.True(setup.ship.activeSelf);
		Assert.False(hud.player.activeSelf);
		Assert.False(newEnvironment_canvas.calculate_playerHealth);
		// Jump is held for one frame and then released, so later frames do not see it held.
		CF2Input.SetButton("Jump", true);
		PlayerLoop.Frame();
		Assert.True(shipInputs.forward);
		CF2Input.SetButton("Jump", false);

		beach.OnTriggerEnter(Host.Body("ship"));
		Assert.True(beach.ship2.GetComponent<Animator>().enabled);
		Assert.False(beach.ship.activeSelf);
		Assert.True(beach.ship2Camera.activeSelf);
		// 153 frames: the beach sequence loads scene 6, and the frame after the load destroys
		// setup.
		PlayerLoop.Run(5.1f);
		Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);
		Assert.False(setup);

		// Rebuilt as the scene would be, the setup now starts the car stage: the player is back
		// and enemy1 is active.
		Scene();
		car_playerTrigger car = Host.Add<car_playerTrigger>();
		PlayerLoop.Frame();
		Assert.True(hud.player.activeSelf);
		Assert.True(newEnvironment_canvas.calculate_playerHealth);
		Assert.True(setup.level7_enemy1.activeSelf);
		Assert.False(setup.level7_enemy2.activeSelf);
		car.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.False(car);

		Scene();
		carGate_trigger carGate = Host.Add<carGate_trigger>();
		PlayerLoop.Frame();
		Assert.False(hud.player);
		Assert.True(setup.car.activeSelf);
		Assert.False(newEnvironment_canvas.calculate_playerHealth);
		carGate.OnTriggerEnter(Host.Body("ship"));
		PlayerLoop.Frame();
		Assert.False(carGate);

		Scene();
		// Set before the frame so the check below can show that setup moved the player to this
		// position on its first frame.
		setup.playerGate_transform.position = new Vector3(10, 0, 20);
		towerButton_collider button = Host.Add<towerButton_collider>();
		PlayerLoop.Frame();
		Assert.False(setup.car);
		Assert.True(hud.player.activeSelf);
		Assert.Equal(new Vector3(10, 0, 20), hud.player.transform.position);
		Assert.True(setup.level7_enemy2.activeSelf);
		button.OnTriggerEnter(body);
		Assert.Equal("press 'Use' to push the button", button.infoText.text);
		// Checked with no frame in between: the prompt is cleared and level 7 is saved at once,
		// while the panel needs one more frame.
		Host.PressUse();
		Assert.Equal("", button.infoText.text);
		Assert.Equal(7, PlayerPrefs.GetInt("level7 complete"));
		PlayerLoop.Frame();
		Assert.True(hud.levelCompletePannel.activeSelf);
		Assert.Equal(0, Time.timeScale);

		hud.Continue_pressed();
		PlayerLoop.Frame();
		level_Manager select = Host.Add<level_Manager>();
		PlayerLoop.Frame();
		// Button i opens level i + 1, as the example reads them: button7 on means level 8 is open,
		// and button8 off keeps level 9 locked.
		Assert.True(select.button7.interactable);
		Assert.False(select.button8.interactable);

		select.Level7Clicked();		// played again: the car stage comes again
		PlayerLoop.Frame();
		Scene();
		car = Host.Add<car_playerTrigger>();
		PlayerLoop.Frame();
		car.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Scene();
		PlayerLoop.Frame();
		Assert.False(hud.player);
	}

	[Fact]
	public void Level8_theGateButton_opensTheGatesAndWinsTheLevel()
	{
		Start(8);
		setup.player_level8_transform.position = new Vector3(3, 0, 4);
		// Wired by hand like the city gate, with canvas and fpsPlayer pointing at the HUD's
		// objects.
		level9_gateButton_trigger button = new GameObject("gate button").AddComponent<level9_gateButton_trigger>();
		button.canvas = hud.gameObject;
		button.fpsPlayer = hud.player;
		PlayerLoop.Wire(button).gameObject.AddComponent<BoxCollider>();
		button.gate1.AddComponent<Animator>();
		button.gate2.AddComponent<Animator>();
		button.gate2Open_Transform.position = new Vector3(7, 0, 7);
		PlayerLoop.Frame();
		Assert.Equal(new Vector3(3, 0, 4), hud.player.transform.position);
		Assert.True(setup.level8_enemy.activeSelf);
		Assert.False(setup.gate_level8.activeSelf);
		Assert.False(button.gate1.GetComponent<Animator>().enabled);

		button.OnTriggerEnter(body);
		Assert.Equal("press 'Use' to open the gates", button.infoText.text);
		Host.PressUse();
		Assert.True(button.gate_camera.activeSelf);
		Assert.True(button.gate2.GetComponent<Animator>().enabled);
		Assert.False(button.GetComponent<BoxCollider>().enabled);
		Assert.False(hud.gameObject.activeSelf);
		PlayerLoop.Run(5.1f);
		Assert.Equal(new Vector3(7, 0, 7), button.gate2.transform.position);
		Assert.Equal(8, PlayerPrefs.GetInt("level8 complete"));
		Assert.True(hud.levelCompletePannel.activeSelf);
	}

	[Fact]
	public void Level9_theFuseboxCountdown_bringsTheBombingAndWinsTheLevel()
	{
		Start(9);
		level9_animation.StartAnim = false;
		level9_animation bombing = new GameObject("manager").AddComponent<level9_animation>();
		// Disabled at the start: the loop gives it no Start or Update until something enables it,
		// and the check after the countdown expects it enabled.
		bombing.enabled = false;
		bombing.fpsplayer = hud.player;
		PlayerLoop.Wire(bombing).animCamera.AddComponent<Animator>().enabled = false;
		foreach (GameObject hidden in new[] { bombing.plane, bombing.bomb1, bombing.explosion, bombing.levelcomplete_pannel })
			hidden.SetActive(false);
		level9_fusebox_trigger fusebox = new GameObject("fusebox").AddComponent<level9_fusebox_trigger>();
		fusebox.manager_object = bombing.gameObject;
		PlayerLoop.Wire(fusebox).location_tracker.SetActive(false);
		PlayerLoop.Frame();
		Assert.True(setup.level9_enemy.activeSelf);

		fusebox.OnTriggerEnter(body);
		Host.PressUse();
		Assert.True(fusebox.location_tracker.activeSelf);
		Assert.Equal(9, PlayerPrefs.GetInt("level9 complete"));
		Assert.Equal("9", fusebox.timebomb_Text.text);
		// Counting from the fusebox, the bombing starts at 9 s, bomb1 shows at 13.1 s and is
		// destroyed at 14.1 s, the camera animation runs by 17.1 s and the panel shows by 25.1 s.
		PlayerLoop.Run(9);
		Assert.True(bombing.enabled);
		Assert.True(bombing.plane.activeSelf);
		Assert.True(bombing.animCamera.activeSelf);
		Assert.False(hud.player.activeSelf);
		Assert.False(fusebox.timeBombText.activeSelf);
		PlayerLoop.Run(4.1f);
		Assert.True(bombing.bomb1.activeSelf);
		PlayerLoop.Run(1);
		Assert.False(bombing.bomb1);
		Assert.True(bombing.explosion.activeSelf);
		PlayerLoop.Run(3);
		Assert.True(bombing.animCamera.GetComponent<Animator>().enabled);
		Assert.False(bombing.levelcomplete_pannel.activeSelf);
		PlayerLoop.Run(8);
		Assert.True(bombing.levelcomplete_pannel.activeSelf);
	}
}
