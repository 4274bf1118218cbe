/*
 * Checks single scene props over one frame or a short run. It covers rotation, a rigidbody's
 * centre of mass and the water's wave offset. It also covers the military gate's opening, the
 * enemy and player health readers, the level 1 enemy slots, and trigger flags set by the player's
 * body.
 */
using UnityEngine;
using UnityStandardAssets.Water;
using Xunit;

// Scene props: scripts on single objects of the scenes.
public class PropTests
{
	[Fact]
	public void Rotate_turnsBySpeedEveryFrame()
	{
		PlayerLoop.Reset();
		Rotate fan = Host.Add<Rotate>();
		fan.speed = new Vector3(0, 200, 0);
		PlayerLoop.Run(0.1f);
		Assert.Equal(new Vector3(0, 240, 0), fan.transform.eulerAngles);
	}

	[Fact]
	public void CentreOfMass_setsTheRigidbodysCentreOfMass()
	{
		PlayerLoop.Reset();
		GameObject car = new GameObject("car");
		Rigidbody body = car.AddComponent<Rigidbody>();
		car.AddComponent<centre_of_mass>().com = new Vector3(0, -0.5f, 0.2f);
		PlayerLoop.Frame();
		Assert.Equal(new Vector3(0, -0.5f, 0.2f), body.centerOfMass);
	}

	[Fact]
	public void WaterBasic_offsetsTheWavesWithTime_andNeedsARendererAndMaterial()
	{
		PlayerLoop.Reset();
		GameObject sea = new GameObject("sea");
		sea.AddComponent<WaterBasic>();
		// The frames before the material exists run WaterBasic with no renderer, then with no
		// material. The test only needs them not to throw.
		PlayerLoop.Frame();
		Renderer renderer = sea.AddComponent<Renderer>();
		PlayerLoop.Frame();
		Material water = new Material();
		water.SetVector("WaveSpeed", new Vector4(30, -6, 0, 0));
		water.SetFloat("_WaveScale", 0.5f);
		renderer.sharedMaterial = water;
		// The frame is sized so Time.time lands on 2. The wave speeds 30 and -6 each scale by 0.5
		// × 2 / 20 = 0.05, giving 1.5 and -0.3. Wrapped into 0 to 1, these are the expected 0.5
		// and 0.7.
		PlayerLoop.Frame(2 - Time.time);
		Vector4 offset = water.GetVector("_WaveOffset");
		Assert.Equal(0.5f, offset.x, 3);
		Assert.Equal(0.7f, offset.y, 3);
	}

	[Fact]
	public void MilitaryGate_use_opensTheGatesAfterTheAnimation_andGivesTheControlsBack()
	{
		PlayerLoop.Reset();
		newMilitaryenv_gate gate = Host.Add<newMilitaryenv_gate>();
		gate.gameObject.AddComponent<BoxCollider>();
		gate.gate1.AddComponent<Animator>();
		gate.gate2.AddComponent<Animator>();
		gate.gate1Open_Transform.position = new Vector3(1, 1, 1);
		PlayerLoop.Frame();
		gate.OnTriggerEnter(Host.Body());
		Assert.Equal("press 'Use' to open the gates", gate.infoText.text);
		// Use inside the trigger starts the gate animation, switches to the gate camera, hides cf2
		// and disables the trigger collider. By 5.1 seconds gate1 sits at its open position and
		// cf2, the player and the minimap are back.
		Host.PressUse();
		Assert.True(gate.gate1.GetComponent<Animator>().enabled);
		Assert.True(gate.gate_camera.activeSelf);
		Assert.False(gate.cf2.activeSelf);
		Assert.False(gate.GetComponent<BoxCollider>().enabled);
		PlayerLoop.Run(5.1f);
		Assert.Equal(new Vector3(1, 1, 1), gate.gate1.transform.position);
		Assert.False(gate.gate_camera.activeSelf);
		Assert.True(gate.cf2.activeSelf);
		Assert.True(gate.fpsPlayer.activeSelf);
		Assert.True(gate.minimap2d.activeSelf);
	}

