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
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstRunComplete"));

		Input.PressKey(KeyCode.Escape);
		PlayerLoop.Frame();
		Assert.True(menu.quitPannel.activeSelf);
		menu.noClicked();
		Assert.False(menu.quitPannel.activeSelf);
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
		Assert.False(menu);

		// The next start, with help seen, shows no hand.
		menu = Host.Add<manueScript>();
		menu.handImage.SetActive(false);
		PlayerLoop.Frame();
		Assert.False(menu.handImage.activeSelf);
	}
}
