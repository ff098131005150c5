/*
 * Plays the kitchen-upgrade screens through the map. Map seeds PlayerPrefs and opens the map;
 * Upgrades picks a level and opens its restaurant's screen; Buy presses an item and then the
 * popup's upgrade button; Back returns to the map. Tests chain these calls, so each call after Map
 * starts on a map or on an upgrade screen. They check the shown ranks and prices, the coins and
 * gems taken, the ranks saved to PlayerPrefs, what a level reads afterwards, the tutorial, the
 * shops and the locks.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The kitchen-upgrade screens of restaurants 1 (levels 1-30, table Upgrade) and 3 (levels 71-120, UpgradeRestaurant3), and
// the empty ones of restaurants 4 and 5.
public class UpgradeTests : GameTest, IDisposable
{
	/// <summary>
	/// xUnit makes a new instance for each test, so the upgrade scenes are registered before every
	/// test.
	/// </summary>
	public UpgradeTests() { UpgradeScreens.Register(); }

	/// <summary>
	/// Clears the static flags that the upgrade screens set, so they do not carry into the next
	/// test.
	/// </summary>
	void IDisposable.Dispose()
	{
		LoadData.fromUgrade = false;
		TutorialUpgrade.isTutorial = false;
		Dispose();
	}

	// A player who has reached the level (past level 5, through its upgrade tutorial), with these coins and gems and what
	// earlier runs kept, opens the map.
	static void Map(int reached, int coins, int gems, params string[] kept)
	{
		PlayerPrefs.SetInt("Levels", reached);
		// At level 5 or below the upgrade tutorial is left to run, as
		// TheFirstUpgradeTutorialRunsOnce needs.
		if (reached > 5) PlayerPrefs.SetInt("TutorialUpgrade", 1);
		PlayerPrefs.SetInt("PlayerCoins", coins);
		PlayerPrefs.SetInt("PlayerGems1", gems);
		PlayerPrefs.SetInt("TutorialMap1", 1);
		// Each extra argument is key=value; for example "Pan1=2" stores 2 under Pan1.
		foreach (string key in kept) PlayerPrefs.SetInt(key.Split('=')[0], int.Parse(key.Split('=')[1]));
		EngineHost.LoadScene(Scenes.Menu);
		EngineHost.Steps(2, 0.1f);
		EngineHost.Click(GameObject.Find("Canvas/Play"));
		To(MapOf(reached));
	}

	/// <summary>
	/// Levels above 160 are on the second map: 170 opens Scenes.Map2, while 130 opens Scenes.Map.
	/// </summary>
	static int MapOf(int level) { return level > 160 ? Scenes.Map2 : Scenes.Map; }

	static void To(int scene)
	{
		Assert.True(EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == scene, 10f, 0.1f));
		// The five steps let the new scene start before it is used.
		EngineHost.Steps(5, 0.1f);
	}

	// Picks the level on the map (closing the level popup left open), then presses the popup's upgrade button, which opens the screen of that level's restaurant.
	static void Upgrades(int level)
	{
		GameObject popup = MapController.instance.levelScreen;
		// The level popup is still open after Back and must be closed before another level is
		// picked.
		if (popup.activeSelf) EngineHost.Click(popup.transform.Find("Close"));
		EngineHost.Steps(5, 0.1f);
		EngineHost.Click(LoadData.instance.Drag_Level[level - 1]);
		EngineHost.Click(popup.transform.Find("Upgrade"));
		int r = 1;
		while (r < 7 && LevelHost.FirstLevel(r + 1) <= level) r++;
		To(UpgradeScreens.Scene[r]);
	}

	static void Back()
	{
		EngineHost.Click(UpgradeScreens.Find("Back"));
		// The screen's back button goes to the map of GameSetting.Num_Levels, the level picked
		// last.
		To(MapOf(GameSetting.Num_Levels));
	}

	static GameObject Item(string kind) { return UpgradeScreens.Find("Items/" + kind); }

	static string Text(string path) { return UpgradeScreens.Find(path).GetComponent<Text>().text; }

	static bool Active(string path) { return UpgradeScreens.Find(path).activeSelf; }

	static void Buy(string kind)
	{
		EngineHost.PointerDown(Item(kind));
		EngineHost.Click(UpgradeScreens.Find("Popup/Upgrade"));
		EngineHost.Steps(10, 0.1f);
	}

	[Fact]
	public void EachItemShowsItsLevelsValuesAndPriceFromItsRow()
	{
		// R3_BurritoUp=2 starts restaurant 3's burrito at rank 2, which the Level2 and
		// coin-and-gem price checks below expect.
		Map(80, 0, 3, "R3_BurritoUp=2");
		Upgrades(10);
		Assert.True(Active("Items/Round_Pan/Level1"));
		Assert.False(Active("Items/Round_Pan/Level2"));
		Assert.Equal("50", Text("Items/Round_Pan/txtPrice0"));
		Assert.True(Active("Items/Round_Pan/objPrice0"));
		Assert.False(Active("Items/Round_Pan/Lock"));
		EngineHost.PointerDown(Item("Round_Pan"));
		Assert.True(Active("Popup"));
		Assert.Equal(new[] { "Burger pan", "1", "2", "7", "6" }, new[] { Text("Popup/nameItem0"), Text("Popup/txt1"), Text("Popup/txt2"), Text("Popup/txt3"), Text("Popup/txt4") });

		Back();
		Assert.True(MapController.instance.levelScreen.activeSelf);
		Assert.Equal(10, GameSetting.Num_Levels);

		Upgrades(80);
		Assert.True(Active("Items/Burrito/Level2"));
		Assert.True(Active("Items/Burrito/objPriceAll0"));
		Assert.Equal("300", Text("Items/Burrito/txtPriceCoin0"));
		Assert.Equal("1", Text("Items/Burrito/txtPriceGem0"));
		EngineHost.PointerDown(Item("Burrito"));
		Assert.Equal(new[] { "Burrito", "4", "5" }, new[] { Text("Popup/nameItem0"), Text("Popup/txt1"), Text("Popup/txt2") });
		Assert.Empty(EngineHost.Errors);
	}

	// The price a level's food button reads for its current upgrade rank.
	static int LevelPrice<T>(Func<T, int> price, Action<T> food) where T : Component
	{
		// The button is inactive while its component is added, so the food is set before the
		// component starts; activating it then lets it read the price for the current rank.
		GameObject button = new GameObject("Food");
		button.SetActive(false);
		T drag = button.AddComponent<T>();
		food(drag);
		button.SetActive(true);
		return price(drag);
	}

	[Fact]
	public void BuyingTakesThePriceAndTheLevelThenUsesTheNewRank()
	{
		// The burger pan and burger take 100 of the 1000 coins, leaving 900; the two restaurant-3
		// buys then take 300 more.
		Map(80, 1000, 3);
		Upgrades(10);
		Buy("Round_Pan");
		Buy("Burger");
		Assert.Equal(900, GameConstan.GetCoin());
		Assert.Equal("900", TopBarMap.instance.txtCoins.text);
		Assert.Equal(new[] { 2, 2, 6 }, new[] { PlayerPrefs.GetInt("Pan1"), PlayerPrefs.GetInt("BurgerUp"), PlayerPrefs.GetInt("TimeMeat") });
		Assert.Equal(6f, GameSetting.TimeMeat);
		Assert.True(Active("Items/Round_Pan/Level2"));
		Assert.Equal("100", Text("Items/Round_Pan/txtPriceCoin0"));
		Assert.False(Active("Popup"));
		Assert.NotNull(Item("Burger").transform.Find("starUpgrade(Clone)"));
		Assert.Null(Item("Round_Pan").transform.Find("starUpgrade(Clone)"));

		Back();
		Assert.Equal(2, GameSetting.Round_Pan_Num);
		Assert.Equal(3, LevelPrice<DragButton>(d => GameSetting.PriceBurger, d => d.FoodID = DragButton.Function.Bun1));

		Upgrades(80);
		// Round_Pan_Num follows the screen last opened: restaurant 3's own pan rank is 1 until its
		// pan is bought.
		Assert.Equal(1, GameSetting.Round_Pan_Num);
		Buy("Pan_Burrito");
		Buy("Burrito");
		Assert.Equal(600, GameConstan.GetCoin());
		Assert.Equal(new[] { 2, 2, 6 }, new[] { PlayerPrefs.GetInt("R3_Pan1Up"), PlayerPrefs.GetInt("R3_BurritoUp"), PlayerPrefs.GetInt("R3_TimeBurrito") });
		Back();
		Assert.Equal(2, GameSetting.Round_Pan_Num);
		Assert.Equal(4, LevelPrice<DragButton3>(d => GameSetting.R3_PriceBurrito, d => d.FoodID = DragButton3.Function.Burrito));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheFirstUpgradeTutorialRunsOnce()
	{
		Map(5, 30, 3);
		Upgrades(5);
		Assert.True(Active("TutorialUpgrade/Tutorial0"));
		// During the tutorial the pan is bought without the coin shop opening; on the second
		// visit, with the tutorial done, the same buy opens it.
		Buy("Round_Pan");
		Assert.False(Active("Popup"));
		Assert.False(Active("Popup/buyCoin0"));
		EngineHost.Click(UpgradeScreens.Find("TutorialUpgrade/Finish"));
		Assert.False(Active("TutorialUpgrade"));

		Back();
		Upgrades(5);
		Assert.False(Active("TutorialUpgrade/Tutorial0"));
		Buy("Round_Pan");
		Assert.True(Active("Popup/buyCoin0"));
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialUpgrade"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void WithoutEnoughGemsOrCoinsTheShopOpensAndNothingIsBought()
	{
		// With 120 coins, no gems and Pan1 at 2, the first pan asks for gems and the restaurant-3
		// pan for more coins; both open a shop and no count changes.
		Map(80, 120, 0, "Pan1=2");
		Upgrades(10);
		Buy("Round_Pan");
		Assert.True(Active("Popup/buyGem0"));
		Assert.False(Active("Popup/buyCoin0"));
		Back();
		Upgrades(80);
		Buy("Pan_Burrito");
		Assert.True(Active("Popup/buyCoin0"));
		Assert.True(Active("Popup"));
		Assert.Equal(new[] { 120, 0, 2, 1, 1 }, new[] { GameConstan.GetCoin(), GameConstan.GetGem(), PlayerPrefs.GetInt("Pan1"), PlayerPrefs.GetInt("R3_Pan1Up"), GameSetting.Round_Pan_Num });
		Assert.False(PlayerPrefs.HasKey("TimeMeat") || PlayerPrefs.HasKey("R3_TimeBurrito"));
	}

	[Fact]
	public void PansAndDishesStopAtTheirMaximum()
	{
		Map(80, 1000, 3, "R3_Pan1Up=2", "R3_Disk1Up=2");
		Upgrades(80);
		EngineHost.PointerDown(Item("Pan_Burrito"));
		// Both restaurant-3 items start at rank 2; the two presses on one open popup raise the pan
		// only once, to rank 3, and with the dish this costs 600 coins and 2 gems.
		EngineHost.Click(UpgradeScreens.Find("Popup/Upgrade"));
		EngineHost.Click(UpgradeScreens.Find("Popup/Upgrade"));
		EngineHost.Steps(10, 0.1f);
		Buy("Dish_Burrito");
		Assert.Equal(new[] { 400, 1, 3, 3, 5 }, new[] { GameConstan.GetCoin(), GameConstan.GetGem(), PlayerPrefs.GetInt("R3_Pan1Up"), PlayerPrefs.GetInt("R3_Disk1Up"), PlayerPrefs.GetInt("R3_TimeBurrito") });
		Assert.True(Active("Items/Pan_Burrito/Level3") && Active("Items/Pan_Burrito/Max") && Active("Items/Dish_Burrito/Max"));
		Assert.False(Active("Items/Dish_Burrito/objPrice0") || Active("Items/Dish_Burrito/objPriceAll0"));
		// A maxed dish opens no popup and takes nothing.
		Buy("Dish_Burrito");
		Assert.False(Active("Popup"));
		Assert.Equal(400, GameConstan.GetCoin());
	}

	[Fact]
	public void AnItemIsLockedBeforeTheLevelThatUnlocksItsNextRank()
	{
		// With level 9 reached but level 6 picked, the pan's next rank stays locked after one buy
		// (1000 to 950), and a second press buys nothing; from level 9 it costs 100 more.
		Map(9, 1000, 3);
		Upgrades(6);
		Buy("Round_Pan");
		Assert.True(Active("Items/Round_Pan/Lock"));
		Assert.Equal("disable", Item("Round_Pan").GetComponent<Image>().sprite.name);
		Buy("Round_Pan");
		Assert.False(Active("Popup"));
		Assert.Equal(new[] { 950, 2 }, new[] { GameConstan.GetCoin(), PlayerPrefs.GetInt("Pan1") });

		Back();
		Upgrades(9);
		Assert.False(Active("Items/Round_Pan/Lock"));
		Buy("Round_Pan");
		Assert.Equal(new[] { 850, 3 }, new[] { GameConstan.GetCoin(), PlayerPrefs.GetInt("Pan1") });
	}

	// Restaurants 4 and 5 have upgrade screens with nothing to buy (the game has no item scripts for them): each opens from
	// the level popup and goes back to its level's map.
	[Fact]
	public void TheUpgradeScreensOfRestaurants4And5OpenAndGoBack()
	{
		// Level 130 opens from the first map and 170 from the second, so the loop goes back to
		// both maps.
		foreach (int level in new[] { 130, 170 })
		{
			Map(level, 40, 3);
			Upgrades(level);
			Assert.Equal("40", TopBarMap.instance.txtCoins.text);
			Back();
			Assert.Equal(level, GameSetting.Num_Levels);
		}
		Assert.Empty(EngineHost.Errors);
	}
}
