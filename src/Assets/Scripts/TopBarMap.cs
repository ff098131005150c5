/*
 * Drives the map screen's top bar: it shows coins, gems and hearts (lives), refills hearts over
 * time and runs the cooldown after a gem reward video. OnEnable loads balances from PlayerPrefs,
 * credits hearts earned while the game was closed, then draws the heart row. Update runs each
 * frame: it counts down the heart refill timer, starts a new timer while hearts are below the cap,
 * and counts down the ad cooldown. Both timers persist across sessions as start and end times
 * stored as OLE Automation dates in PlayerPrefs strings, written and read through
 * SetDouble/GetDouble.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class TopBarMap : MonoBehaviour {
	public static TopBarMap instance;
	public Text txtCoins;
	public Text txtGems;
	public Text TimeWatchAds;
	[SerializeField]
	private Image[] Heart;
	public GameObject buyHeart;
	public GameObject addHeart;
	public GameObject coinPopup;
	public GameObject gemPopup;
	public GameObject DelayTimePopup;
	[SerializeField]
	private Sprite heart_on;
	[SerializeField]
	private Sprite heart_off;
	[SerializeField]
	private Sprite heart_ice;
	public Text txtTimeHeart;
	public static float timeCount_heart;
	/// <summary>
	/// End time of the current heart timer; static, so TimeDelayheart can set it without an
	/// instance.
	/// </summary>
	public static DateTime timeToDelayHeart;
	public static float timeToDelayHeartF;
	private DateTime timeToWatchNextAd;
	public Button WatchAdsPopup;
	/// <summary>
	/// When true, the next UpdateTimeHeart call schedules local notifications and then clears this
	/// flag.
	/// </summary>
	public static bool notificationHeart = false;
    public DateTime dateOfExit;
    private double timeLeft;
	private float TotalTimeForRestLife = 900f;
	/// <summary>
	/// Balance loading and the heart cap must come before CheckPassedTime and updateHeart, because
	/// the offline refill and the drawing both depend on GameConstan.maxHeart.
	/// </summary>
	void OnEnable(){
        instance = this;
        if (!PlayerPrefs.HasKey("PlayerCoins")){
			PlayerPrefs.SetInt ("PlayerCoins", 0);
			GameSetting.PlayerCoins = 0;
			txtCoins.text = GameSetting.PlayerCoins.ToString();
		}else{
			GameSetting.PlayerCoins = PlayerPrefs.GetInt ("PlayerCoins");
			txtCoins.text = GameSetting.PlayerCoins.ToString();
		}
		// A new player starts with 3 gems, saved at once.
		if (!PlayerPrefs.HasKey ("PlayerGems1")){
			PlayerPrefs.SetInt ("PlayerGems1", 3);
			PlayerPrefs.Save ();
			GameSetting.PlayerGems = 3;
			txtGems.text = GameSetting.PlayerGems.ToString ();
		}else{
			GameSetting.PlayerGems = PlayerPrefs.GetInt ("PlayerGems1");
			txtGems.text = GameSetting.PlayerGems.ToString ();
		}
		if (PlayerPrefs.HasKey("BoostShopHeart")) {
			GameConstan.maxHeart = 5;
		} else {
			GameConstan.maxHeart = 3;
		}
		CheckPassedTime ();
		updateHeart ();
		if (TimeWatchAds) {
			TimeWatchAds.gameObject.SetActive (false);
		}
		DelayTimePopup.SetActive(false);

	}
	public void ShowCoinPopup(){
		if(SkeletonIRVExample.HasInternet()){
			coinPopup.SetActive (true);
		}else{
			GameSetting.showNoInternetPopup ();
		}
	}
	public void ShowGemPopup(){
		if (SkeletonIRVExample.HasInternet ()) {
			gemPopup.SetActive (true);
		} else {
			GameSetting.showNoInternetPopup ();
		}
	}
	/// <summary>
	/// Picks sprites from the current heart count alone; counts outside 0 to 5 leave the row
	/// unchanged. Without the boost, slots 3 and 4 always show ice, so with 2 hearts the row reads
	/// on, on, off, ice, ice.
	/// </summary>
	public void updateHeart(){
		float timewait = 300;
        if (PlayerPrefs.HasKey("BoostShopHeart"))
        {
            timewait = 150;
        }
        switch (GameConstan.GetHeart()) {
		case 5: // 5
			timeCount_heart = 0;
			for (int i = 0; i < Heart.Length; i++) {
				Heart [i].sprite = heart_on;
			}
			// Hides the image on the first child of the bar's third child once hearts are full;
			// the case 3 branch below does the same when the cap is three.
			gameObject.transform.GetChild (2).GetChild (0).GetComponent<Image> ().enabled = false;
			break;
		case 4: // 4
			for (int i = 0; i < 4; i++) {
				Heart [i].sprite = heart_on;
			}
			Heart [4].sprite = heart_off;
            break;
		case 3: // 3
			Heart [0].sprite = heart_on;
			Heart [1].sprite = heart_on;
			Heart [2].sprite = heart_on;
			Heart [3].sprite = heart_off;
			Heart [4].sprite = heart_off;
            if (!PlayerPrefs.HasKey ("BoostShopHeart")) {
				gameObject.transform.GetChild (2).GetChild (0).GetComponent<Image> ().enabled = false;
				Heart [3].sprite = heart_ice;
				Heart [4].sprite = heart_ice;
			}
			break;
		case 2: // 2
			Heart [0].sprite = heart_on;
			Heart [1].sprite = heart_on;
			Heart [2].sprite = heart_off;
			Heart [3].sprite = heart_off;
			Heart [4].sprite = heart_off;
			if (!PlayerPrefs.HasKey ("BoostShopHeart")) {
				Heart [3].sprite = heart_ice;
				Heart [4].sprite = heart_ice;
			}
			break;
		case 1: // 1
			Heart [0].sprite = heart_on;
			Heart [1].sprite = heart_off;
			Heart [2].sprite = heart_off;
			Heart [3].sprite = heart_off;
			Heart [4].sprite = heart_off;
			if (!PlayerPrefs.HasKey ("BoostShopHeart")) {
				Heart [3].sprite = heart_ice;
				Heart [4].sprite = heart_ice;
			}
			break;
		case 0:
			Heart [0].sprite = heart_off;
			Heart [1].sprite = heart_off;
			Heart [2].sprite = heart_off;
			Heart [3].sprite = heart_off;
			Heart [4].sprite = heart_off;
			if (!PlayerPrefs.HasKey ("BoostShopHeart")) {
				Heart [3].sprite = heart_ice;
				Heart [4].sprite = heart_ice;
			}
			break;
		}
	}
    /// <summary>
    /// Returns false and does nothing when no exit time was recorded; otherwise credits offline
    /// hearts.
    /// </summary>
    bool CheckPassedTime()
    {
        if (AdsC.DateOfExit == string.Empty)
        {
            return false;
        }
       TimeCount();
        return true;
    }

    /// <summary>
    /// Converts time since exit into hearts at 300 seconds each. For example, 1000 seconds gives 3;
    /// with a cap of 5 that adds 3 hearts, while 1600 seconds gives 5, which reaches the cap, so
    /// all lives are restored. Only 2 or more whole hearts count. The exit time is then cleared so
    /// the same gap is not credited twice.
    /// </summary>
    void TimeCount()
    {
        double timePassed = (DateTime.Now.Subtract(DateTime.Parse(AdsC.DateOfExit))).TotalSeconds;
        Debug.Log(timePassed + "quit");
        if (timePassed > 0)
        {
            int numberHeart = (int)(timePassed / 300);
            if (numberHeart > 1)
            {
                if (numberHeart < GameConstan.maxHeart)
                {
                    addHeartActiveTime(numberHeart);
                }
                else
                {
                    AdsC.instance.RestoreLifes();
                }
            }
            AdsC.DateOfExit = string.Empty;
        }
    }
    void ResetTimer()
    {
    }
    void Update(){
		if (GameManage._isClaim) {
			GameSetting.PlayerCoins = PlayerPrefs.GetInt ("PlayerCoins");
			txtCoins.text = GameSetting.PlayerCoins.ToString();
			txtGems.text = GameConstan.GetGem().ToString();
		}
        UpdateTimeHeart();
		// Starts a refill timer only when none is stored, so a timer already running, even from an
		// earlier session, is kept.
		if (GameConstan.GetHeart () < GameConstan.maxHeart) {
			if (!PlayerPrefs.HasKey ("sTimeDelayheart")) {
				notificationHeart = true;
				TimeDelayheart ();
            }
        }
		// At or above the cap, the timer keys are removed so a fresh full-length timer starts
		// after the next heart is lost.
		if (GameConstan.GetHeart() >= GameConstan.maxHeart) {
			DeleTeFileSave ("sTimeDelayheart");
			DeleTeFileSave ("startTimeDelayheart");
			DeleTeFileSave ("reactivatestartTimeDelayheart");
			txtTimeHeart.text = "FULL";
            updateHeart();
		}
		if (GameConstan.ClosePopupEarn1GemVideo) {
			saveTimeAds ();
			GameConstan.ClosePopupEarn1GemVideo = false;
		}
		// Ad cooldown countdown. While the flag key exists, the watch-ad button stays hidden and
		// the remaining time is shown as mm:ss. Once it reaches zero, all three keys are removed
		// and the button returns.
		if (PlayerPrefs.HasKey ("show ads VideoEarn1Gem")) {
			DateTime VarStartTime = DateTime.FromOADate (TopBarMap.GetDouble ("startVideoEarn1Gem"));
			DateTime VarReActivationTime = DateTime.FromOADate (TopBarMap.GetDouble ("reactivatestartVideoEarn1Gem"));
			DateTime VarCurrentTime = DateTime.FromOADate (DateTime.Now.ToOADate ());
			TimeSpan DiffernceTime = VarCurrentTime.Subtract (VarStartTime);
			TimeSpan TotalWaitTime = VarReActivationTime.Subtract (VarStartTime);
			timeLeft = (TotalWaitTime - DiffernceTime).TotalSeconds;
			TimeWatchAds.text = string.Format ("{0:00}",(TotalWaitTime - DiffernceTime).Minutes)+ ":"+string.Format("{0:00}", (TotalWaitTime - DiffernceTime).Seconds);
			TimeWatchAds.gameObject.SetActive (true);
			DelayTimePopup.SetActive(true);
			DisableButton (WatchAdsPopup);
			if (timeLeft <= 0) {
				DeleTeFileSave ("show ads VideoEarn1Gem");
				DeleTeFileSave ("startVideoEarn1Gem");
				DeleTeFileSave ("reactivatestartVideoEarn1Gem");
				GameConstan.watchAds = false;
				EnableButton (WatchAdsPopup);
				TimeWatchAds.gameObject.SetActive(false);
				DelayTimePopup.SetActive(false);
			}
		}
    }
	public void updateCoinGem(){
		txtCoins.text = GameConstan.GetCoin ().ToString ();
		txtGems.text = GameConstan.GetGem ().ToString ();
	}
	/// <summary>
	/// After the delay it sets the stored heart count to 5 and removes the timeHeart key, then
	/// redraws.
	/// </summary>
	IEnumerator ResetHeart(float time){
		yield return new WaitForSeconds (time);
		PlayerPrefs.SetInt ("PlayerHeart", 5);
		PlayerPrefs.DeleteKey("timeHeart");
		updateHeart ();
	}
	public void ClickBuyHeart(){
		if (GameConstan.GetHeart () == 5) {
			return;
		}
		SoundManager.instance.SoundButtonClick ();
		buyHeart.SetActive (true);
	}
	/// <summary>
	/// Remaining time is the stored end minus now. For example, with a 10 minute wait and 4 minutes
	/// gone, it shows 06:00. The Minutes and Seconds parts wrap at an hour. When time runs out
	/// below the cap, it adds one heart and removes the keys, so the next Update starts a new timer
	/// if hearts are still missing.
	/// </summary>
	private void UpdateTimeHeart(){
		if (PlayerPrefs.HasKey ("sTimeDelayheart")) {
			DateTime VarStartTime = DateTime.FromOADate (TopBarMap.GetDouble ("startTimeDelayheart"));
			DateTime VarReActivationTime = DateTime.FromOADate (TopBarMap.GetDouble ("reactivatestartTimeDelayheart"));
			DateTime VarCurrentTime = DateTime.FromOADate (DateTime.Now.ToOADate ());
			TimeSpan DiffernceTime = VarCurrentTime.Subtract (VarStartTime);
			TimeSpan TotalWaitTime = VarReActivationTime.Subtract (VarStartTime);
			timeLeft = (TotalWaitTime - DiffernceTime).TotalSeconds;
			txtTimeHeart.text = string.Format ("{0:00}", (TotalWaitTime - DiffernceTime).Minutes)
				+ ":" + string.Format ("{0:00}", (TotalWaitTime - DiffernceTime).Seconds);
            if (notificationHeart)
            {
                CallNotification();
            }
			if (timeLeft <= 0 && GameConstan.GetHeart()<GameConstan.maxHeart) {
				addHeartActiveTime (1);
				DeleTeFileSave ("sTimeDelayheart");
				DeleTeFileSave ("startTimeDelayheart");
				DeleTeFileSave ("reactivatestartTimeDelayheart");
			}
		}
	}
	/// <summary>
	/// Schedules one local notification per missing heart, passing i*10 as the delay. For example,
	/// cap 3 with 1 heart gives delays 10 and 20. The last one uses the "You have a life" text, and
	/// each earlier one uses the "Lives are Full" text. With the boost, only those earlier delays
	/// are halved.
	/// </summary>
	public void CallNotification(){
        if (PlayerPrefs.HasKey("BoostShopHeart"))
        {
            GameConstan.maxHeart = 5;
        }
        else
        {
            GameConstan.maxHeart = 3;
        }
        int numberHeartLose = GameConstan.maxHeart - GameConstan.GetHeart();
        print("numberHeartLose == "+numberHeartLose);

            for (int i = 1; i <= numberHeartLose; i++)
            {
                if (!PlayerPrefs.HasKey("BoostShopHeart"))
                {
                    if (i == numberHeartLose) {
                        GameSetting.showLocalNotification("Yes! You have a life. Customers are waiting.", i*10f);
                    } else {
                        GameSetting.showLocalNotification("Lives are Full. Time to Cook!!", i*10f);
                    }
                }
                else
                {
                    if (i == numberHeartLose) {
                        GameSetting.showLocalNotification("Yes! You have a life. Customers are waiting.", i*10f);
                    } else {
                        GameSetting.showLocalNotification("Lives are Full. Time to Cook!!", (i* 10f)*0.5f);
                    }
                }
            }
        notificationHeart = false;
    }
    /// <summary>
    /// Adds nothing at 5 hearts, or at 3 without the boost. Other counts pass straight to
    /// GameConstan.AddHeart, so the cap on the added amount is whatever that method enforces.
    /// </summary>
    public void addHeartActiveTime(int number){
		SoundManager.instance.SoundButtonClick ();
		if (GameConstan.GetHeart () == 5) {
			return;
		}
		if (GameConstan.GetHeart () == 3 && !PlayerPrefs.HasKey ("BoostShopHeart")) {
			return;
		}
		GameConstan.AddHeart(number);
		instance.updateHeart ();
		instance.txtGems.text = GameConstan.GetGem ().ToString ();
	}
	/// <summary>
	/// The wait is 10 minutes without the boost and 5 with it. The sTimeDelayheart key is written
	/// last; its presence is what UpdateTimeHeart and Update test.
	/// </summary>
	public static void TimeDelayheart(){
		if (!PlayerPrefs.HasKey ("BoostShopHeart")) {
			timeToDelayHeartF = 10;
			timeToDelayHeart = DateTime.Now.AddMinutes (timeToDelayHeartF);
		}else{
			timeToDelayHeartF = 5;
			timeToDelayHeart = DateTime.Now.AddMinutes (timeToDelayHeartF);
		}
		TopBarMap.SetDouble ("startTimeDelayheart", DateTime.Now.ToOADate ());
		TopBarMap.SetDouble ("reactivatestartTimeDelayheart", timeToDelayHeart.ToOADate ());
		PlayerPrefs.SetInt ("sTimeDelayheart", 1);	
	}
	/// <summary>
	/// Starts a 3 minute cooldown after a gem reward video closes, stored the same way as the heart
	/// timer.
	/// </summary>
	public void saveTimeAds(){
		timeToWatchNextAd = DateTime.Now.AddMinutes (3);
		TopBarMap.SetDouble ("startVideoEarn1Gem", DateTime.Now.ToOADate ());
		TopBarMap.SetDouble ("reactivatestartVideoEarn1Gem", timeToWatchNextAd.ToOADate ());
		PlayerPrefs.SetInt ("show ads VideoEarn1Gem", 1);
	}
	public static double StringToDouble(string target){
		if (string.IsNullOrEmpty (target)) {
			return 0.0;
		}
		return double.Parse (target);
	}
	/// <summary>
	/// Uses the "R" round-trip format so a value read back through StringToDouble matches the one
	/// stored; PlayerPrefs has no double type.
	/// </summary>
	static string DoubleToString(double target){
		return (target.ToString ("R"));
	}
	public static double GetDouble(string key){
		return (GetDouble (key, (0.0)));
	}
	/// <summary>
	/// A missing key yields the default turned into a string and parsed back. An empty stored
	/// string yields 0.0.
	/// </summary>
	public static double GetDouble(string key, double defaultValue){
		string defaultString = DoubleToString (defaultValue);
		return StringToDouble (PlayerPrefs.GetString (key, (defaultString)));
	}
	public static void SetDouble(string key, double value){
		PlayerPrefs.SetString (key, DoubleToString (value));
	}
	public static void DeleTeFileSave(string key){
		PlayerPrefs.DeleteKey (key);
	}
	void DisableButton (Button button){
		// GetComponent returns the Image on the button's own GameObject, so this hides the whole
		// button as well as disabling clicks.
		button.GetComponent<Image> ().gameObject.SetActive (false);
		button.enabled = false;
	}
	void EnableButton(Button button){
		button.GetComponent<Image>().gameObject.SetActive(true);
		button.enabled = true;
	}
}
