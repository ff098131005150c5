/*
 * Drives the settings popup from the map. It first logs in through the free coins popup's button
 * and takes its reward, then builds the popup with its two sliders. Before showing the popup it
 * marks the starter pack as bought. It then checks the restore button, the score posted for the
 * player, the feedback mail link and the two volumes, which must still hold after a restart.
 */
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	/// <summary>
	/// Makes the named object under parent, with a child Fill holding the SettingSoundMusic wired
	/// by Scenes.Wire.
	/// </summary>
	static SettingSoundMusic Slider(string name, Transform parent)
	{
		return Scenes.Wire(Scenes.Make<SettingSoundMusic>("Fill", Scenes.Make(name, parent).transform));
	}

	[Fact]
	public void TheSettingsPopupHidesRestorePostsTheScoreMailsFeedbackAndSetsTheVolumes()
	{
		StartTests.OpenMap();
		FreeCoinGem free = Wiring.FreeCoins();
		EngineHost.Click(free.connectFBButton);
		Wiring.TakeReward(free);
		SettingControler settings = Scenes.Wire(Scenes.Popup<SettingControler>("Setting", null));
		SettingSoundMusic sound = Slider("SliderSound", settings.transform), music = Slider("SliderMusic", settings.transform);
		// Set before the popup is shown, so its start-up sees the pack as bought and hides the
		// restore button.
		PlayerPrefs.SetInt("is_buy_starter_pack", 1);
		settings.gameObject.SetActive(true);
		EngineHost.Steps(3, 0.1f);
		Assert.False(settings.btnRestore.activeSelf);

		settings.PostScore();
		Assert.Equal(7, FB.Scores[FB.PlayerId]);
		settings.SendEmail();
		Assert.Equal("mailto:feedback@studio.example?subject=Feedback%20Kitchen%20Cooking%20Restaurant&body=Please%20tell%20us%20how%20we%20can%20improve%20the%20game%21",
			EngineHost.OpenedUrls[EngineHost.OpenedUrls.Count - 1]);

		sound.sliderSound.value = 0.3f;
		sound.SliderSound();
		music.sliderSound.value = 0.4f;
		music.SliderMusic();
		settings.ClosedPopup();
		Assert.Equal(0.3f, SoundManager.instance.audio.volume);
		Assert.Equal(0.4f, MapController.instance.audioMap.volume);
		Assert.Equal(0.4f, music.fillSlier.fillAmount);
		// Restart also resets the game's statics, so the volumes read after it come from what the
		// sliders stored.
		Wiring.Restart();
		Assert.Equal(0.3f, SettingSoundMusic.volumSound);
		Assert.Equal(0.4f, SettingSoundMusic.volumMusic);
		Assert.Empty(EngineHost.Errors);
	}
}
