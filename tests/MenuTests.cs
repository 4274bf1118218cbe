/*
 * Covers three menu screens. The main menu has a first-start help hint, a quit prompt and a music
 * switch. The level select locks buttons by the saved "levelN complete" keys and loads a scene and
 * level number for each button. The mission briefing pages through six missions and starts the one
 * shown. PlayerPrefs written early in a test stay for its later steps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenu_showsHelpOnFirstStart_quitsOnYes_playsAndSwitchesMusic()
	{
		PlayerLoop.Reset();
		manueScript menu = Host.Add<manueScript>();
		menu.handImage.SetActive(false);
		menu.helpImage.SetActive(false);
		menu.quitPannel.SetActive(false);
		PlayerLoop.Frame();
		Assert.True(menu.handImage.activeSelf);

		menu.helpclicked();
		Assert.True(menu.helpImage.activeSelf);
		Assert.False(menu.handImage.activeSelf);
		menu.helpBackPressed();
		Assert.False(menu.helpImage.activeSelf);
		// Leaving help saves isFirstRunComplete as 1, which is why the second menu start below
		// shows no hand.
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstRunComplete"));

		Input.PressKey(KeyCode.Escape);
		PlayerLoop.Frame();
		Assert.True(menu.quitPannel.activeSelf);
		menu.noClicked();
		Assert.False(menu.quitPannel.activeSelf);
		// Yes quits, seen here as Application.isPlaying turning false.
		menu.yesClicked();
		Assert.False(Application.isPlaying);

		menu.musicOff();
		Assert.False(sound_manager.isAudio_enabled);
		Assert.True(menu.soundOnButton.activeSelf);
		Assert.False(menu.soundOffbutton.activeSelf);
		menu.musicOn();
		Assert.True(sound_manager.isAudio_enabled);
		Assert.False(menu.soundOnButton.activeSelf);

		menu.playClick();
		PlayerLoop.Frame();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		// Unity's bool conversion of a destroyed object is false, so this checks that playing
		// removed the menu.
		Assert.False(menu);

		// The next start, with help seen, shows no hand.
		menu = Host.Add<manueScript>();
		menu.handImage.SetActive(false);
		PlayerLoop.Frame();
		Assert.False(menu.handImage.activeSelf);
	}

	/// <summary>
	/// Sets each value level_Manager is expected to change to the opposite state, then runs one
	/// frame. The returned screen then shows only what the manager decided.
	/// </summary>
	static level_Manager LevelSelect()
	{
		level_Manager select = Host.Add<level_Manager>();
		select.button9.interactable = false;
		select.button10.interactable = false;
		select.lockImage1.SetActive(false);
		select.lockimage8.SetActive(false);
		select.loadingpannel.SetActive(false);
		PlayerLoop.Frame();
		return select;
	}

	[Fact]
	public void LevelSelect_locksUnwonLevels_andEachLevelButtonLoadsItsScene()
	{
		PlayerLoop.Reset();
		sound_manager.isAudio_enabled = false;
		level_Manager select = LevelSelect();
		Assert.False(select.button1.interactable);
		Assert.False(select.button8.interactable);
		Assert.True(select.lockImage1.activeSelf);
		Assert.True(select.lockimage8.activeSelf);
		// With audio off, the level select hides its sound object.
		Assert.False(select.sound_object.activeSelf);
		sound_manager.isAudio_enabled = true;

		var clicks = new (System.Action click, int scene, int level)[] {
			(select.level1Clicked, 2, 1), (select.leve2Clicked, 2, 2), (select.level3Clicked, 2, 3), (select.Level4Clicked, 5, 4),
			(select.Level5Clicked, 4, 5), (select.Level6Clicked, 3, 4), (select.Level7Clicked, 6, 7), (select.Level8Clicked, 6, 8),
			(select.Level9Clicked, 6, 9), (select.level10Clicked, 7, 10), (select.level11Clicked, 8, 11) };
		// The slider and loading panel are reset before every click, so each click is seen hiding
		// one and showing the other.
		foreach (var c in clicks)
		{
			objective_manager.level3_objective1 = true;
			select.slider.SetActive(true);
			select.loadingpannel.SetActive(false);
			c.click();
			Assert.Equal(c.scene, SceneManager.GetActiveScene().buildIndex);
			Assert.Equal(c.level, level_Manager.levelno);
			Assert.False(select.slider.activeSelf);
			Assert.True(select.loadingpannel.activeSelf);
			// level3_objective1 is cleared only by scene 2 clicks and levels 10 and 11. For
			// example, level1Clicked clears it, while Level4Clicked, which loads scene 5, leaves
			// it true.
			Assert.Equal(c.scene == 2 || c.level >= 10, !objective_manager.level3_objective1);
		}
		Assert.True(bombScript_snow.bombsActvated);
		select.backClicked();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void LevelSelect_opensTheButtonsOfAPartialProgress_andLevels9And10OnTheirOwn()
	{
		PlayerLoop.Reset();
		PlayerPrefs.SetInt("level1 complete", 1);
		PlayerPrefs.SetInt("level2 complete", 2);
		PlayerPrefs.SetInt("level3 complete", 3);
		// Levels 1 to 3 won open button3 but keep button4 locked. The level 9 key alone opens
		// button9, and button10 needs its own key.
		PlayerPrefs.SetInt("level9 complete", 9);
		level_Manager select = LevelSelect();
		Assert.True(select.button3.interactable);
		Assert.False(select.button4.interactable);
		Assert.False(select.lockImage3.activeSelf);
		Assert.True(select.lockImage4.activeSelf);
		Assert.True(select.button9.interactable);
		Assert.False(select.lockimage9.activeSelf);
		Assert.False(select.button10.interactable);

		PlayerPrefs.SetInt("level10 complete", 10);
		Assert.True(LevelSelect().button10.interactable);
	}

	[Fact]
	public void Briefing_pagesThroughSixMissions_andContinueStartsTheMissionShown()
	{
		PlayerLoop.Reset();
		levelManager_modified brief = Host.Add<levelManager_modified>();
		PlayerLoop.Frame();
		Assert.Equal("Mission 01", brief.HeadingText.text);
		Assert.False(brief.previousButton.activeSelf);
		Assert.False(brief.loadingPannel.activeSelf);

		for (int i = 0; i < 5; i++) brief.Next();
		Assert.Equal("Mission 06", brief.HeadingText.text);
		Assert.Equal("Reach the runway and fly off using enemy jett...", brief.objective4Text.text);
		Assert.True(brief.mission6_image.activeSelf);
		Assert.False(brief.mission5_image.activeSelf);
		Assert.False(brief.nextButton.activeSelf);
		brief.previous();
		Assert.Equal("Mission 05", brief.HeadingText.text);
		Assert.True(brief.nextButton.activeSelf);
		for (int i = 0; i < 4; i++) brief.previous();
		Assert.Equal("Mission 01", brief.HeadingText.text);
		Assert.False(brief.previousButton.activeSelf);

		// levelno starts at 0 so each mission's value shows. Missions 1 to 3 give 1, 2 and 3;
		// missions 4 to 6 load scenes 5, 4 and 3 with levelno at 3.
		level_Manager.levelno = 0;
		int[] scenes = { 2, 2, 2, 5, 4, 3 };
		for (int mission = 1; mission <= 6; mission++)
		{
			brief.ContinuePressed();
			Assert.Equal(scenes[mission - 1], SceneManager.GetActiveScene().buildIndex);
			Assert.Equal(System.Math.Min(mission, 3), level_Manager.levelno);
			brief.Next();
		}
		Assert.True(brief.loadingPannel.activeSelf);
	}
}
