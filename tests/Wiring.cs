using UnityEngine;

// The host's part shared by the Facebook, settings, rating and reset tests: the free coins popup of the map, and a
// restart of the game.
public static class Wiring
{
	// The free coins popup, opened on its coins tab; its Facebook button logs in.
	public static FreeCoinGem FreeCoins()
	{
		FreeCoinGem popup = Scenes.Popup<FreeCoinGem>("FreeCoinGem", null);
		popup.reWardPopUp = Scenes.Wire(Scenes.Popup<RewardPopUp>("RewardPopUp", popup.transform)).gameObject;
		// The message popup is hidden so that the coins tab is what shows.
		Scenes.Wire(popup).PopUpMS.SetActive(false);
		popup.connectFBButton.onClick.AddListener(popup.FBLogin);
		popup.gameObject.SetActive(true);
		popup.ChooseFreeCoin();
		return popup;
	}

	// Closes the reward popup as its button does, which pays the reward.
	public static void TakeReward(FreeCoinGem popup)
	{
		popup.reWardPopUp.GetComponent<RewardPopUp>().ClosedPopup();
		EngineHost.Steps(3, 0.1f);
	}

	// Leaves the game and starts it again on the menu, in a new process.
	public static void Restart()
	{
		EngineHost.Quit();
		EngineHost.Reset();
		// Statics of the game's assembly are reset, so only what was stored in PlayerPrefs
		// survives the restart.
		GameTest.ResetStatics(typeof(GameManage).Assembly);
		Scenes.Register();
		EngineHost.LoadScene(Scenes.Menu);
		// One step lets the menu scene start.
		EngineHost.Step(0.1f);
	}
}
