/*
 * Drives the glacier level 4 and desert level 5 objectives from start to finish. Each test resets
 * the static world and adds the scene's scripts through Host. It then fires their trigger methods
 * with a tagged player body, holds Use for one frame, and moves game time forward with
 * PlayerLoop.Run. Panels, flags, timeScale and the saved completion key are checked after each
 * step. The game scripts' static flags outlive a test, so each test or helper sets the ones it
 * relies on before adding scripts.
 */
using UnityEngine;
using Xunit;

// Scene 5: level 4, glacier. Scene 4: level 5, desert.
public class GlacierDesertTests
{
	/// <summary>
	/// Gives the level 4 heli a disabled Animator and turns both panels off, so the trigger can be
	/// seen switching each of them on.
	/// </summary>
	static showHeliAnim GlacierHeli()
	{
		showHeliAnim heli = Host.Add<showHeliAnim>();
		heli.heli.AddComponent<Animator>().enabled = false;
		heli.heli_anim_delay_pannel.SetActive(false);
		heli.levelComplete_Pannel.SetActive(false);
		return heli;
	}

	[Fact]
	public void Level4_pickingUpTheBox_thenTheHeli_winsTheLevel()
	{
		// Health and the box flags are static and carry over from earlier tests, so they are set
		// here. Full health keeps the HUD from treating the player as dead.
		PlayerLoop.Reset();
		FPSPlayer.playerHealthValue = 100;
		boxScript.objective1 = false;
		boxTrigger.box_Trigger = false;
		Host.Add<canvasManager_2>();
		boxTrigger boxArea = Host.Add<boxTrigger>();
		boxScript box = Host.Add<boxScript>();
		showHeliAnim heli = GlacierHeli();
		Collider body = Host.Body();
		// The first frame lets the scripts run their start-up before any trigger fires. The frame
		// after the trigger lets the box script write its prompt.
		PlayerLoop.Frame();
		boxArea.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.Equal("Tap 'USE' to pickup the Medical Box", box.infoText.text);
		Host.PressUse();
		Assert.True(boxScript.objective1);
		Assert.False(box.box.activeSelf);
		Assert.False(box.objective1_nimimap_image.activeSelf);
		Assert.Equal("", box.infoText.text);

		// With the box taken, the trigger opens the delay panel and hides cf2 at once. The
		// animation and heli camera are on by 2.1 seconds. The complete panel is still off at 2.1
		// seconds and on by 5.1.
		heli.OnTriggerEnter(body);
		Assert.True(heli.heli_anim_delay_pannel.activeSelf);
		Assert.False(heli.cf2.activeSelf);
		PlayerLoop.Run(2.1f);
		Assert.False(heli.heli_anim_delay_pannel.activeSelf);
		Assert.True(heli.heli.GetComponent<Animator>().enabled);
		Assert.True(heli.HeliCamera.activeSelf);
		Assert.False(heli.levelComplete_Pannel.activeSelf);
		PlayerLoop.Run(3);
		Assert.True(heli.levelComplete_Pannel.activeSelf);
		// A won level stops time and saves its own number: level 4 stores 4 under "level4
		// complete".
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(4, PlayerPrefs.GetInt("level4 complete"));
	}

	[Fact]
	public void Level4_theHeliWithoutTheBox_doesNothing()
	{
		PlayerLoop.Reset();
		boxScript.objective1 = false;
		showHeliAnim heli = GlacierHeli();
		// Without the box flag the same trigger is ignored. After 6 seconds, longer than the whole
		// winning sequence, nothing has changed and the key still reads 0.
		heli.OnTriggerEnter(Host.Body());
		PlayerLoop.Run(6);
		Assert.False(heli.heli_anim_delay_pannel.activeSelf);
		Assert.False(heli.heli.GetComponent<Animator>().enabled);
		Assert.False(heli.levelComplete_Pannel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("level4 complete"));
	}

