/*
 * Each test opens the world map, reaches its popups through MapPopups and presses buttons with
 * EngineHost.Click. It then checks the hearts, coins and gems in GameConstan, the top-bar texts,
 * Advertisement.Shown and the native dialog in MobileNativePopups. A fresh map starts with 3
 * hearts, 0 coins and 3 gems. Every wait is stored as a date under a TopBarMap key, so Expire can
 * end one at once. EngineHost.Steps advances time so the countdowns and popups can update.
 */
using System;
using TheNextFlow.UnityPlugins;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// Hearts, the coin and gem shop, boosts and rewarded videos on the world map.
public class HeartsShopTests : GameTest
{
	/// <summary>
	/// Must match the dialog text exactly, since the tests compare the whole string.
	/// </summary>
	const string NoInternet = "No internet connection avaiable. Please make sure your device is connected to the internet.";

	public HeartsShopTests()
	{
		// a new run starts with the game's static flags cleared
		GameConstan.watchAds = GameConstan.whenNoheart = GameConstan.isGemReward = GameConstan.isHeartReward = false;
	}

	/// <summary>
	/// MapPopups is created after the map is open, so the objects it looks up exist.
	/// </summary>
	static MapPopups OpenMap()
	{
		StartTests.OpenMap();
		return new MapPopups();
	}

	// A wait of that many minutes, as its countdown shows it a moment after it began.
	static void Countdown(int minutes, string text)
	{
		// Example: minutes 10 builds ^(09:5\d|10:00)$, which accepts 10:00 and 09:50 to 09:59,
		// allowing up to ten seconds of delay before the text is read.
		Assert.Matches("^(" + (minutes - 1).ToString("00") + ":5\\d|" + minutes.ToString("00") + ":00)$", text);
	}

	// The wait stored under that key ends now.
	static void Expire(string key) { TopBarMap.SetDouble(key, DateTime.Now.ToOADate()); }

	// One heart video, one coin video and one gem video, each button pressed and its reward popup closed.
	static void WatchAllThree(MapPopups map)
	{
		// The heart is taken first so the add-heart popup offers its video. Over three runs hearts
		// go 3→2→3, then 3→2 with no video, then, after expiry, 2→1→2.
		GameConstan.AddHeart(-1);
		EngineHost.Click(map.addHeart);
		EngineHost.Click(map.watchHeart);
		EngineHost.Click(map.closeHeartReward);
		// The free-coins panel is turned on directly, and its coin tab is chosen before the coin
		// video is pressed.
		map.free.gameObject.SetActive(true);
		EngineHost.Click(map.coinTab);
		EngineHost.Click(map.watchCoin);
		EngineHost.Click(map.closeFreeReward);
		EngineHost.Click(map.top.WatchAdsPopup);
		EngineHost.Click(map.watchGem);
		EngineHost.Click(map.closeGemReward);
		// These steps let each countdown and button refresh after the rewards.
		EngineHost.Steps(5, 0.1f);
	}

