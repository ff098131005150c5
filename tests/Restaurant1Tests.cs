/*
 * Each test starts a level with LevelHost.Play, tutorials skipped, and plays it with the taps,
 * drags, clicks and timed frame steps of EngineHost. It then reads the result from the level's
 * GameManage, the static GameSetting and GameConstan values, and PlayerPrefs. Pan returns the
 * DragButton on a round pan, which carries the cooked and burnt flags.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// A level in restaurant 1, played from the map as a player would.
public class Restaurant1Tests : GameTest
{
	public Restaurant1Tests()
	{
		LevelHost.Register();
		LevelHost.SkipTutorials();
	}

	static GameManage Manage { get { return LevelHost.Manage; } }

	static DragButton Pan(int i) { return Manage.Round_Pan[i].GetComponent<DragButton>(); }

	[Fact]
	public void ALevelShowsItsGoalAndCustomersOrderItsFoods()
	{
		LevelHost.Play(1);
		// The top bar shows the coins earned against the STAR1 target, starting from 0.
		Assert.Equal("0/" + GameSetting.STAR1, TopBar.instance.txtCoins.text);
		for (int i = 0; i < 3; i++)
		{
			PlayerController customer = LevelHost.NextCustomer();
			// Level 1 orders only ids 1 and 8, with 0 marking an empty slot.
			Assert.All(customer.idFood, id => Assert.Contains(id, new[] { 0, 1, 8 }));
			Assert.True(customer._OrderBanner.activeSelf);
			LevelHost.Serve(customer);
		}
		// The customer counter shows how many customers are still to come: CUS_NUM minus CountCus.
		Assert.Equal((GameSetting.CUS_NUM - Manage.CountCus).ToString(), TopBar.instance.txtCUS_NUM.text);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void MeatCooksOnItsClockAndBurnsIfLeft()
	{
		LevelHost.Play(8);
		LevelHost.Tap("btnMeat");
		TimeCooking clock = Manage.Clock_Round[0].GetComponent<TimeCooking>();
		Assert.True(clock.gameObject.activeSelf);
		// After 3 s the clock is between 0.3 and 0.6 full. At 7.5 s the meat is cooked. By 15.5 s
		// it has burnt and the clock is hidden.
		EngineHost.Steps(30, 0.1f);
		Assert.InRange(clock.imgClockFull.fillAmount, 0.3f, 0.6f);
		Assert.False(Pan(0).MeatCompletel);
		EngineHost.Steps(45, 0.1f);
		Assert.True(Pan(0).MeatCompletel);
		EngineHost.Steps(80, 0.1f);
		Assert.True(Pan(0).burn);
		Assert.True(DragButton.isBurnt);
		Assert.False(clock.gameObject.activeSelf);

		LevelHost.Tap("btnPotato");
		Assert.True(EngineHost.StepUntil(() => Manage.Fried[0].activeSelf, 10f, 0.1f));
		// Fried potatoes land in Fried[0] as id 9, and the coke dispenser serves id 8.
		Assert.Equal(9, Manage.Fried[0].GetComponent<DragOderFood>().idFood);
		Assert.Equal(8, Manage.Coke1.GetComponent<DragOderFood>().idFood);
		Assert.Empty(EngineHost.Errors);
	}

	// The three boosts chosen on the level screen are used up as the level starts, and act in it.
	[Fact]
	public void ChosenBoostsAreUsedUpAndCookFastDoubleThePriceAndStopBurning()
	{
		// One of each boost is held and all three are chosen. Play uses them up, so the stock sums
		// to 0.
		GameConstan.AddNumberNotFire(1);
		GameConstan.AddNumberFastCook(1);
		GameConstan.AddNumberDoubleCoin(1);
		GameConstan.notFire = GameConstan.fastCooking = GameConstan.doubleCoin = true;
		LevelHost.Play(1);
		Assert.Equal(0, GameConstan.GetNumberNotFire() + GameConstan.GetNumberFastCook() + GameConstan.GetNumberDoubleCoin());
		// Double coin doubles the meat price to 2 * 3.
		Assert.Equal(2 * 3, GameSetting.PriceMeat);
		LevelHost.Tap("btnMeat");
		// Fast cooking halves TimeMeat, so the meat is done within 4 s. Because of the no-fire
		// boost it is still unburnt 20 s later.
		Assert.Equal(GameSetting.TimeMeat / 2, Manage.Clock_Round[0].GetComponent<TimeCooking>()._timeNum);
		EngineHost.Steps(40, 0.1f);
		Assert.True(Pan(0).MeatCompletel);
		EngineHost.Steps(200, 0.1f);
		Assert.False(Pan(0).burn);
	}

	[Fact]
	public void ToppingsDraggedOntoTheDishBuildTheBurgerAndHotDog()
	{
		LevelHost.Play(13);
		LevelHost.Cook(5);
		LevelHost.Cook(7);
		// Adding toppings 5 and 7 to the first dish leaves its state at 6.
		Assert.Equal(6, Manage.SetState_ListDish_Bugger["Bugger0"]);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ServingADishServesItsCustomerWhoLeavesATip()
	{
		LevelHost.Play(1);
		PlayerController customer = LevelHost.NextCustomer();
		ListOrder counter = customer._target.GetComponent<ListOrder>();
		int price = 0;
		while (Array.Exists(customer.idFood, id => id != 0))
		{
			// Each loop turn serves the first non-empty slot. A burger (id 1) earns PriceMeat plus
			// PriceBurger, and any other id earns PriceSoda. The running total must match
			// Current_Coins after every serve.
			int id = Array.Find(customer.idFood, f => f != 0);
			int slot = Array.IndexOf(customer.idFood, id);
			EngineHost.Click(LevelHost.Cook(id));
			price += id == 1 ? GameSetting.PriceMeat + GameSetting.PriceBurger : GameSetting.PriceSoda;
			Assert.Equal(price, GameSetting.Current_Coins);
			if (slot == 0) Assert.Equal(0, customer.idFood[0]);
			EngineHost.Step(0.6f);
		}
		Assert.Equal("PlayerDone", customer.tag);
		// The tip coin shows at the customer's counter and sets checkCus. Tapping it adds a bonus
		// of 1 to 3 and clears both.
		Assert.True(EngineHost.StepUntil(() => counter.Coins.activeSelf, 5f, 0.1f));
		Assert.True(counter.checkCus);
		int bonus = counter.Coins.GetComponent<CoinsEffect>().bonus;
		Assert.InRange(bonus, 1, 3);
		EngineHost.PointerDown(counter.Coins);
		Assert.Equal(price + bonus, GameSetting.Current_Coins);
		Assert.False(counter.Coins.activeSelf);
		Assert.False(counter.checkCus);
	}

	// A burger with only lettuce is on nobody's menu.
	// Three dishes served within a second of each other make a combo.
	[Fact]
	public void ServesInQuickSuccessionMakeACombo()
	{
		// The fixed seed makes the orders repeatable. Pan1 and Disk1 at 3 provide the three pans
		// and dishes used below.
		UnityEngine.Random.InitState(3);
		PlayerPrefs.SetInt("Pan1", 3);
		PlayerPrefs.SetInt("Disk1", 3);
		LevelHost.Play(1);
		for (int i = 0; i < 3; i++) { LevelHost.Tap("btnBun"); LevelHost.Tap("btnMeat"); }
		Assert.True(EngineHost.StepUntil(() => Pan(2).MeatCompletel, 10f, 0.1f));
		for (int i = 0; i < 3; i++) EngineHost.PointerDown(Manage.Round_Pan[i]);
		// Waits until ordering customers want at least three burgers, so all three clicks serve
		// someone.
		Assert.True(EngineHost.StepUntil(delegate
		{
			int wanted = 0;
			foreach (PlayerController p in UnityEngine.Object.FindObjectsOfType<PlayerController>())
				if (p.isOrder) wanted += Array.FindAll(p.idFood, id => id == 1).Length;
			return wanted >= 3;
		}, 60f, 0.1f));
		foreach (GameObject dish in Manage.ListDish_Bugger) EngineHost.Click(dish);
		ComboController combo = UnityEngine.Object.FindObjectOfType<ComboController>();
		// Three serves in quick succession give a combo of 3. The combo object is gone within 1.5
		// s.
		Assert.Equal(3, combo.numberCombo);
		EngineHost.Steps(15, 0.1f);
		Assert.Null(UnityEngine.Object.FindObjectOfType<ComboController>());
	}

	[Fact]
	public void ADishNobodyOrderedServesNobodyAndTwoTapsBinIt()
	{
		LevelHost.Play(13);
		GameObject dish = LevelHost.Cook(1);
		// Lettuce on a plain burger makes id 23. Nobody orders it, so the first click keeps the
		// dish and earns nothing. A click a frame later bins it, clearing its id, its state and
		// its burger image.
		EngineHost.Drag(LevelHost.Find("btnLectuce"), dish);
		Assert.Equal(23, dish.GetComponent<DragOderFood>().idFood);
		EngineHost.Click(dish);
		Assert.Equal(23, dish.GetComponent<DragOderFood>().idFood);
		Assert.Equal(0, GameSetting.Current_Coins);
		EngineHost.Step(0.1f);
		EngineHost.Click(dish);
		Assert.Equal(0, dish.GetComponent<DragOderFood>().idFood);
		Assert.Equal(0, Manage.SetState_ListDish_Bugger["Bugger0"]);
		Assert.False(Manage.Bugger[0].gameObject.activeSelf);
	}

	// Level 4's goal is gems, one for each dish served; its stars count them. Great leaves for the map.
	[Fact]
	public void ServingEveryoneOnAGemsLevelWinsWithStarsAndKeepsTheCoins()
	{
		LevelHost.Play(4);
		LevelHost.ServeAll();
		Assert.True(Manage._gameWin.activeSelf);
		int earned = GameSetting.Current_Coins, gems = GameSetting.Current_Gems;
		// Winning level 4 saves 5 as the reached level. Stars are 3 at STAR3 gems or more, 2 at
		// STAR2, else 1.
		Assert.Equal(5, PlayerPrefs.GetInt("Levels"));
		Assert.Equal(gems >= GameSetting.STAR3 ? 3 : gems >= GameSetting.STAR2 ? 2 : 1, PlayerPrefs.GetInt("numberStar4"));
		GameObject great = Manage._gameWin.transform.Find("Great").gameObject;
		Assert.True(EngineHost.StepUntil(() => great.activeSelf, 10f, 0.1f));
		EngineHost.Click(great);
		// Great adds the coins earned in the level to the wallet, which started at 0.
		Assert.Equal(earned, GameConstan.GetCoin());
		Assert.True(EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == Scenes.Map, 10f, 0.1f));
		EngineHost.Steps(2, 0.1f);
		Assert.True(LoadData.instance.Drag_Level[4].unlock);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void FallingShortOffersMoreCustomersForTwoGems()
	{
		LevelHost.Play(1);
		// Nobody is served, so the level runs out of customers within 600 s. It then pauses and
		// offers more customers.
		Assert.True(EngineHost.StepUntil(() => LevelHost.Ended, 600f, 0.5f));
		Assert.True(Manage._CusBuy.activeSelf);
		Assert.Equal(GameSetting.GameState.isPause, GameSetting._gameState);
		// Buying them costs 2 of the starting 3 gems, sets CUS_NUM to 3 and brings another
		// customer.
		Manage.NeedCusbuy();
		Assert.Equal(1, GameConstan.GetGem());
		Assert.Equal(3, GameSetting.CUS_NUM);
		Assert.NotNull(LevelHost.NextCustomer());
	}

	// Giving up costs a heart; with none left, Replay offers a refill to the maximum (3 without the lives purchase) for 5 gems.
	[Fact]
	public void GivingUpLosesAHeartAndTheLastIsBoughtBackForGems()
	{
		// Starts with one heart and 5 gems, the starting 3 plus 2.
		PlayerPrefs.SetInt("PlayerHeart", 1);
		GameConstan.AddGem(2);
		LevelHost.Play(1);
		Assert.True(EngineHost.StepUntil(() => LevelHost.Ended, 600f, 0.5f));
		Manage._CusBuy.GetComponent<NeedBuyCus>().Quit();
		Assert.True(Manage._gameLose.activeSelf);
		Assert.Equal(0, GameConstan.GetHeart());
		GameLost lost = Manage._gameLose.GetComponent<GameLost>();
		// With no hearts, Replay shows the heart offer. Buying fills hearts to 3 for all 5 gems
		// and reloads build index 3, the index a level runs in.
		lost.Replay();
		Assert.True(lost.buyHeart.activeSelf);
		EngineHost.Click(lost.buyHeart.transform.Find("Buy"));
		Assert.Equal(3, GameConstan.GetHeart());
		Assert.Equal(0, GameConstan.GetGem());
		EngineHost.Step(0.1f);
		Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void PauseStopsTheLevelAndQuittingCostsAHeart()
	{
		LevelHost.Play(1);
		Manage.PauseGame();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Manage.popupPause.activeSelf);
		// With timeScale at 0, a second of frame steps leaves Time.time unchanged.
		float clock = Time.time;
		EngineHost.Steps(10, 0.1f);
		Assert.Equal(clock, Time.time);
		PauseGameControll pause = Manage.popupPause.GetComponent<PauseGameControll>();
		pause.ContinusGame();
		Assert.Equal(1f, Time.timeScale);
		Manage.PauseGame();
		// Going back to the map asks first. Confirming in LostHeart costs one heart from the
		// maximum.
		pause.ClickBackMap();
		pause.lostHeart.GetComponent<LostHeart>().BackMap();
		Assert.Equal(GameConstan.maxHeart - 1, GameConstan.GetHeart());
		Assert.True(EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == Scenes.Map, 10f, 0.1f));
	}

	// Level 17 is timed: it ends when its time runs out, not by customers.
	[Fact]
	public void ATimedLevelEndsWhenItsTimeRunsOut()
	{
		LevelHost.Play(17);
		// isFinish 2 marks a timed level. Stepping (time - 5) * 10 frames of 0.1 s stops 5 s short
		// of the end; for example, 90 s gives 850 frames. The level must end within 20 s more,
		// with TIME_LEVEL at 0.
		Assert.Equal(2, GameSetting.isFinish);
		int time = GameSetting.TIME_LEVEL;
		EngineHost.Steps((time - 5) * 10, 0.1f);
		Assert.False(LevelHost.Ended);
		Assert.True(EngineHost.StepUntil(() => LevelHost.Ended, 20f, 0.1f));
		Assert.Equal(0, GameSetting.TIME_LEVEL);
		Assert.True(Manage._CusBuyTime.activeSelf);
	}

	[Fact]
	public void StarsFollowTheThresholds()
	{
		LevelHost.Play(1);
		int[] stars = new int[3];
		// Coins one below STAR2 give 1 star, STAR2 gives 2 and STAR3 gives 3. The keys are deleted
		// before each pass so every activation of the win panel writes its own count.
		int[] coins = { GameSetting.STAR2 - 1, GameSetting.STAR2, GameSetting.STAR3 };
		for (int i = 0; i < 3; i++)
		{
			PlayerPrefs.DeleteKey("numberStar1");
			PlayerPrefs.DeleteKey("Levels");
			GameSetting.Current_Coins = coins[i];
			Manage._gameWin.SetActive(true);
			stars[i] = PlayerPrefs.GetInt("numberStar1");
			Manage._gameWin.SetActive(false);
		}
		Assert.Equal(new[] { 1, 2, 3 }, stars);
	}

	// Levels 5, 6 and 7 forbid an angry customer, burnt food and the bin.
	[Theory]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	public void BreakingTheLevelsRuleLoses(int level)
	{
		// Level 5 waits out a customer's patience, TIME_CUS plus 30 s, so the customer leaves
		// angry. Levels 6 and 7 leave meat to burn for 16 s, and level 7 then bins it. Each case
		// ends in a loss with errorPlay set.
		LevelHost.Play(level);
		if (level == 5)
			Assert.True(EngineHost.StepUntil(() => LevelHost.Ended, GameSetting.TIME_CUS + 30, 0.5f));
		else
		{
			LevelHost.Tap("btnMeat");
			EngineHost.Steps(160, 0.1f);
			if (level == 7) EngineHost.PointerDown(Manage.Round_Pan[0]);
		}
		Assert.True(Manage._gameLose.activeSelf);
		Assert.True(GameLost.errorPlay);
	}

	[Fact]
	public void TheMapTutorialLeadsToTheFirstLevelOnce()
	{
		EngineHost.LoadScene(Scenes.Menu);
		EngineHost.Steps(2, 0.1f);
		EngineHost.Click(GameObject.Find("Canvas/Play"));
		Assert.True(EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == Scenes.Map, 10f, 0.1f));
		EngineHost.Steps(2, 0.1f);
		// A save that has not seen the map tutorial starts it on the map.
		Assert.True(TutorialMap.isTutorialMap);
		TutorialMap.instance.SetStep(1);
		EngineHost.Click(TutorialMap.instance.Tutorial[1].transform.Find("Level1").gameObject);
		Assert.True(LevelScreen.instance.gameObject.activeSelf);
		EngineHost.Steps(10, 0.1f);
		// After Level1 opens the level screen, one second takes the map tutorial to step 3.
		// ClickPlay then saves TutorialMap1 and loads build index 3.
		Assert.Equal(3, TutorialMap.currentStep);
		TutorialMap.instance.ClickPlay();
		Assert.True(PlayerPrefs.HasKey("TutorialMap1"));
		Assert.True(EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == 3, 10f, 0.1f));
		Assert.Empty(EngineHost.Errors);
	}
}
