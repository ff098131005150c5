using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Levels in restaurants 2-7, played from the map as a player would; each restaurant with its own classes.
public class Restaurants2To7Tests : GameTest
{
	public Restaurants2To7Tests()
	{
		LevelHost.Register();
		PlayerPrefs.SetInt("TutorialDay1", 1);
		for (int r = 2; r <= 7; r++)
		{
			PlayerPrefs.SetInt("TutorialRes" + r + "Day1", 1);
			PlayerPrefs.SetInt("TutorialRes" + r + "Day2", 1);
		}
	}

	public static IEnumerable<object[]> Restaurants()
	{
		for (int r = 2; r <= 7; r++) yield return new object[] { r };
	}

	public static IEnumerable<object[]> RestaurantsAndBoost()
	{
		for (int r = 2; r <= 7; r++)
			foreach (bool doubled in new[] { false, true }) yield return new object[] { r, doubled };
	}

	static GameManage Manage { get { return LevelHost.Manage; } }

	// A script of restaurant r's (DragButton1 in restaurant 2, DragButton3 in 3, ...) on the object.
	static dynamic Part(GameObject go, string part, int r) { return go.GetComponent(LevelHost.Script(part, r)); }

	// A static flag of restaurant r's DragButton class.
	static bool Flag(string name, int r) { return (bool)LevelHost.Script("DragButton", r).GetField(name).GetValue(null); }

	// A product's sale price at rank 1 in restaurant r's own upgrade table.
	static int Price(int r, int product)
	{
		return Convert.ToInt32(Sql("select VALUE from UpgradeRestaurant" + r + " where IdProduct=" + product + " and Rank=1"));
	}

	// Customers order the restaurant's own foods, priced from its own table (its burrito made dearer here) and doubled
	// by the double-coin boost; each served item goes to the one who waited longest for it
	// (customers are patient here; their tips free the counters). A served glass is empty until its clock fills it again.
	[Theory]
	[MemberData(nameof(RestaurantsAndBoost))]
	public void ServingOrdersAddsThatRestaurantsPrices(int r, bool doubled)
	{
		Sql("update UpgradeRestaurant" + r + " set VALUE=" + (10 + r) + " where IdProduct=5 and Rank=1");
		Sql("update GamePlay set TIME_CUS=600 where LEVELS=" + LevelHost.FirstLevel(r));
		if (doubled)
		{
			GameConstan.AddNumberDoubleCoin(1);
			GameConstan.doubleCoin = true;
		}
		LevelHost.Play(LevelHost.FirstLevel(r));
		int off = LevelHost.Offset(r), x = doubled ? 2 : 1, price = 0;
		int[] order;
		do
		{
			PlayerController customer = LevelHost.NextCustomer();
			order = (int[])customer.idFood.Clone();
			Assert.All(order, id => Assert.Contains(id, new[] { 0, off + 1, off + 2, off + 12 }));
			foreach (int id in order)
				if (id != 0) price += id == off + 12 ? x * Price(r, 13) : x * (10 + r + Price(r, 7) + (id == off + 2 ? Price(r, 9) : 0));
			LevelHost.Serve(customer);
			Assert.Equal(price, GameSetting.Current_Coins);
			EngineHost.Steps(10, 0.1f);
			foreach (GameObject coin in Manage.coins)
				if (coin.activeSelf)
				{
					price += coin.GetComponent<CoinsEffect>().bonus;
					EngineHost.PointerDown(coin);
				}
		} while (Array.IndexOf(order, off + 12) < 0);
		Assert.Equal(0, Part(Manage.Coke1, "DragOderFood", r).idFood);
		Assert.Empty(EngineHost.Errors);
	}

