/*
 * Takes each scene HUD through the same walk: health text, pausing by Escape and resuming by
 * button, and the objective and image panels. Then come losing at zero health with one ad shown,
 * and the restart, main menu and continue scene loads. Buttons are static InputControl flags held
 * for one frame. HUDs that have a sound switch also go through music off and on.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The HUDs of scenes 3-8 share one shape: health, pause, objective and image panels, level lose, scene buttons.
public class HudTests
{
	/// <summary>
	/// Holds any static InputControl button for exactly one frame. Passing it by ref lets one
	/// helper serve every button field.
	/// </summary>
	static void Press(ref bool button)
	{
		button = true;
		PlayerLoop.Frame();
		button = false;
	}

	/// <summary>
	/// The HUD is dynamic so one walk fits every HUD class by member name; a member a class lacks
	/// throws at run time and fails that test. restartScene is the build index that restart must
	/// load.
	/// </summary>
	static void WalkHud(dynamic hud, int restartScene)
	{
		// The cast gives Wire a static type, so the call is not bound through the dynamic binder.
		PlayerLoop.Wire((Component)hud);
		GameObject pause = hud.pausePannel, objectives = hud.objectives_pannel, images = hud.objectiveImagePannel, lose = hud.levelLose;
		foreach (GameObject panel in new[] { pause, objectives, images, lose }) panel.SetActive(false);
		FPSPlayer.playerHealthValue = 64;
		PlayerLoop.Frame();
		Assert.Equal("64", (string)hud.HealthText.text);

		Input.PressKey(KeyCode.Escape);
		PlayerLoop.Frame();
		Assert.True(pause.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Press(ref InputControl.pausButton);
		Assert.False(pause.activeSelf);
		Assert.Equal(1, Time.timeScale);

		Press(ref InputControl.objectiveButton);
		Assert.True(objectives.activeSelf);
		Assert.False((bool)hud.fireButton.activeSelf);
		Press(ref InputControl.objectiveImageButton);
		Assert.True(images.activeSelf);
		Assert.True((bool)hud.backFrom_imagePannel_button.activeSelf);
		Press(ref InputControl.backFromImage_pannel);
		Assert.False(images.activeSelf);
		Press(ref InputControl.backFromObjective_pannel);
		Assert.False(objectives.activeSelf);
		Assert.Equal(1, Time.timeScale);

		// At zero health the lose panel is up within 1.1 seconds, the player is hidden and time
		// stops. Once an ad is ready, the shown count rises by one within 0.6 seconds.
		FPSPlayer.playerHealthValue = 0;
		PlayerLoop.Run(1.1f);
		Assert.True(lose.activeSelf);
		Assert.False((bool)hud.player.activeSelf);
		Assert.Equal(0, Time.timeScale);
		int shown = Advertisement.shown;
		Advertisement.Serve(true);
		PlayerLoop.Run(0.6f);
		Assert.Equal(shown + 1, Advertisement.shown);

		hud.restart();
		Assert.Equal(restartScene, SceneManager.GetActiveScene().buildIndex);
		// Every HUD sends the main menu to build index 0 and Continue to index 1.
		hud.GotoMainManue();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		hud.Continue_pressed();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
	}

	static void SwitchMusic(dynamic hud)
	{
		hud.musicOff();
		Assert.False(sound_manager.isAudio_enabled);
		Assert.True((bool)hud.soundOnButton.activeSelf);
		hud.musicOn();
		Assert.True(sound_manager.isAudio_enabled);
		Assert.False((bool)hud.soundOnButton.activeSelf);
	}

	[Fact]
	public void CoastHud_newEnvironmentCanvas()
	{
		PlayerLoop.Reset();
		newEnvironment_canvas.calculate_playerHealth = true;
		towerButton_collider.animationEnded = level9_gateButton_trigger.animationEnded2 = false;
		WalkHud(new GameObject("canvas").AddComponent<newEnvironment_canvas>(), 6);
	}

	[Fact]
	public void CoastHud_countsNoHealthWhileThePlayerIsOnTheShipOrInTheCar()
	{
		PlayerLoop.Reset();
		FPSPlayer.playerHealthValue = 0;
		newEnvironment_canvas.calculate_playerHealth = false;
		towerButton_collider.animationEnded = level9_gateButton_trigger.animationEnded2 = false;
		newEnvironment_canvas hud = Host.Add<newEnvironment_canvas>();
		hud.levelLose.SetActive(false);
		// With calculate_playerHealth off, zero health is ignored for 2 seconds. Turning the flag
		// back on loses the level within 1.1 seconds.
		PlayerLoop.Run(2);
		Assert.False(hud.levelLose.activeSelf);
		Assert.True(hud.player.activeSelf);
		newEnvironment_canvas.calculate_playerHealth = true;
		PlayerLoop.Run(1.1f);
		Assert.True(hud.levelLose.activeSelf);
	}

	[Fact]
	public void DesertHud_desertCanvasManager2()
	{
		PlayerLoop.Reset();
		desert_canvasManager.objective2 = DesertHeli_Trigger_Script.desert_heliAnimation_ended = false;
		WalkHud(new GameObject("canvas").AddComponent<desert_canvasManager2>(), 4);
	}

	[Fact]
	public void AirbaseHud_level4GUI()
	{
		PlayerLoop.Reset();
		showJett_animaiton.jetAnimation_ended = false;
		level4_GUI hud = new GameObject("canvas").AddComponent<level4_GUI>();
		WalkHud(hud, 3);
		SwitchMusic(hud);
	}

	[Fact]
	public void GlacierAndSnowHud_canvasManager2()
	{
		PlayerLoop.Reset();
		canvasManager_2 hud = new GameObject("canvas").AddComponent<canvasManager_2>();
		WalkHud(hud, 8);
		SwitchMusic(hud);
	}

	[Fact]
	public void CityHud_cityCanvasManager()
	{
		PlayerLoop.Reset();
		cityCanvasManager hud = new GameObject("canvas").AddComponent<cityCanvasManager>();
		WalkHud(hud, 7);
		SwitchMusic(hud);
	}

	[Fact]
	public void Huds_ofScenes2_4_5_7_8_runTimeAgainAfterALostOrPausedLevel()
	{
		// Each HUD opens with time stopped, as it would be after a lost or paused level. The lose
		// panel still appears 1.1 seconds later, so the HUD has to start time again. The class
		// name is the assertion message, naming any HUD that fails.
		foreach (System.Func<MonoBehaviour> open in new System.Func<MonoBehaviour>[] { Host.Add<GameplayGUI>, Host.Add<desert_canvasManager2>, Host.Add<canvasManager_2>, Host.Add<cityCanvasManager> })
		{
			PlayerLoop.Reset();
			Time.timeScale = 0;
			dynamic hud = open();
			PlayerLoop.Frame();
			GameObject lose = hud.levelLose;
			lose.SetActive(false);
			FPSPlayer.playerHealthValue = 0;
			PlayerLoop.Run(1.1f);
			Assert.True(lose.activeSelf, hud.GetType().Name);
		}
	}
}
