/*
 * Wires three reset buttons to SetData.resetUpgrade, SetData.ResetGame and ResetGame.ReSetgame.
 * Before each click, Play sets the same progress: level 62, upgrade 3, 500 coins and stars on
 * levels 1 and 61. Progress reads back STAR:UNLOCK pairs from the GamePlay table.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ResetTests : GameTest
{
	// Stars and unlock flags of levels 1-3 and 61-62 in the game's database.
	static string Progress()
	{
		// group_concat joins one STAR:UNLOCK pair per row with spaces, in the table's row order.
		return (string)Sql("SELECT group_concat(STAR || ':' || UNLOCK, ' ') FROM GamePlay WHERE LEVELS <= 3 OR LEVELS IN (61, 62)");
	}

	static void Play()
	{
		PlayerPrefs.SetInt("Levels", 62);
		PlayerPrefs.SetInt("MeatUp", 3);
		GameSetting.MeatUp = 3;
		GameConstan.AddCoin(500);
		// Level 1 gets 3 stars and level 61 gets 2.
		Database.update_Star_unlockl(1, 3);
		Database.update_Star_unlockl(61, 2);
	}

	[Fact]
	public void EachResetWipesTheProgressItSays()
	{
		EngineHost.LoadScene(Scenes.Menu);
		EngineHost.Step(0.1f);
		SetData data = Object.FindObjectOfType<SetData>();
		Button resetUpgrade = Scenes.Make<Button>("ResetUpgrade", data.transform), resetData = Scenes.Make<Button>("ResetData", data.transform);
		resetUpgrade.onClick.AddListener(data.resetUpgrade);
		resetData.onClick.AddListener(data.ResetGame);
		Button resetAll = Scenes.Make<Button>("ResetAll", null);
		resetAll.onClick.AddListener(resetAll.gameObject.AddComponent<ResetGame>().ReSetgame);

		Play();
		EngineHost.Click(resetUpgrade);
		// Resetting upgrades takes coins from the 500 Play added up to 1000, puts MeatUp back to
		// 1, and keeps the level and the stars.
		Assert.Equal(1000, GameConstan.GetCoin());
		Assert.Equal(1, GameSetting.MeatUp);
		Assert.Equal(62, PlayerPrefs.GetInt("Levels"));
		Assert.Equal("3:1 0:1 0:0 2:0 0:1", Progress());

		Play();
		EngineHost.Click(resetData);
		// Resetting data clears coins and stars and leaves only the first level unlocked.
		Assert.Equal(0, GameConstan.GetCoin());
		Assert.Equal(1, GameSetting.MeatUp);
		Assert.Equal("0:1 0:0 0:0 0:0 0:0", Progress());

		Play();
		EngineHost.Click(resetAll);
		// ReSetgame deletes the PlayerPrefs keys for the level, coins and upgrade.
		Assert.False(PlayerPrefs.HasKey("Levels") || PlayerPrefs.HasKey("PlayerCoins") || PlayerPrefs.HasKey("MeatUp"));
		Assert.Empty(EngineHost.Errors);
	}
}