	/// <summary>
	/// Clears every static flag the desert scripts share, then adds the level 5 HUD with its
	/// complete panel on. That way the first frame of a test shows the HUD hiding it.
	/// </summary>
	static desert_canvasManager2 Desert()
	{
		PlayerLoop.Reset();
		FPSPlayer.playerHealthValue = 100;
		desert_canvasManager.bomb1Fixed = desert_canvasManager.bomb2Fixed = desert_canvasManager.gateKey = false;
		gateEnter_desert_trigger.desertGateTrigger = server_trigger.server_enterTrigger = false;
		oilTanker1_trigger.tanker1_trigger = oilTanker2_trigger.tanker2_trigger = tankAreaTrigger.tank_area_left = false;
		DesertHeli_Trigger_Script.desert_heliAnimation_ended = false;
		desert_canvasManager2 hud = Host.Add<desert_canvasManager2>();
		hud.levelCompletePannel.SetActive(true);
		return hud;
	}

	static ShowExplosion Explosion()
	{
		ShowExplosion explosion = Host.Add<ShowExplosion>();
		explosion.explosion_camera.SetActive(false);
		return explosion;
	}

	[Fact]
	public void Level5_virusBombsCountdownAndHeli_winTheLevel()
	{
		desert_canvasManager2 hud = Desert();
		desert_canvasManager desert = Host.Add<desert_canvasManager>();
		desert_objective_manager objectives = Host.Add<desert_objective_manager>();
		gateEnter_desert_trigger gate = Host.Add<gateEnter_desert_trigger>();
		server_trigger server = Host.Add<server_trigger>();
		oilTanker1_trigger tanker1 = Host.Add<oilTanker1_trigger>();
		oilTanker2_trigger tanker2 = Host.Add<oilTanker2_trigger>();
		tankAreaTrigger tankArea = Host.Add<tankAreaTrigger>();
		ShowExplosion explosion = Explosion();
		DesertHeli_Trigger_Script heli = Host.Add<DesertHeli_Trigger_Script>();
		// The heli's Animator starts disabled and both bombs start hidden, so the steps below can
		// be seen turning them on.
		heli.heli.AddComponent<Animator>().enabled = false;
		heli.heliFan.AddComponent<Animator>();
		desert.Bomb1.SetActive(false);
		desert.bomb2.SetActive(false);
		Collider body = Host.Body();
		PlayerLoop.Frame();
		Assert.False(hud.levelCompletePannel.activeSelf);

		// Leaving the gate removes its trigger object, and the entry message clears within 3
		// seconds.
		gate.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.Equal("You enterd the Enemy Base", desert.objectiveIndicaor.text);
		gate.OnTriggerExit(body);
		PlayerLoop.Frame();
		Assert.False(desert.gateTrigger_object.activeSelf);
		PlayerLoop.Run(3);
		Assert.Equal("", desert.objectiveIndicaor.text);

		server.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.Equal("Press 'USE' to Upload virus!", desert.infoText.text);
		Host.PressUse();
		Assert.True(desert_canvasManager.objective1);
		Assert.Equal("Virus Uploaded...Objective 1 complete", desert.objectiveIndicaor.text);
		Assert.Equal("Complete.....", objectives.objective1.text);
		server.OnTriggerExit(body);
		PlayerLoop.Frame();
		Assert.False(desert.server_triggerObject.activeSelf);

		// Each tanker shows its own bomb. objective2 turns on only after both are attached, and
		// one frame later the countdown reads 9.
		tanker1.OnTriggerEnter(body);
		PlayerLoop.Frame();
		Assert.Equal("Press 'USE' to Attach bomb....", desert.infoText.text);
		Host.PressUse();
		Assert.True(desert.Bomb1.activeSelf);
		Assert.False(desert_canvasManager.objective2);
		tanker1.OnTriggerExit(body);
		tanker2.OnTriggerEnter(body);
		Host.PressUse();
		tanker2.OnTriggerExit(body);
		Assert.True(desert.bomb2.activeSelf);
		Assert.True(desert_canvasManager.objective2);
		Assert.Equal("Complete", objectives.objective2.text);
		PlayerLoop.Frame();
		Assert.Equal("9", hud.time_bomb_text.text);

		// Leaving the tank area before time runs out gives the camera explosion. Nothing has
		// happened at 8.9 seconds; by 9.1 the time-up flag is set, the timer text is gone, the
		// explosion camera is on, and the grenade and the player are hidden.
		tankArea.OnTriggerEnter(body);
		tankArea.OnTriggerExit(body);
		PlayerLoop.Run(8.9f);
		Assert.False(explosion.explosion_camera.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.True(desert_canvasManager2.isTimebomb_timeUp);
		Assert.False(desert.timeBombText.activeSelf);
		Assert.True(explosion.explosion_camera.activeSelf);
		Assert.False(explosion.grenadeClone.activeSelf);
		Assert.False(explosion.fpsPlayer.activeSelf);

		// The desert heli keeps the level 4 timing: delay panel at once, animation by 2.1 seconds,
		// then the HUD's complete panel within 6 more seconds, saving 5 under "level5 complete".
		heli.OnTriggerEnter(body);
		Assert.True(heli.heli_anim_delay_pannel.activeSelf);
		PlayerLoop.Run(2.1f);
		Assert.True(heli.heli.GetComponent<Animator>().enabled);
		Assert.True(heli.heliCamera.activeSelf);
		Assert.False(hud.levelCompletePannel.activeSelf);
		PlayerLoop.Run(6);
		Assert.True(hud.levelCompletePannel.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("level5 complete"));
	}

	[Fact]
	public void Level5_theTimeBombsGoOffWithThePlayerStillAtTheTanks_throwTheGrenadeExplosion()
	{
		Desert();
		ShowExplosion explosion = Explosion();
		tankAreaTrigger tankArea = Host.Add<tankAreaTrigger>();
		// Setting objective2 directly starts the countdown without the virus and bomb steps.
		desert_canvasManager.objective2 = true;
		tankArea.OnTriggerEnter(Host.Body());
		// Staying inside the tank area past the countdown changes the result: the grenade clone
		// shows, the explosion camera stays off and the player stays active.
		PlayerLoop.Run(9.2f);
		Assert.True(explosion.grenadeClone.activeSelf);
		Assert.False(explosion.explosion_camera.activeSelf);
		Assert.True(explosion.fpsPlayer.activeSelf);
	}

	[Fact]
	public void Level5_aTankerBeforeTheVirus_andTheHeliBeforeBothObjectives_doNothing()
	{
		Desert();
		desert_canvasManager desert = Host.Add<desert_canvasManager>();
		oilTanker1_trigger tanker1 = Host.Add<oilTanker1_trigger>();
		DesertHeli_Trigger_Script heli = Host.Add<DesertHeli_Trigger_Script>();
		desert.Bomb1.SetActive(false);
		heli.heli_anim_delay_pannel.SetActive(false);
		Collider body = Host.Body();
		PlayerLoop.Frame();
		// Before the virus is uploaded, Use at a tanker attaches nothing and leaves the prompt
		// empty.
		tanker1.OnTriggerEnter(body);
		Host.PressUse();
		Assert.False(desert.Bomb1.activeSelf);
		Assert.False(desert_canvasManager.bomb1Fixed);
		Assert.Equal("", desert.infoText.text);

		// The heli waits on the objectives. With neither one done, 9 seconds pass with no delay
		// panel and no finished flag.
		heli.OnTriggerEnter(body);
		PlayerLoop.Run(9);
		Assert.False(heli.heli_anim_delay_pannel.activeSelf);
		Assert.False(DesertHeli_Trigger_Script.desert_heliAnimation_ended);
	}
}
