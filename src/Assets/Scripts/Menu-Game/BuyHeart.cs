/*
 * Runs the popup that lets the player refill hearts, either by paying 5 gems or by watching a
 * rewarded video. The video path puts the heart video on a cooldown stored in PlayerPrefs as a
 * flag plus two OLE Automation dates. Update reads those keys every frame to show the countdown
 * and re-enables the button once it runs out. OnEnable must run before Buy1Heart, because it sets
 * GameConstan.maxHeart from the "BoostShopHeart" key. Both closing paths go to showLevel when
 * GameConstan.whenNoheart is set, and showLevel also records the "startBoost" unlock keys that
 * ItemBoostShop reads.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class BuyHeart : MonoBehaviour {

	/// <summary>
	/// Set to whichever instance was enabled last, in OnEnable.
	/// </summary>
	public static BuyHeart intance;
	public GameObject gemPopup;
	public GameObject timePopup;
    public GameObject RewardHeartPopUp;
 
    float _timeWatchAdsForHeart = 10f;

    public Text TimeWatchAdsForHeart;

    public Text content;


    /// <summary>
    /// Only RewardCallBack writes this, to build the reactivation time it saves under
    /// "reactivatestartVideoForHeartTime".
    /// </summary>
    private DateTime timeToWatchNextAd;

    public Button watchVideoForHeart;

    public GameObject _levelScreenOpen;

    /// <summary>
    /// Seconds left on the heart-video cooldown, recomputed each frame while the cooldown flag
    /// exists; zero or below ends it.
    /// </summary>
    double timeLeft;
// Use this for initialization
	 void OnEnable () {
        intance = this;

        // The prompt depends on whether the player has no hearts left at all.
        if (GameConstan.GetHeart() == 0)
        {
            if (content)
            {
                content.text = "Out of lives! \nRestore lives for 5 Gems? 'Yes' button and 'Watch & Play' button.";
            }
        }
        else {
            if (content)
                content.text = "Would you like to buy life to play ?";
        }
        TimeWatchAdsForHeart.gameObject.SetActive(false);
        timePopup.SetActive(false);
		LeanTween.scale(gameObject, Vector3.one, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutBack);
        SoundManager.instance.SoundButtonClick();

        // The heart shop boost raises the cap from 3 to 5, and Buy1Heart refills by this amount.
        if (PlayerPrefs.HasKey("BoostShopHeart"))
        {
            //increase max heart
            GameConstan.maxHeart = 5;
        }
        else
        {
            GameConstan.maxHeart = 3;
        }
	}
	
	void Start () {
	}
	void Update () {

           
       

		// The flag key exists only between RewardCallBack and the end of the cooldown. timeClient
		// is the whole cooldown and timeDifference is the time already spent, so their gap equals
		// the reactivation time minus now. Example: a 10-minute cooldown with 3 minutes gone
		// leaves 7 minutes, and the label shows "07:00".
		if (PlayerPrefs.HasKey ("show ads VideoForHeart")) {
            DateTime dateTimeEnd = DateTime.FromOADate(GetDouble("startVideoForHeart"));
            DateTime dateTime = DateTime.FromOADate(GetDouble("reactivatestartVideoForHeartTime"));
            DateTime currentDateTime = DateTime.FromOADate(System.DateTime.Now.ToOADate());
            TimeSpan timeDifference = currentDateTime.Subtract(dateTimeEnd);
            TimeSpan timeClient = dateTime.Subtract(dateTimeEnd);
            timeLeft = (timeClient - timeDifference).TotalSeconds;


            TimeWatchAdsForHeart.text = string.Format("{0:00}", (timeClient - timeDifference).Minutes) + ":" + string.Format("{0:00}", (timeClient - timeDifference).Seconds);
            TimeWatchAdsForHeart.gameObject.SetActive(true);
            timePopup.SetActive(true);
            DisableButton(watchVideoForHeart);
           

            // When the cooldown is over, all three keys are removed so this block stops running
            // and the video button comes back.
            if (timeLeft <= 0)
            {
              
                DeleTeFileSave("show ads VideoForHeart");
                DeleTeFileSave("startVideoForHeart");
                DeleTeFileSave("reactivatestartVideoForHeartTime");
               
                GameConstan.watchAds = false;
                EnableButton(watchVideoForHeart);
                TimeWatchAdsForHeart.gameObject.SetActive(false);
                timePopup.SetActive(false);
            }
        }

    }

    public void Buy1Heart()
    {
        
        SoundManager.instance.SoundButtonClick();
        // Purchases are refused when hearts are already full: 5 always counts as full, and 3
        // counts as full only without the heart boost.
        if (GameConstan.GetHeart() == 5)
            return;
        if (GameConstan.GetHeart() == 3 && !PlayerPrefs.HasKey("BoostShopHeart"))
            return;
        // A refill costs exactly 5 gems; without them the popup is swapped for the gem shop.
        if (GameConstan.GetGem() >= 5)
        {
            GameConstan.AddHeart(GameConstan.maxHeart);
            GameConstan.AddGem(-5);
            TopBarMap.instance.updateHeart();
            TopBarMap.instance.txtGems.text = GameConstan.GetGem().ToString();
        }
        else
        {
            transform.localScale = Vector3.zero;
            gemPopup.SetActive(true);
            gameObject.SetActive(false);
           
        }
        LeanTween.scale(gameObject, Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            gameObject.SetActive(false);
        });
        // The popup was opened because a level was tapped with no hearts, so the game continues
        // into that level.
        if (GameConstan.whenNoheart)
        {
            //play level
            showLevel(GameConstan.LevelUnlockWhenNoHeart);
            GameConstan.whenNoheart = false;
        }


    }

	public void ClosedPopup(){

		LeanTween.scale(gameObject, Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
			gameObject.SetActive(false);
		});
		SoundManager.instance.SoundButtonClosed ();

        if (GameConstan.whenNoheart)
        {
            //play level
            showLevel(GameConstan.LevelUnlockWhenNoHeart);
            GameConstan.whenNoheart = false;
        }

    }

    public void watchAndPlay()
    {
        // Without a connection the reward ad is never requested.
        if (!SkeletonIRVExample.HasInternet())
        {
            GameSetting.showNoInternetPopup();
            return;
        }
        if (gameObject) {
            // The "1heart" tag tells AdsC which reward this ad pays out.
            AdsC.adsFree = "1heart";
            AdsC.instance.showReward();
        }
       
    }

   

    private void RewardHeartForVideo()
    {
        gameObject.SetActive(false);
        watchVideoForEarn.isHeart = true;
        RewardHeartPopUp.SetActive(true);
    }
    /// <summary>
    /// Called after the rewarded video finishes. It shows the reward popup and starts the cooldown
    /// that Update watches.
    /// </summary>
    public void RewardCallBack()
    {
        GameConstan.isGemReward = false;
        GameConstan.isHeartReward = true;
        watchVideoForEarn.isHeart = true;
        PlayerPrefs.SetInt("show ads VideoForHeart", 1);
        gameObject.SetActive(false);
        RewardHeartPopUp.SetActive(true);
        DisableButton(watchVideoForHeart);

        // The cooldown is 10 minutes normally and 5 with the heart shop boost.
        if (!PlayerPrefs.HasKey("BoostShopHeart"))
            timeToWatchNextAd = DateTime.Now.AddMinutes(10);
        else
            timeToWatchNextAd = DateTime.Now.AddMinutes(5);

        // Both times are stored as OADate doubles; Update subtracts them to get the cooldown
        // length.
        SetDouble("startVideoForHeart", DateTime.Now.ToOADate());
        SetDouble("reactivatestartVideoForHeartTime", timeToWatchNextAd.ToOADate());
    }

    /// <summary>
    /// The Image is taken from the button's own object, so this hides the whole button and not just
    /// its graphic.
    /// </summary>
    private void DisableButton(Button button)
    {
        button.GetComponent<Image>().gameObject.SetActive(false);
        button.enabled = false;
    }
    private void EnableButton(Button button)
    {
        button.GetComponent<Image>().gameObject.SetActive(true);
        button.enabled = true;
    }


    /// <summary>
    /// A missing or empty string reads as 0.0.
    /// </summary>
    public static double StringToDouble(string target)
    {
        if (string.IsNullOrEmpty(target))
            return 0.0;

        return Double.Parse(target);
    }
    /// <summary>
    /// The "R" round-trip format keeps the full double, so a saved OADate reads back with the same
    /// value.
    /// </summary>
    private static string DoubleToString(double target)
    {
        return target.ToString("R");

    }

    public static double GetDouble(string key)
    {
        return GetDouble(key, 0.0);
    }

    /// <summary>
    /// PlayerPrefs has no double type, so the value is kept as a string; a missing key yields the
    /// default.
    /// </summary>
    public static double GetDouble(string key, double defaultValue)
    {
        string defaultValueStr = DoubleToString(defaultValue);
        return StringToDouble(PlayerPrefs.GetString(key, defaultValueStr));
    }

    public static void SetDouble(string key, double value)
    {
        PlayerPrefs.SetString(key, DoubleToString(value));
    }

    public static void DeleTeFileSave(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }


    public void showLevel(int levelID)
    {
        // With no hearts this opens the buy-heart popup instead of the level.
        if (GameConstan.GetHeart() == 0)
        {
            TopBarMap.instance.buyHeart.SetActive(true);
        }
        else
        {
            GameSetting.Num_Levels = levelID;
            LoadData.instance.LoadInfoGameplay(levelID);
            LoadData.instance.LoadTimeCharacterRandom(levelID);
            LoadData.instance.LoadFood(levelID);
            _levelScreenOpen.SetActive(true);
            // The cooking times are drawn from LoadData only when they are missing or zero, so
            // later levels reuse the saved values.
            if (!PlayerPrefs.HasKey("TimeHotdog") || PlayerPrefs.GetInt("TimeHotdog")==0 )
            {
                GameSetting.TimeHotdog = LoadData.instance.TimerCook(2, 1);
                PlayerPrefs.SetInt("TimeHotdog", GameSetting.TimeHotdog);              
            }

            if (!PlayerPrefs.HasKey("TimeBurger") || PlayerPrefs.GetInt("TimeBurger")==0 )
            {
                GameSetting.TimeBurger = LoadData.instance.TimerCook(1, 1);
                PlayerPrefs.SetInt("TimeBurger", GameSetting.TimeBurger);
            }

            // Reaching level 6, 10 or 15 sets the matching "startBoost" key, which unlocks that
            // boost's buy button in ItemBoostShop.
            if (GameSetting.Num_Levels == 6)
            {
                PlayerPrefs.SetInt("startBoost1", 1);

            }
            else if (GameSetting.Num_Levels == 10)
            {
                PlayerPrefs.SetInt("startBoost2", 1);
            }
            else if (GameSetting.Num_Levels == 15)
            {
                PlayerPrefs.SetInt("startBoost3", 1);

            }
        }
    }
}