	[Fact]
	public void QuittingALevelCostsAHeartThatComesBackOnTheMapAndGemsRefillThem()
	{
		StartTests.OpenMap();
		TopBarMap first = TopBarMap.instance;
		EngineHost.Step(0.1f);
		Assert.Equal("FULL", first.txtTimeHeart.text);
		Scenes.Make<LostHeart>("LostHeart", null).BackMap();
		// Quitting the level reloads the map; StepUntil waits up to 10 s, in 0.1 s steps, for a
		// new TopBarMap instance.
		Assert.True(EngineHost.StepUntil(() => TopBarMap.instance != first, 10f, 0.1f));
		PlayerPrefs.SetInt("TutorialSubHeart", 1);
		// Builds a HeartControl with a heart-fly object that TimerLife removes after 2 s; SetField
		// puts it into the private heartAnimation field.
		HeartControl control = TopBarMap.instance.transform.Find("Hearts").gameObject.AddComponent<HeartControl>();
		GameObject fly = Scenes.Make("HeartFly", control.transform);
		fly.SetActive(false);
		fly.AddComponent<TimerLife>().time = 2f;
		EngineHost.SetField(control, "heartAnimation", fly);
		MapPopups map = new MapPopups();
		EngineHost.Steps(2, 0.1f);
		// Quitting cost one heart (3→2), and the fly animation has started.
		Assert.Equal(2, GameConstan.GetHeart());
		Assert.True(fly.activeSelf);
		Assert.Equal(new[] { "heart_on", "heart_on", "heart_off", "heart_ice", "heart_ice" }, map.Hearts());
		Countdown(10, map.top.txtTimeHeart.text);
		// 25 steps of 0.1 s make 2.5 s, past the fly's 2 s TimerLife.
		EngineHost.Steps(25, 0.1f);
		Assert.True(fly == null);

		Expire("reactivatestartTimeDelayheart");
		EngineHost.Steps(2, 0.1f);
		Assert.Equal(3, GameConstan.GetHeart());
		Assert.Equal("FULL", map.top.txtTimeHeart.text);

		// Hearts drop to 0 and gems rise to 5. Clicking the first level then shows the buy-heart
		// popup instead of the level screen.
		GameConstan.AddHeart(-3);
		GameConstan.AddGem(2);
		EngineHost.Click(LoadData.instance.Drag_Level[0]);
		Assert.True(map.buyHeart.gameObject.activeSelf);
		Assert.False(MapController.instance.levelScreen.activeSelf);
		// The refill brings hearts back to 3, and the gem text reads 0; only after that does the
		// level screen open.
		EngineHost.Click(map.buyHearts);
		Assert.Equal(3, GameConstan.GetHeart());
		Assert.Equal("0", map.top.txtGems.text);
		Assert.True(MapController.instance.levelScreen.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void HeartsComeBackForTheTimeTheGameWasClosed()
	{
		// BoostShopHeart gives 5 hearts and, as the next test shows, 5-minute waits.
		PlayerPrefs.SetInt("BoostShopHeart", 1);
		foreach (int[] c in new[] { new[] { 11, 3 }, new[] { 31, 5 } })
		{
			StartTests.OpenMap();
			// AddHeart(1 - current) sets the count to exactly 1, whatever it was before.
			GameConstan.AddHeart(1 - GameConstan.GetHeart());
			EngineHost.Quit();
			// The exit time is written in round-trip ("o") format c[0] minutes ago and saved to
			// the file before the engine is reset.
			PlayerPrefs.SetString("DateOfExit", DateTime.Now.AddMinutes(-c[0]).ToString("o"));
			PlayerPrefs.Save();
			// As in the GameTest constructor, Register follows Reset so the scenes can be loaded
			// again.
			EngineHost.Reset();
			Scenes.Register();
			StartTests.OpenMap();
			// The counts fit one heart per five minutes: 1 + 11/5 rounded down gives 3, and 1 +
			// 31/5 rounded down gives 7, held at the maximum of 5.
			Assert.Equal(c[1], GameConstan.GetHeart());
		}
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheLivesPurchaseRaisesTheMaximumAndShortensTheWaits()
	{
		PlayerPrefs.SetInt("BoostShopHeart", 1);
		MapPopups map = OpenMap();
		Assert.Equal(5, GameConstan.GetHeart());
		// 5−2 = 3 hearts, and the video makes 4, which is the four "heart_on" icons below.
		GameConstan.AddHeart(-2);
		EngineHost.Click(map.addHeart);
		EngineHost.Click(map.watchHeart);
		EngineHost.Click(map.closeHeartReward);
		EngineHost.Click(map.addHeart);
		EngineHost.Steps(2, 0.1f);
		Assert.Equal(new[] { "heart_on", "heart_on", "heart_on", "heart_on", "heart_off" }, map.Hearts());
		// Both waits are 5 minutes here, against 10 for the heart video without the purchase.
		Countdown(5, map.top.txtTimeHeart.text);
		Countdown(5, map.buyHeart.TimeWatchAdsForHeart.text);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void WatchingAVideoGivesAHeartCoinsOrAGemThenWaitsOutItsCooldown()
	{
		MapPopups map = OpenMap();
		GameConstan.AddHeart(-1);
		EngineHost.Click(map.addHeart);
		EngineHost.Click(map.watchHeart);
		Assert.False(map.buyHeart.gameObject.activeSelf);
		Assert.Equal("x 1", map.heartReward.textNumber.text);
		Assert.True(map.heartReward.iconHeart.activeSelf);
		EngineHost.Click(map.closeHeartReward);
		// The heart video's reward, "x 1", takes hearts from 2 to 3 once the popup is closed.
		Assert.Equal(3, GameConstan.GetHeart());

		map.free.gameObject.SetActive(true);
		EngineHost.Click(map.coinTab);
		EngineHost.Click(map.watchCoin);
		Assert.Equal("x 100", map.freeReward.textNumber.text);
		EngineHost.Click(map.closeFreeReward);
		Assert.Equal(100, GameConstan.GetCoin());

		EngineHost.Click(map.top.WatchAdsPopup);
		EngineHost.Click(map.watchGem);
		Assert.True(map.watchAd.ReWardPopUp.activeSelf);
		EngineHost.Click(map.closeGemReward);
		// The gem video adds one gem to the starting 3; each of the three videos used the
		// rewardedVideo placement.
		Assert.Equal(4, GameConstan.GetGem());
		Assert.Equal(new[] { "rewardedVideo", "rewardedVideo", "rewardedVideo" }, Advertisement.Shown);

		// After the videos, each button waits out a cooldown: 10 minutes for the heart video and 3
		// for the coin and gem videos.
		EngineHost.Click(map.addHeart);
		EngineHost.Steps(2, 0.1f);
		Assert.False(map.watchHeart.gameObject.activeSelf);
		Countdown(10, map.buyHeart.TimeWatchAdsForHeart.text);
		Assert.False(map.watchCoin.enabled);
		Countdown(3, map.free.TimeWatchAds.text);
		Assert.False(map.top.WatchAdsPopup.gameObject.activeSelf);
		Countdown(3, map.top.TimeWatchAds.text);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void NoVideoIsShownUntilItsCooldownIsOver()
	{
		MapPopups map = OpenMap();
		WatchAllThree(map);
		WatchAllThree(map);
		// The second round shows no video, so the counts stay at 3 videos, 2 hearts, 100 coins and
		// 4 gems.
		Assert.Equal(3, Advertisement.Shown.Count);
		Assert.Equal(2, GameConstan.GetHeart());
		Assert.Equal(100, GameConstan.GetCoin());
		Assert.Equal(4, GameConstan.GetGem());

		// Ending the three stored waits makes all three buttons usable again after two steps.
		Expire("reactivatestartVideoForHeartTime");
		Expire("reactivateVideoAdsTime");
		Expire("reactivatestartVideoEarn1Gem");
		EngineHost.Steps(2, 0.1f);
		Assert.True(map.watchHeart.gameObject.activeSelf);
		Assert.True(map.watchCoin.enabled);
		Assert.True(map.top.WatchAdsPopup.gameObject.activeSelf);
		WatchAllThree(map);
		Assert.Equal(6, Advertisement.Shown.Count);
		// Hearts 1→2, coins 100→200 and gems 4→5 in the third round, with 6 videos in all.
		Assert.Equal(2, GameConstan.GetHeart());
		Assert.Equal(200, GameConstan.GetCoin());
		Assert.Equal(5, GameConstan.GetGem());
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void InterstitialsShowSometimesButNeverAfterAPurchase()
	{
		StartTests.OpenMap();
		// The fixed seed makes the number of interstitials the same on every run.
		UnityEngine.Random.InitState(6);
		GameObject end = Scenes.Make("GameOver", null);
		end.SetActive(false);
		end.AddComponent<showadss>();
		// Each enable and disable of the GameOver object with showadss gives one chance of a
		// "video" ad; the test expects some but not all of the 20 to show one.
		for (int i = 0; i < 20; i++) { end.SetActive(true); end.SetActive(false); }
		Assert.InRange(Advertisement.Shown.Count, 1, 19);
		Assert.All(Advertisement.Shown, p => Assert.Equal("video", p));
		int shown = Advertisement.Shown.Count;
		// With buyAnyThing set to 1, no further interstitial is shown.
		PlayerPrefs.SetInt("buyAnyThing", 1);
		for (int i = 0; i < 20; i++) { end.SetActive(true); end.SetActive(false); }
		Assert.Equal(shown, Advertisement.Shown.Count);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheShopOpensOnlineAndTheTopBarShowsWhatItGaveOnClose()
	{
		// With is_buy_starter_pack set to 1, the starter-pack button stays hidden in the gem shop.
		PlayerPrefs.SetInt("is_buy_starter_pack", 1);
		MapPopups map = OpenMap();
		EngineHost.Click(map.gemPlus);
		Assert.True(map.top.gemPopup.activeSelf);
		Assert.True(GameSetting.is_IAP_Screen);
		Assert.False(map.gemShop.starterPackBtn.activeSelf);
		GameConstan.AddGem(10);
		// While the shop is open, the top bar still shows 3 gems although GameConstan already
		// holds 13; it shows 13 only after closing and five steps.
		Assert.Equal("3", map.top.txtGems.text);
		EngineHost.Click(map.closeGemShop);
		EngineHost.Steps(5, 0.1f);
		Assert.False(map.top.gemPopup.activeSelf);
		Assert.False(GameSetting.is_IAP_Screen);
		Assert.Equal("13", map.top.txtGems.text);

		EngineHost.Click(map.coinPlus);
		Assert.True(map.top.coinPopup.activeSelf);
		GameConstan.AddCoin(500);
		EngineHost.Click(map.closeCoinShop);
		// The coin text, unlike the gem text, reads 500 right after the close.
		Assert.Equal("500", map.top.txtCoins.text);
		Assert.Null(MobileNativePopups.OpenMessage);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void OfflineTheNativeDialogSaysSoAndNothingIsGiven()
	{
		// GameTest clears UNITY_INTERNET for each test, so only this test runs offline.
		Environment.SetEnvironmentVariable("UNITY_INTERNET", "offline");
		MapPopups map = OpenMap();
		GameConstan.AddHeart(-1);
		EngineHost.Click(map.addHeart);
		EngineHost.Click(map.watchHeart);
		// Each video button shows the no-internet dialog instead of a reward; Press("OK") closes
		// the dialog before the next try.
		Assert.Equal(NoInternet, MobileNativePopups.OpenMessage);
		Assert.False(map.heartReward.gameObject.activeSelf);
		MobileNativePopups.Press("OK");
		Assert.Null(MobileNativePopups.OpenMessage);

		map.free.gameObject.SetActive(true);
		EngineHost.Click(map.coinTab);
		EngineHost.Click(map.watchCoin);
		Assert.Equal(NoInternet, MobileNativePopups.OpenMessage);
		Assert.False(map.freeReward.gameObject.activeSelf);
		MobileNativePopups.Press("OK");

		EngineHost.Click(map.top.WatchAdsPopup);
		EngineHost.Click(map.watchGem);
		Assert.Equal(NoInternet, MobileNativePopups.OpenMessage);
		Assert.False(map.watchAd.gameObject.activeSelf);
		Assert.False(map.watchAd.ReWardPopUp.activeSelf);
		MobileNativePopups.Press("OK");

		EngineHost.Click(map.coinPlus);
		Assert.Equal(NoInternet, MobileNativePopups.OpenMessage);
		Assert.False(map.top.coinPopup.activeSelf);
		MobileNativePopups.Press("OK");
		// The gem shop does not open offline; turning its popup on directly makes it close again
		// and show a different message.
		EngineHost.Click(map.gemPlus);
		Assert.False(map.top.gemPopup.activeSelf);
		map.top.gemPopup.SetActive(true);
		Assert.Equal("You don't have enough gems. You are currently not connected to the internet.", MobileNativePopups.OpenMessage);
		Assert.False(map.top.gemPopup.activeSelf);

		EngineHost.Steps(5, 0.1f);
		Assert.Empty(Advertisement.Shown);
		// Nothing was given: hearts are 3−1 = 2, and coins and gems keep their starting 0 and 3.
		Assert.Equal(2, GameConstan.GetHeart());
		Assert.Equal(0, GameConstan.GetCoin());
		Assert.Equal(3, GameConstan.GetGem());
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void BoostsAreBoughtForGemsAndChosenForTheNextLevel()
	{
		// startBoost and TutorialBoost 1 to 3 are all set to 1 before the map opens.
		for (int i = 1; i <= 3; i++) { PlayerPrefs.SetInt("startBoost" + i, 1); PlayerPrefs.SetInt("TutorialBoost" + i, 1); }
		MapPopups map = OpenMap();
		// 3 + 12 = 15 gems. The two shop buys take 10, leaving 5, and the not-fire buy takes the
		// last 5, leaving 0.
		GameConstan.AddGem(12);
		map.boostShop.SetActive(true);
		EngineHost.Click(MapPopups.Child(map.items[(int)KindBoost.Boost3], "Info"));
		Assert.Equal("Reduce cooking time in half.", map.info.textContent.text);
		EngineHost.Click(MapPopups.Child(map.items[(int)KindBoost.Boost3], "Buy"));
		Assert.Equal("3", map.items[(int)KindBoost.Boost3].numberCurrent.text);
		map.buyBoostShop.gameObject.SetActive(true);
		EngineHost.Click(map.okBoostShop);
		Assert.Equal("3", map.items[(int)KindBoost.Boost2].numberCurrent.text);
		Assert.Equal("5", map.top.txtGems.text);

		EngineHost.Click(LoadData.instance.Drag_Level[0]);
		Assert.Equal("x3", map.doubleCoin.numberText.text);
		Assert.Equal("x3", map.fastCook.numberText.text);
		EngineHost.Click(MapPopups.Child(map.notFire, "Buy"));
		EngineHost.Click(map.okNotFire);
		Assert.Equal("x3", map.notFire.numberText.text);
		Assert.Equal("0", map.top.txtGems.text);
		Assert.Equal(new[] { 3, 3, 3 }, new[] { GameConstan.GetNumberNotFire(), GameConstan.GetNumberDoubleCoin(), GameConstan.GetNumberFastCook() });

		// Use switches each boost on, and a second Use on fast cook switches it off again.
		EngineHost.Click(MapPopups.Child(map.notFire, "Use"));
		EngineHost.Click(MapPopups.Child(map.doubleCoin, "Use"));
		EngineHost.Click(MapPopups.Child(map.fastCook, "Use"));
		Assert.True(GameConstan.notFire && GameConstan.doubleCoin && GameConstan.fastCooking);
		EngineHost.Click(MapPopups.Child(map.fastCook, "Use"));
		Assert.False(GameConstan.fastCooking);

		// With is_buy_life set to 1, the lives panel shows 5 hearts and hides its buy button.
		PlayerPrefs.SetInt("is_buy_life", 1);
		map.lives.gameObject.SetActive(true);
		Assert.Equal("5", map.lives.numberHeart.text);
		Assert.False(map.lives.btnBuy.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void WithoutEnoughGemsTheGemShopOpensAndNothingIsBought()
	{
		// With 3 gems, each of the four purchases opens the gem shop instead; the test closes it
		// before the next one.
		for (int i = 1; i <= 3; i++) { PlayerPrefs.SetInt("startBoost" + i, 1); PlayerPrefs.SetInt("TutorialBoost" + i, 1); }
		MapPopups map = OpenMap();
		GameConstan.AddHeart(-1);
		EngineHost.Click(map.addHeart);
		EngineHost.Click(map.buyHearts);
		Assert.True(map.top.gemPopup.activeSelf);
		map.top.gemPopup.SetActive(false);

		EngineHost.Click(LoadData.instance.Drag_Level[0]);
		EngineHost.Click(MapPopups.Child(map.notFire, "Buy"));
		EngineHost.Click(map.okNotFire);
		Assert.True(map.top.gemPopup.activeSelf);
		map.top.gemPopup.SetActive(false);

		map.buyBoostShop.gameObject.SetActive(true);
		EngineHost.Click(map.okBoostShop);
		Assert.True(map.top.gemPopup.activeSelf);
		map.top.gemPopup.SetActive(false);

		map.boostShop.SetActive(true);
		EngineHost.Click(MapPopups.Child(map.items[(int)KindBoost.Boost3], "Buy"));
		Assert.True(map.top.gemPopup.activeSelf);

		// Nothing changed: 2 hearts, 3 gems and no boosts.
		Assert.Equal(2, GameConstan.GetHeart());
		Assert.Equal(3, GameConstan.GetGem());
		Assert.Equal(new[] { 0, 0, 0 }, new[] { GameConstan.GetNumberNotFire(), GameConstan.GetNumberDoubleCoin(), GameConstan.GetNumberFastCook() });
		Assert.Empty(EngineHost.Errors);
	}
}