	// The pans cook on their clocks and burn if left; a burnt burrito goes to the bin, never onto the dish waiting for it,
	// and the pan cooks the next one afresh. The machine makes nachos and the freezer fills the glass, with the
	// restaurant's ids.
	[Theory]
	[MemberData(nameof(Restaurants))]
	public void PansMachineAndDrinksCookOnTheirClocksAndBurnIfLeft(int r)
	{
		LevelHost.Play(LevelHost.FirstLevel(r) + 2);
		int off = LevelHost.Offset(r);
		dynamic burrito = Part(Manage.Round_Pan[0], "DragButton", r), meat = Part(Manage.Square_Pan[0], "DragButton", r);
		foreach (string button in new[] { "btnPlateBurrito", "btnCheese", "btnBurrito", "btnMeat", "MachineNacho" }) LevelHost.Tap(button);
		Assert.True(Manage.Clock_Round[0].activeSelf);
		EngineHost.Steps(60, 0.1f);
		Assert.False(burrito.BurritoComplete);
		EngineHost.Steps(20, 0.1f);
		Assert.True(burrito.BurritoComplete);
		Assert.True(meat.MeatCompletel);
		Assert.Equal(off + 13, Part(Manage.Fried[0], "DragOderFood", r).idFood);
		Assert.Equal(off + 12, Part(Manage.Coke1, "DragOderFood", r).idFood);
		EngineHost.Steps(80, 0.1f);
		Assert.True(burrito.burn);
		Assert.True(meat.burn);
		Assert.True(Flag("isBurnt", r));
		Assert.False(Manage.Clock_Round[0].activeSelf);

		EngineHost.PointerDown(Manage.Round_Pan[0]);
		Assert.Equal(0, Part(Manage.ListDish_Bugger[0], "DragOderFood", r).idFood);
		Assert.Equal(0, Manage.SetState_Round_Pan["Meat0"]);
		Assert.False(Manage.Meat[0].gameObject.activeSelf);
		Assert.True(Flag("ItemsRecycleBin", r));
		LevelHost.Tap("btnBurrito");
		EngineHost.Steps(80, 0.1f);
		Assert.True(burrito.BurritoComplete);
		Assert.False(burrito.burn);
		Assert.Empty(EngineHost.Errors);
	}

	// With every topping shown, dragging them onto the dishes builds each burrito and taco (LevelHost.Cook checks the id),
	// in any order: guacamole, yogurt and salad, then chilli, make the burrito with all four. Chilli is priced at its upgrade level.
	[Theory]
	[MemberData(nameof(Restaurants))]
	public void ToppingsDraggedOntoTheDishesBuildTheBurritosAndTacos(int r)
	{
		string prefix = r == 2 ? "" : "R" + r + "_";
		PlayerPrefs.SetInt(prefix + "Disk1Up", 3);
		PlayerPrefs.SetInt(prefix + "ChilliUp", 2);
		LevelHost.Play(LevelHost.FirstLevel(r) + 5);
		Assert.Equal(Convert.ToInt32(Sql("select VALUE from UpgradeRestaurant" + r + " where IdProduct=11 and Rank=2")), typeof(GameSetting).GetField(prefix + "PriceChilli").GetValue(null));
		int off = LevelHost.Offset(r);
		foreach (int k in new[] { 5, 6, 11 }) LevelHost.Cook(off + k);
		GameObject plate = LevelHost.Cook(off + 1);
		foreach (string topping in new[] { "btnGuacaole", "btnYogurt", "btnSalad" }) EngineHost.Drag(LevelHost.Find(topping), plate);
		Assert.Equal(off + 17, Part(plate, "DragOderFood", r).idFood);
		EngineHost.Drag(LevelHost.Find("btnChilli"), plate);
		Assert.Equal(off + 5, Part(plate, "DragOderFood", r).idFood);
		Assert.Empty(EngineHost.Errors);
	}

