/*
 * Tests the Facebook features of the free-coins panel and the map's level screen. Logging in pays
 * a reward only once, even across a restart. The level screen posts the player's coins to
 * FB.Scores and lists them in a friends' leaderboard row that is still there after a restart.
 * Like, invite and app request each record their result. OpenLevelScreen builds the level screen
 * and its leaderboard by hand, and Row reads the first leaderboard row it filled.
 */
using System.IO;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FacebookTests : GameTest
{
	GameObject content;

	public FacebookTests()
	{
		EngineHost.LoadScene(Scenes.Menu);
		EngineHost.Step(0.1f);
		PlayerPrefs.SetInt("TutorialMap1", 1);
		GameSetting.Num_Levels = 1;
	}

	// The level screen of the map with its friends' leaderboard (high scores) and its Facebook functions, opened.
	LevelScreen OpenLevelScreen()
	{
		// Leaderboard row prefab: Row finds its texts by these child names, so the names and
		// nesting must stay as they are.
		EngineHost.RegisterPrefab("Friends", () =>
		{
			GameObject row = Scenes.Make("Friends", null);
			Scenes.Make<Text>("rank", Scenes.Make("Image", row.transform).transform);
			Scenes.Make<Text>("coin", row.transform);
			Scenes.Make<Text>("name", row.transform);
			Scenes.Make<Image>("avaImage", Scenes.Make("ava", row.transform).transform);
			return row;
		});
		// The leaderboard panel hangs under the screen, and its list starts inactive; the private
		// scrollView field is set through EngineHost.SetField.
		LevelScreen screen = Scenes.Popup<LevelScreen>("LevelScreen", null);
		FacebookManager board = Scenes.Popup<FacebookManager>("HighScores", screen.transform);
		GameObject list = Scenes.Make("ScrollView", board.transform);
		content = Scenes.Make("Content", list.transform);
		list.SetActive(false);
		EngineHost.SetField(board, "scrollView", list);
		screen.highScores = Scenes.Wire(board).gameObject;
		screen._FBFunctions = Scenes.Make<GS.FBManager>("FBFunctions", screen.transform).gameObject;
		screen.star = new GameObject[3];
		for (int i = 0; i < 3; i++) screen.star[i] = Scenes.Make<Image>("Star" + i, screen.transform).gameObject;
		Scenes.Wire(screen).gameObject.SetActive(true);
		EngineHost.Steps(10, 0.1f);
		return screen;
	}

	/// <summary>
	/// Reads the first row under the Content of the most recently opened level screen, so call it
	/// only after OpenLevelScreen.
	/// </summary>
	string Row(string field) { return content.transform.GetChild(0).Find(field).GetComponent<Text>().text; }

	[Fact]
	public void LoggingInPaysAndTheLevelScreenPostsTheCoinsToTheCachedLeaderboard()
	{
		FreeCoinGem free = Wiring.FreeCoins();
		EngineHost.Click(free.connectFBButton);
		Wiring.TakeReward(free);
		// Coins start at 0, so the 150 here is all from the login reward.
		Assert.Equal(150, GameConstan.GetCoin());

		LevelScreen screen = OpenLevelScreen();
		// Opening the level screen is enough to post the coin count as the player's score.
		Assert.Equal(150, FB.Scores[FB.PlayerId]);
		// Closing and reopening the screen makes it rebuild the leaderboard; a single row means
		// only the player is listed.
		screen.Closed();
		EngineHost.Steps(5, 0.1f);
		screen.gameObject.SetActive(true);
		EngineHost.Steps(2, 0.1f);
		Assert.Equal(1, content.transform.childCount);
		Assert.Equal("150", Row("coin"));
		Assert.Equal("Playe", Row("name"));
		Assert.True(File.Exists(Application.persistentDataPath + "facebookdata.fb"));

		// After the restart the row still reads 150, so the leaderboard data is saved and not just
		// kept in memory.
		Wiring.Restart();
		screen = OpenLevelScreen();
		Assert.True(screen.btnFacebook.activeSelf);
		Assert.Equal("150", Row("coin"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void LikeInviteAndAppRequestReportTheirResult()
	{
		FreeCoinGem free = Wiring.FreeCoins();
		free.FBLike();
		// Liking before logging in gives no reward, only this message.
		Assert.True(free.PopUpMS.activeSelf);
		Assert.Equal("Please connect to Facebook first", free.ConTentMessage.text);

		EngineHost.Click(free.connectFBButton);
		Wiring.TakeReward(free);
		// The page id is added to FB.Likes before the like, so the second FBLike goes ahead and
		// opens the page.
		FB.Likes.Add("YOUR_FACEBOOK_PAGE_ID");
		free.FBLike();
		Assert.Contains("https://www.facebook.com/ExampleGamesPage/", EngineHost.OpenedUrls);
		// Pausing and resuming stands for leaving the game for the page and coming back; the
		// reward popup is expected only after that.
		EngineHost.Pause(true);
		EngineHost.Pause(false);
		Assert.True(free.reWardPopUp.activeSelf);
		Wiring.TakeReward(free);
		// 150 from the login plus 100 from the like gives 250; afterwards the like button is
		// turned off.
		Assert.Equal(250, GameConstan.GetCoin());
		Assert.False(free.coinFBLikeButton.enabled);

		// The invite sends one app request, stores the FacebookInvitesSent key and logs an
		// AppInvite event, but opens no reward popup.
		free.FBInvite();
		Assert.Equal(new[] { "Cook in Cooking Scramble!" }, FB.AppRequests);
		Assert.True(PlayerPrefs.HasKey("FacebookInvitesSent"));
		Assert.Contains("AppInvite", FB.AppEvents);
		Assert.False(free.reWardPopUp.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheLoginRewardIsGivenOnce()
	{
		FreeCoinGem free = Wiring.FreeCoins();
		EngineHost.Click(free.connectFBButton);
		Wiring.TakeReward(free);
		// A second click and a direct FBLogin both leave the reward popup closed.
		EngineHost.Click(free.connectFBButton);
		free.FBLogin();
		Assert.False(free.reWardPopUp.activeSelf);

		// After the restart, logging in again gives no popup and coins stay at 150, so the
		// "already paid" state is saved.
		Wiring.Restart();
		free = Wiring.FreeCoins();
		EngineHost.Click(free.connectFBButton);
		Assert.False(free.reWardPopUp.activeSelf);
		Assert.Equal(150, GameConstan.GetCoin());
		Assert.Empty(EngineHost.Errors);
	}
}