	[Fact]
	public void SpecificEnemyHealth_followsTheEnemysHitPoints()
	{
		PlayerLoop.Reset();
		GameObject enemy = new GameObject("enemy");
		CharacterDamage damage = enemy.AddComponent<CharacterDamage>();
		damage.hitPoints = 80;
		enemy.AddComponent<SpecificEnemy_health>();
		PlayerLoop.Frame();
		// The static enemyHealth follows hitPoints on every frame, not only at start.
		Assert.Equal(80, SpecificEnemy_health.enemyHealth);
		damage.hitPoints = 35;
		PlayerLoop.Frame();
		Assert.Equal(35, SpecificEnemy_health.enemyHealth);
	}

	[Fact]
	public void PlayerHealthManager_marksThePlayerDeadBelowOneHealth()
	{
		PlayerLoop.Reset();
		player_healthManager.playerDied = false;
		FPSPlayer.playerHealthValue = 1;
		Host.Add<player_healthManager>();
		PlayerLoop.Frame();
		// Exactly 1 counts as alive and 0.9 as dead, so the line is below 1.
		Assert.False(player_healthManager.playerDied);
		FPSPlayer.playerHealthValue = 0.9f;
		PlayerLoop.Frame();
		Assert.True(player_healthManager.playerDied);
	}

	[Fact]
	public void MyIndependantScript_holdsNineEnemySlotsOnLevel1()
	{
		PlayerLoop.Reset();
		MyIndependantScript.Enemy2DGUI = null;
		level_Manager.levelno = 2;
		Host.Add<MyIndependantScript>();
		PlayerLoop.Frame();
		// Level 2 leaves the array null; level 1 creates nine slots.
		Assert.Null(MyIndependantScript.Enemy2DGUI);
		level_Manager.levelno = 1;
		Host.Add<MyIndependantScript>();
		PlayerLoop.Frame();
		Assert.Equal(9, MyIndependantScript.Enemy2DGUI.Length);
	}

	[Fact]
	public void TriggerFlags_thatNoScriptReads_followThePlayersBody()
	{
		PlayerLoop.Reset();
		// The two bodies differ only in the case of their tag. The gate and table flags follow
		// "Player", while the trees and the level 3 switch answer "player".
		Collider player = Host.Body(), lowercasePlayer = Host.Body("player");
		gateCollider gate = Host.Add<gateCollider>();
		gate.OnTriggerEnter(player);
		Assert.True(gateCollider.gate_Collider);
		gate.OnTriggerExit(player);
		Assert.False(gateCollider.gate_Collider);

		level4_table_trigger table = Host.Add<level4_table_trigger>();
		table.OnTriggerEnter(player);
		Assert.True(level4_table_trigger.level4_table_trigger_enter);
		table.OnTriggerExit(player);
		Assert.False(level4_table_trigger.level4_table_trigger_enter);

		level1_tree_trigger trees = Host.Add<level1_tree_trigger>();
		level1_tree_trigger.hideTree = false;
		PlayerLoop.Frame();
		trees.OnTriggerEnter(player);
		Assert.False(level1_tree_trigger.hideTree);
		// Each lowercase entry flips hideTree, so a second entry turns it back off.
		trees.OnTriggerEnter(lowercasePlayer);
		Assert.True(level1_tree_trigger.hideTree);
		trees.OnTriggerEnter(lowercasePlayer);
		Assert.False(level1_tree_trigger.hideTree);

		level3_switch lever = Host.Add<level3_switch>();
		lever.OnTriggerEnter(lowercasePlayer);
		Assert.True(lever.near);
		// Exit sets far and clears near.
		lever.OnTriggerExit(lowercasePlayer);
		Assert.True(lever.far);
		Assert.False(lever.near);
	}
}