	// Restarting from the pause panel loads the level's restaurant again.
	[Theory]
	[MemberData(nameof(Restaurants))]
	public void RestartingFromThePausePanelLoadsTheLevelAgain(int r)
	{
		LevelHost.Play(LevelHost.FirstLevel(r) + 2);
		GameManage before = Manage;
		Manage.PauseGame();
		Manage.popupPause.GetComponent<PauseGameControll>().ResetGame();
		EngineHost.Step(0.1f);
		Assert.NotSame(before, Manage);
		Assert.False(Manage.popupPause.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}

	// The first level of a restaurant runs its tutorial, which forces the first order (a burrito with salad) and ends for
	// good once it is served; the second level's tutorial forces a taco.
	[Theory]
	[MemberData(nameof(Restaurants))]
	public void TheFirstTwoLevelsRunTheTutorialOnce(int r)
	{
		Type tutorial = typeof(GameManage).Assembly.GetType("TutorialRes" + r);
		PlayerPrefs.DeleteKey(tutorial.Name + "Day1");
		PlayerPrefs.DeleteKey(tutorial.Name + "Day2");
		for (int day = 1; day <= 2; day++)
		{
			LevelHost.Play(LevelHost.FirstLevel(r) + day - 1);
			Assert.True((bool)tutorial.GetField("isTutorial").GetValue(null));
			Assert.Equal(day == 1 ? 0 : 8, tutorial.GetField("CurrentStep").GetValue(null));
			PlayerController customer = LevelHost.NextCustomer();
			Assert.Equal(new[] { LevelHost.Offset(r) + (day == 1 ? 2 : 7), 0, 0 }, customer.idFood);
			LevelHost.Serve(customer);
			Assert.True(PlayerPrefs.HasKey(tutorial.Name + "Day" + day));
			Assert.False((bool)tutorial.GetField("isTutorial").GetValue(null));
		}
		Assert.Empty(EngineHost.Errors);
	}

	// Restaurants 4-7 share GlassControl4, which shows the empty glass of the restaurant that the level is in.
	[Theory]
	[InlineData(160, 4)]
	[InlineData(161, 5)]
	[InlineData(240, 6)]
	[InlineData(241, 7)]
	public void EachLevelShowsItsRestaurantsGlass(int level, int r)
	{
		LevelHost.Play(level);
		Image glass = Manage.Coke1.transform.Find("Glass").GetComponent<Image>();
		Assert.Same(Resources.Load<Sprite>((r < 5 ? "" : "Downloaded Map2/") + "Restaurant" + r + "/Up1/tea0"), glass.sprite);
		Assert.Empty(EngineHost.Errors);
	}

	// Restaurant 2's first day step by step: plate, tortilla, cheese melting on it, onto the plate, salad; the first
	// customer waits without losing patience, and the tutorial's own highlighted dish serves them and ends it.
	[Fact]
	public void Restaurant2sTutorialWalksThroughTheFirstBurrito()
	{
		PlayerPrefs.DeleteKey("TutorialRes2Day1");
		PlayerPrefs.DeleteKey("TutorialRes2Day2");
		LevelHost.Play(31);
		Assert.True(TutorialRes2.isTutorial);
		Assert.True(TutorialRes2.instance.Tutorial[0].activeSelf);
		PlayerController first = LevelHost.NextCustomer();
		LevelHost.Tap("btnPlateBurrito");
		Assert.Equal(1, TutorialRes2.CurrentStep);
		LevelHost.Tap("btnBurrito");
		Assert.Equal(2, TutorialRes2.CurrentStep);
		Assert.True(EngineHost.StepUntil(() => TutorialRes2.CurrentStep == 3, 10f, 0.1f));
		LevelHost.Tap("btnCheese");
		Assert.Equal(4, TutorialRes2.CurrentStep);
		Assert.True(EngineHost.StepUntil(() => TutorialRes2.CurrentStep == 5, 5f, 0.1f));
		Assert.True(TutorialRes2.instance.Tutorial[4].transform.Find("hand/Image").gameObject.activeSelf);
		EngineHost.PointerDown(Manage.Round_Pan[0]);
		Assert.Equal(6, TutorialRes2.CurrentStep);
		EngineHost.Drag(LevelHost.Find("btnSalad"), Manage.ListDish_Bugger[0]);
		Assert.Equal(7, TutorialRes2.CurrentStep);
		EngineHost.Steps(100, 0.1f);
		Assert.Equal(0f, first._timeLeft);
		Assert.Equal(1, Manage.CountCus);
		EngineHost.Click(TutorialRes2.instance.Tutorial[7].transform.Find("btnDish1").gameObject);
		Assert.Equal("PlayerDone", first.tag);
		Assert.Equal(GameSetting.PriceBurrito + GameSetting.PriceCheese + GameSetting.PriceSalad, GameSetting.Current_Coins);
		Assert.False(TutorialRes2.isTutorial);
		Assert.True(PlayerPrefs.HasKey("TutorialRes2Day1"));
		Assert.False(Manage.Bugger[0].gameObject.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}
}
