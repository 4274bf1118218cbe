/*
 * Checks how levels 10 and 11 end. On level 10, the city gate is opened with Use. On the snow
 * level, two bombs must be active before the heli trigger runs a timed rocket sequence that ends
 * in the level-complete panel.
 */
using UnityEngine;
using Xunit;

// Scene 7: level 10, the city. Scene 8: level 11, snow.
public class CitySnowTests
{
	[Fact]
	public void Level10_theCityGate_opensAndWinsTheLevel()
	{
		PlayerLoop.Reset();
		FPSPlayer.playerHealthValue = 100;
		cityCanvasManager hud = Host.Add<cityCanvasManager>();
		// Built by hand so that canvas and levelCompletePannel can point at the HUD's own objects
		// first; Wire then fills only the fields that are still null.
		cityGateTrigger gate = new GameObject("city gate").AddComponent<cityGateTrigger>();
		gate.canvas = hud.gameObject;
		gate.levelCompletePannel = hud.levelCompletePannel;
		PlayerLoop.Wire(gate).gameObject.AddComponent<BoxCollider>();
		gate.gate1.AddComponent<Animator>();
		gate.gate2.AddComponent<Animator>();
		gate.gate1Open_Transform.position = new Vector3(2, 0, 8);
		PlayerLoop.Frame();
		Assert.False(gate.gate1.GetComponent<Animator>().enabled);

		gate.OnTriggerEnter(Host.Body());
		Assert.Equal("press 'Use' to open the gates", gate.infoText.text);
		Host.PressUse();
		Assert.True(gate.gate_camera.activeSelf);
		Assert.True(gate.gate1.GetComponent<Animator>().enabled);
		Assert.False(gate.GetComponent<BoxCollider>().enabled);
		Assert.False(hud.gameObject.activeSelf);
		Assert.False(hud.levelCompletePannel.activeSelf);
		PlayerLoop.Run(5.1f);
		Assert.True(hud.levelCompletePannel.activeSelf);
		Assert.Equal(new Vector3(2, 0, 8), gate.gate1.transform.position);
		Assert.Equal(10, PlayerPrefs.GetInt("level10 complete"));
	}

	[Fact]
	public void Level11_bothBombsThenTheHeli_fireTheRocketAndWinTheLevel()
	{
		PlayerLoop.Reset();
		bombScript_snow.bombsActvated = false;
		bombScript_snow bombs = Host.Add<bombScript_snow>();
		// Named with the full path because this engine's Find matches only the exact whole name;
		// once both bombs are active, it is expected to be hidden.
		GameObject minimapItem = new GameObject("MiniMap2D/MiniMapCanvas2D/MiniMap - BackGround/Item[Button](Clone)");
		// bomb2 starts inactive, so the first frame shows that one active bomb is not enough.
		bombs.bomb2.SetActive(false);
		PlayerLoop.Frame();
		Assert.False(bombScript_snow.bombsActvated);
		bombs.bomb2.SetActive(true);
		PlayerLoop.Frame();
		Assert.True(bombScript_snow.bombsActvated);
		Assert.False(minimapItem.activeSelf);

		rocket_heliAnim heli = Host.Add<rocket_heliAnim>();
		heli.heli.AddComponent<Animator>().enabled = false;
		heli.Parent.AddComponent<Animator>();
		foreach (GameObject hidden in new[] { heli.HeliCamera, heli.rocketCamera, heli.explosions, heli.levelComplete_Pannel })
			hidden.SetActive(false);
		heli.OnTriggerEnter(Host.Body());
		Assert.False(heli.cf2.activeSelf);
		// Counting from the trigger, the heli starts at 2.1 s, the rocket camera comes at 5.1 s,
		// the explosions at 6.1 s and the panel at 14.1 s.
		PlayerLoop.Run(2.1f);
		Assert.True(heli.heli.GetComponent<Animator>().enabled);
		Assert.True(heli.HeliCamera.activeSelf);
		Assert.False(heli.fpsPlayer.activeSelf);
		PlayerLoop.Run(3);
		Assert.True(heli.rocketCamera.activeSelf);
		Assert.False(heli.Parent.GetComponent<Animator>().enabled);
		Assert.False(heli.explosions.activeSelf);
		PlayerLoop.Run(1);
		Assert.True(heli.explosions.activeSelf);
		Assert.False(heli.levelComplete_Pannel.activeSelf);
		PlayerLoop.Run(8);
		Assert.True(heli.levelComplete_Pannel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(4, PlayerPrefs.GetInt("level11 complete"));
	}
}
