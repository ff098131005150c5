using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Missions: the popup on the map and in a level, claiming, and the counts that playing advances.
public class MissionTests : GameTest
{
	public MissionTests()
	{
		LevelHost.Register();
		LevelHost.SkipTutorials();
	}

	static long Count(string name) { return (long)Sql("SELECT CUR_RESULT FROM MISSION WHERE NAME = '" + name + "'"); }

	static void SetCount(string name, int count, int finished = 0)
	{
		Sql("UPDATE MISSION SET CUR_RESULT = " + count + ", IS_FINISH = " + finished + " WHERE NAME = '" + name + "'");
	}

	// Opens the popup with the button that opens it; returns its rows by mission name.
	static Dictionary<string, MissionInfo> Open(string button)
	{
		EngineHost.Click(GameObject.Find(button));
		EngineHost.Step(0.1f);
		Dictionary<string, MissionInfo> rows = new Dictionary<string, MissionInfo>();
		foreach (Transform row in UnityEngine.Object.FindObjectOfType<MisionManage>()._Grid)
			rows.Add(row.GetComponent<MissionInfo>().txtMissionName.text, row.GetComponent<MissionInfo>());
		return rows;
	}

	// Order items still wanted by the customers at the counters.
	static int Wanted(int id)
	{
		int n = 0;
		foreach (PlayerController p in UnityEngine.Object.FindObjectsOfType<PlayerController>()) n += Array.FindAll(p.idFood, f => f == id).Length;
		return n;
	}

	static bool Claimable(MissionInfo row) { return row.btnClaim_On.gameObject.activeSelf && !row.btnClaim_Off.gameObject.activeSelf; }

	[Fact]
	public void ThePopupListsTheMissionsAndOffersClaimForOneThatReachedItsTarget()
	{
		SetCount("Loser", 3);
		StartTests.OpenMap();
		Dictionary<string, MissionInfo> rows = Open("Canvas/MissionButton");
		Assert.Equal(new[] { "Waiter", "Barman", "Cook", "Banker", "Charmer", "Loser", "Cleaner" }, rows.Keys);
		Assert.Equal("SERVE 50 CUSTOMERS", rows["Waiter"].txtMissionContent.text);
		Assert.Equal("500", rows["Waiter"].txtCoins.text);
		Assert.Equal("2", rows["Waiter"].txtXP.text);
		Assert.True(Claimable(rows["Loser"]));
		Assert.False(Claimable(rows["Waiter"]));
		Assert.Equal(1, GameConstan.getNumberMission());

		EngineHost.Click(GameObject.Find("Canvas/MissionPopup/Close"));
		EngineHost.Steps(5, 0.1f);
		Assert.Equal(7, Open("Canvas/MissionButton").Count);
		Assert.Equal(1, GameConstan.getNumberMission());
		StartTests.OpenMap();
		Assert.Equal("1", MapController.instance.textMission.text);
		LevelHost.Play(1);
		Assert.Equal("1", LevelHost.Manage._textMissionDone.text);
		Assert.True(Claimable(Open("Canvas/GameManage/TopBar/MissionButton")["Loser"]));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ClaimingAddsTheRewardAndFinishesTheMission()
	{
		SetCount("Waiter", 50);
		StartTests.OpenMap();
		MissionInfo waiter = Open("Canvas/MissionButton")["Waiter"];
		EngineHost.Click(waiter.btnClaim_On);
		Assert.Equal(500, GameConstan.GetCoin());
		Assert.Equal(3 + 2, GameConstan.GetGem());
		Assert.Equal(1L, Sql("SELECT IS_FINISH FROM MISSION WHERE NAME = 'Waiter'"));
		Assert.Equal(0, GameConstan.getNumberMission());
		Assert.True(waiter.imgComplete.gameObject.activeSelf);
		EngineHost.Click(waiter.btnClaim_On);
		Assert.Equal(500, GameConstan.GetCoin());
		EngineHost.Step(0.1f);
		Assert.Equal("500", TopBarMap.instance.txtCoins.text);
		Assert.Empty(EngineHost.Errors);
	}

	// Level 1 served and won, then, in a later run, level 7 lost by binning burnt meat.
	[Fact]
	public void PlayingAdvancesTheCountsAcrossLevelsAndRuns()
	{
		SetCount("Waiter", 49);
		LevelHost.Play(1);
		int drinks = 0, burgers = 0, tips = 0;
		for (PlayerController c = LevelHost.NextCustomer(); c != null; c = LevelHost.NextCustomer())
		{
			foreach (int id in (int[])c.idFood.Clone())
			{
				if (id == 0) continue;
				GameObject dish = LevelHost.Cook(id);
				int wanted = Wanted(id);
				EngineHost.Click(dish);
				if (Wanted(id) < wanted) { if (id == 8) drinks++; else burgers++; }
			}
			EngineHost.Steps(10, 0.1f);
			foreach (GameObject coin in LevelHost.Manage.coins)
				if (coin.activeSelf) { EngineHost.PointerDown(coin); tips++; }
		}
		Assert.True(LevelHost.Manage._gameWin.activeSelf);
		EngineHost.Steps(35, 0.1f);
		LevelHost.Manage.GameWin();
		long served = 49 + tips;
		Assert.Equal(new long[] { served, drinks, burgers, GameSetting.Current_Coins, tips, 0, 0 },
			Array.ConvertAll(new[] { "Waiter", "Barman", "Cook", "Banker", "Charmer", "Loser", "Cleaner" }, Count));
		Assert.True(EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == Scenes.Map, 10f, 0.1f));
		EngineHost.Steps(5, 0.1f);
		Assert.True(Claimable(Open("Canvas/MissionButton")["Waiter"]));
		Assert.Equal(1, GameConstan.getNumberMission());

		EngineHost.Quit();
		EngineHost.Reset();
		Scenes.Register();
		LevelHost.Register();
		LevelHost.Play(7);
		LevelHost.Tap("btnMeat");
		EngineHost.Steps(160, 0.1f);
		EngineHost.PointerDown(LevelHost.Manage.Round_Pan[0]);
		Assert.True(LevelHost.Manage._gameLose.activeSelf);
		Assert.Equal(new long[] { served, 1, 1 }, Array.ConvertAll(new[] { "Waiter", "Loser", "Cleaner" }, Count));
		Assert.Equal("1", LevelHost.Manage._textMissionDone.text);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AMissionShortOfItsTargetCannotBeClaimed()
	{
		SetCount("Waiter", 49);
		StartTests.OpenMap();
		MissionInfo waiter = Open("Canvas/MissionButton")["Waiter"];
		Assert.False(Claimable(waiter));
		Assert.False(waiter.imgComplete.gameObject.activeSelf);
		Assert.Equal(0, GameConstan.getNumberMission());
	}

	// Finished in an earlier run: serving more moves its count on, but it is not one to claim again.
	[Fact]
	public void AFinishedMissionStaysFinished()
	{
		SetCount("Waiter", 50, 1);
		LevelHost.Play(1);
		LevelHost.ServeUntilDone(LevelHost.NextCustomer());
		Assert.True(EngineHost.StepUntil(() => Count("Waiter") == 51, 10f, 0.1f));
		Assert.Equal(0, GameConstan.getNumberMission());
		MissionInfo waiter = Open("Canvas/GameManage/TopBar/MissionButton")["Waiter"];
		Assert.True(waiter.imgComplete.gameObject.activeSelf);
		Assert.False(waiter.btnClaim_On.gameObject.activeSelf);
		Assert.Equal(0, GameConstan.getNumberMission());
	}
}
