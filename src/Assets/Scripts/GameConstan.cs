using UnityEngine;

// The player's purse (coins, gems, hearts), boost stock and mission count, kept in PlayerPrefs under the keys
// that TopBarMap, LostHeart and GameLost read and write, and the flags shared between screens.
public static class GameConstan
{
	public static string dataName = "KitchenCookingGame4.db";

	// boosts chosen for the next level
	public static bool fastCooking;
	public static bool doubleCoin;
	public static bool notFire;

	// popups and rewarded videos
	public static bool watchAds;
	public static bool whenNoheart;
	public static bool isGemReward;
	public static bool isHeartReward;
	public static bool IsGameWin;
	public static bool Earn1GemVideo;
	public static bool ClosePopupEarn1GemVideo;
	public static bool ClosePupupRewardAdsFreeMenu;

	public static int maxHeart = 3;
	public static int LevelUnlockWhenNoHeart;

	// current counts of the missions SERVE, DRINK, SANDWICH, COINS, TIPS, LOSE, THROW
	public static long _numberResultUpdate1;
	public static long _numberResultUpdate2;
	public static long _numberResultUpdate3;
	public static long _numberResultUpdate4;
	public static long _numberResultUpdate5;
	public static long _numberResultUpdate6;
	public static long _numberResultUpdate7;

	public static int GetCoin()
	{
		return PlayerPrefs.GetInt("PlayerCoins", 0);
	}

	public static void AddCoin(int number)
	{
		GameSetting.PlayerCoins = GetCoin() + number;
		PlayerPrefs.SetInt("PlayerCoins", GameSetting.PlayerCoins);
	}

	public static void TruCoin(int number)
	{
		AddCoin(-number);
	}

	public static int GetGem()
	{
		return PlayerPrefs.GetInt("PlayerGems1", 3);
	}

	public static void AddGem(int number)
	{
		GameSetting.PlayerGems = GetGem() + number;
		PlayerPrefs.SetInt("PlayerGems1", GameSetting.PlayerGems);
	}

	public static int GetHeart()
	{
		return PlayerPrefs.GetInt("PlayerHeart", maxHeart);
	}

	public static void AddHeart(int number)
	{
		PlayerPrefs.SetInt("PlayerHeart", Mathf.Clamp(GetHeart() + number, 0, maxHeart));
	}

	public static int GetNumberDoubleCoin()
	{
		return PlayerPrefs.GetInt("NumberDoubleCoin", 0);
	}

	public static void AddNumberDoubleCoin(int number)
	{
		PlayerPrefs.SetInt("NumberDoubleCoin", GetNumberDoubleCoin() + number);
	}

	public static int GetNumberFastCook()
	{
		return PlayerPrefs.GetInt("NumberFastCook", 0);
	}

	public static void AddNumberFastCook(int number)
	{
		PlayerPrefs.SetInt("NumberFastCook", GetNumberFastCook() + number);
	}

	public static int GetNumberNotFire()
	{
		return PlayerPrefs.GetInt("NumberNotFire", 0);
	}

	public static void AddNumberNotFire(int number)
	{
		PlayerPrefs.SetInt("NumberNotFire", GetNumberNotFire() + number);
	}

	// missions finished and not yet claimed
	public static int getNumberMission()
	{
		return PlayerPrefs.GetInt("NumberMission", 0);
	}

	public static void setNumberMission(int number)
	{
		PlayerPrefs.SetInt("NumberMission", getNumberMission() + number);
	}

	// Adds num to the count of one kind of mission (SERVE, DRINK, SANDWICH, COINS, TIPS, LOSE, THROW), going on from the
	// count the database holds.
	public static void UpdateMission(long num, string kind)
	{
		long count = LoadData.instance.GetCurResult(kind);
		switch (kind)
		{
		case "SERVE": _numberResultUpdate1 = count; break;
		case "DRINK": _numberResultUpdate2 = count; break;
		case "SANDWICH": _numberResultUpdate3 = count; break;
		case "COINS": _numberResultUpdate4 = count; break;
		case "TIPS": _numberResultUpdate5 = count; break;
		case "LOSE": _numberResultUpdate6 = count; break;
		case "THROW": _numberResultUpdate7 = count; break;
		}
		Database.update_missionCurResult(num, kind);
	}

	// A served order item: a drink, or a burger (restaurant 1) or burrito (the others).
	public static void UpdateMissionFood(int idFood)
	{
		bool first = GameSetting.Num_Levels < 31;
		if (idFood % 10000 == (first ? 8 : 12))
		{
			UpdateMission(1, "DRINK");
		}
		else if (idFood % 10000 >= 1 && idFood % 10000 <= (first ? 5 : 6))
		{
			UpdateMission(1, "SANDWICH");
		}
	}

	public static void isSaveSomeThing(string key)
	{
		PlayerPrefs.SetInt(key, 1);
	}

	public static void isSaveStar(int star, string idLevel)
	{
		PlayerPrefs.SetInt("numberStar" + idLevel, star);
	}
}
