using System;
using UnityEngine;
using UnityEngine.Advertisements;

// The game's ads, kept across scenes: interstitials, rewarded videos whose reward goes to the screen
// that adsFree names, and the time the game was left (DateOfExit), from which hearts come back.
public class AdsC : MonoBehaviour
{
	public static AdsC instance;
	public static string adsFree = string.Empty;
	public static string DateOfExit = string.Empty;

	void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		DateOfExit = PlayerPrefs.GetString("DateOfExit", string.Empty);
	}

	void OnApplicationQuit()
	{
		PlayerPrefs.SetString("DateOfExit", DateTime.Now.ToString("o"));
		PlayerPrefs.Save();
	}

	public void showAds()
	{
		Advertisement.Show("video", null);
	}

	public void showReward()
	{
		if (!SkeletonIRVExample.HasInternet())
		{
			GameSetting.showNoInternetPopup();
			return;
		}
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show("rewardedVideo", options);
	}

	void HandleShowResult(ShowResult result)
	{
		if (result != ShowResult.Finished)
		{
			return;
		}
		switch (adsFree)
		{
		case "1heart":
			FindObjectOfType<BuyHeart>().RewardCallBack();
			break;
		case "free100coins":
			FindObjectOfType<FreeCoinGem>().RewardCallBack();
			break;
		case "free1gem":
			FindObjectOfType<WatchAd>().RewardGemForVideo();
			break;
		}
	}

	public void RestoreLifes()
	{
		GameConstan.AddHeart(GameConstan.maxHeart);
	}
}
