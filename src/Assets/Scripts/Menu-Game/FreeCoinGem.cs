/*
 * Runs the free coins and gems panel, which pays rewards for following on Twitter, liking the
 * Facebook page, logging in to Facebook, and watching a rewarded video. The static coinChoose flag
 * picks the reward type: coins when it is set, gems otherwise. Each one-time action saves a
 * PlayerPrefs key, and OnEnable reads those keys to keep the claimed buttons disabled. A page like
 * is checked only after the app resumes, through a Graph API call. The video path goes from
 * watchVideoButton to AdsC, then RewardCallBack, then the GameConstan.ClosePupupRewardAdsFreeMenu
 * flag. Update then calls saveTimeAds and counts the cooldown down from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using Facebook.Unity;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class FreeCoinGem : MonoBehaviour {

	public static FreeCoinGem instance = null;

	public Sprite freeGemSprite, disFreeGemSprite;
	public Sprite freeCoinSprite, disFreeCoinSprite;
    public Sprite CoinActive, GemActive,CoinDeactive, GemDeactive;
	public Image gemImage, coinImage;
    public Image BgGem, BgCoin;
	public GameObject panelGemFree, panelCoinFree;

	public GameObject reWardPopUp;
	/// <summary>
	/// Static so that reward code can read the chosen tab; ChooseFreeGem and ChooseFreeCoin keep
	/// the coin and gem flags opposite.
	/// </summary>
	public static bool coinChoose ;
	public static bool gemChoose ;
	public static bool HeartChoose;
	/// <summary>
	/// Set when the Facebook page is opened, so that the next resume runs the like check only once.
	/// </summary>
	bool fbPageOpened;

    public Button watchVideoCoinButton;
    public Button watchVideoGemButon;
	public Button coinFBLikeButton;
	public Button gemFBLikeButton;
	public Button coinTwitterButton;
	public Button gemTwitterButton;
    public Button connectFBButton;
    public GameObject PopUpMS;
    public Text ConTentMessage;

    public Text TimeWatchAds;
    private DateTime timeToWatchNextAd;
    List<string> idList = new List<string>();
    /// <summary>
    /// Seconds left on the video cooldown, recomputed each frame while "show ads" exists.
    /// </summary>
    double timeLeft;
    /// <summary>
    /// OnEnable sets this to 3 before the first Update, so saveTimeAds uses a 3-minute cooldown and
    /// the 180 is replaced.
    /// </summary>
    float _timeWatchAds = 180f;



    // Use this for initialization
    void OnEnable()
    {
		LeanTween.scale (gameObject, Vector3.one, 0.2f).setUseEstimatedTime(true).setEase (LeanTweenType.easeOutBack);

		SoundManager.instance.SoundButtonClick ();

        // Claimed rewards stay claimed across sessions because these keys are never cleared here.
        if (PlayerPrefs.HasKey("LikeFB"))
        {
            DisableButton(gemFBLikeButton);
            DisableButton(coinFBLikeButton);
        }
        if (PlayerPrefs.HasKey("Twitter"))
        {
            DisableButton(coinTwitterButton);
            DisableButton(gemTwitterButton);
        }
        if (PlayerPrefs.HasKey("FBLogin") || PlayerPrefs.HasKey("FBLoggedIn"))
        {
            DisableButton(connectFBButton);
        }
        _timeWatchAds = 3f;
        TimeWatchAds.gameObject.SetActive(false);
    }
	void Start () {
        if (GameConstan.watchAds)
        {
            TimeWatchAds.gameObject.SetActive(true);
        }
        
    }

	void DisableButton(Button button)
	{
		// Every child image is greyed, including the checkmark. The checkmark is then shown again
		// in white so it stands out on the greyed button.
		Transform check = button.transform.FindChild("Checkmark");
		for (int i = 0; i < button.transform.childCount; i++) {
			button.transform.GetChild (i).GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1f);
		}
		if (check)
		{
			check.gameObject.SetActive(true);
			check.GetComponent<Image>().color = Color.white;
		}
		button.enabled = false;
	}
	void EnableButton(Button button)
	{
		// Restores the child images to full white and lets the button take clicks again.
		for (int i = 0; i < button.transform.childCount; i++) {
			button.transform.GetChild (i).GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		}
		
		button.enabled = true;
	}

    #region button
    public void ChooseFreeGem()
    {
        coinChoose = false;
        gemChoose = true;
        gemImage.sprite = freeGemSprite;
        if (BgGem) {
            BgGem.sprite = GemActive;
        }
        
        coinImage.sprite = disFreeCoinSprite;
        if (BgCoin)
        {
            BgCoin.sprite = CoinDeactive;
        }
            
       
        panelGemFree.SetActive(true);
        panelCoinFree.SetActive(false);
    }
    public void ChooseFreeCoin()
    {
        coinChoose = true;
        gemChoose = false;
        gemImage.sprite = disFreeGemSprite;
        BgGem.sprite = GemDeactive;

        coinImage.sprite = freeCoinSprite;
        BgCoin.sprite = CoinActive;

        panelGemFree.SetActive(false);
        panelCoinFree.SetActive(true);
    }
    #endregion

    #region TWITTER
    public void TwitterButton()
    {
		Application.OpenURL("https://twitter.com/ExampleStudio");
        DisableButton(coinTwitterButton);
        DisableButton(gemTwitterButton);
        // The reward popup comes up one second after the page is opened. The "Twitter" key it
        // saves keeps both Twitter buttons disabled on later visits.
        Invoke("RewardTwitter", 1f);
    }
    void RewardTwitter()
    {
        if (coinChoose)
        {
            RewardPopUp.isCoin = true;
            // Twitter pays 100 coins on the coin tab and 2 gems on the gem tab.
            RewardPopUp.numberReward = 100;
            reWardPopUp.SetActive(true);
            PlayerPrefs.SetInt("Twitter", 1);
        }
        else
        {
            RewardPopUp.isCoin = false;
            RewardPopUp.numberReward = 2;
            reWardPopUp.SetActive(true);
            PlayerPrefs.SetInt("Twitter", 1);
        }
    }
	#endregion

	#region FACEBOOK
    public void FBLike()
    {
        // The like check needs the user's Graph API likes, so a login is required first.
        if (!FB.IsLoggedIn)
        {
            string message = "Please connect to Facebook first";
            PopUpMS.SetActive(true);
            ConTentMessage.gameObject.SetActive(true);
            ConTentMessage.text = message;
            return;
        }
        fbPageOpened = true;
		Application.OpenURL("https://www.facebook.com/ExampleGamesPage/");
        
    }
	/// <summary>
	/// Parses the /me/likes response and pays the like reward when any returned id matches the page
	/// id. The "LikeFB" key it saves keeps both like buttons disabled from then on.
	/// </summary>
	void APICallback(IGraphResult response) {
		var dict = SimpleJSON.JSON.Parse(response.RawResult.ToString());
		var count = dict["data"].Count;
		for(int i = 0; i < count; i++)
		{
			string id = (string)dict["data"][i]["id"];

			if (id.Equals("YOUR_FACEBOOK_PAGE_ID"))
			{
                if (coinChoose)
                {
                    RewardPopUp.isCoin = true;
                    RewardPopUp.numberReward = 100;
                    reWardPopUp.SetActive(true);
					PlayerPrefs.SetInt("LikeFB", 1);
				}
                else
                {
                	RewardPopUp.isCoin = false;
                	RewardPopUp.numberReward = 2;
                	reWardPopUp.SetActive(true);
                 	PlayerPrefs.SetInt("LikeFB", 1);
             	}
				DisableButton(coinFBLikeButton);
        		DisableButton(gemFBLikeButton);
			}
		}
	}		

	public void FBInvite()
	{
		FBLogin ();
	}
	public void FBLogin()
	{
		if (!FB.IsLoggedIn)
		{
			// "user_likes" is requested because APICallback reads the /me/likes edge.
			var perms = new List<string>(){"public_profile", "email", "user_friends", "user_likes"};
			FB.LogInWithReadPermissions(perms, LoggedIn);
		}
		else
		{
			FBAppRequest();
		}
	}
	private void LoggedIn(IResult result)
	{
		// The callback can also run after a cancelled or failed login, so FB.IsLoggedIn is checked
		// again.
		if (FB.IsLoggedIn)
		{

			RewardPopUp.isCoin = true;
			// A Facebook login pays 150 coins, whichever tab is chosen, and sets the keys that
			// OnEnable checks.
			RewardPopUp.numberReward = 150;
			reWardPopUp.SetActive(true);
			PlayerPrefs.SetInt ("FBLogin", 1);
            PlayerPrefs.SetInt("FBLoggedIn", 1);
            PlayerPrefs.SetInt("isLoginFB", 1);
            DisableButton (connectFBButton);
        }
		else
		{
			Debug.Log("User cancelled login");
		}
	}
	public void FBAppRequest()
	{
		if (!FB.IsLoggedIn) {
			FBLogin ();
		} else {
			List<object> cc = new List<object> ();
			// The "app_non_users" filter limits the request dialog to friends who do not use the
			// app yet. The sender's user id goes along as the request data.
			cc.Add ("app_non_users");		
                
			List<object> filters = cc;
			FB.AppRequest
			(
				"Cook in Cooking Scramble!",
				null,
				filters,
				null,
				null,
				AccessToken.CurrentAccessToken.UserId,
				"Invite",
				SentARequest
			);	
		}
	}
	void SentARequest(IResult response)
	{
		string resultText = string.Empty;
		// Nothing is counted when the dialog was cancelled or returned an error or an empty
		// result.
		if (String.IsNullOrEmpty(response.RawResult) == false && response.Cancelled == false && response.Error == null)
		{
			IDictionary<string, object> dict = response.ResultDictionary;
			List<object> members = (List<object>)dict["to"] as List<object>;
			// The running total is kept in "FacebookInvitesSent"; for example, 3 saved invites
			// plus 2 new recipients store 5.
			if(!PlayerPrefs.HasKey("FacebookInvitesSent"))
			{
				PlayerPrefs.SetInt("FacebookInvitesSent", members.Count);
			}
			else
			{		
				int inviteCount = PlayerPrefs.GetInt("FacebookInvitesSent");
				inviteCount += members.Count;	
				PlayerPrefs.SetInt("FacebookInvitesSent", inviteCount);
			}
			resultText = members.Count + " friends have been invited.\n You will be rewarded once\n they install the game and login.";
			
			// The invite app event is logged only in non-debug builds.
			if (!Debug.isDebugBuild)
			{
				Dictionary<string, object> inviteEvent = new Dictionary<string, object>();
				inviteEvent["fb_invite"] = PlayerPrefs.GetInt("FacebookInvitesSent");
				FB.LogAppEvent("AppInvite", valueToSum: 2, parameters: inviteEvent);
			}
		}
	}
	
	/// <summary>
	/// Saves each id under "FBInvites0", "FBInvites1" and so on, and stores the count under the
	/// same "FacebookInvitesSent" key that SentARequest adds to.
	/// </summary>
	private void SaveListToPrefs(List<string> listToSave)
	{
		List<string> list = listToSave;
		for (int i=0; i<list.Count; i++)
		{
			PlayerPrefs.SetString("FBInvites" + i, list[i]);
		}
		PlayerPrefs.SetInt("FacebookInvitesSent", listToSave.Count);	
		print("FacebookInvitesSent= " + listToSave.Count);
	}
	
	private List<string> GetListFromPrefs()
	{
		// The count key sets how many indexed entries are read back, so it must match what was
		// saved.
		int friendsCount = PlayerPrefs.GetInt("FacebookInvitesSent");
		List<string> list = new List<string>();
		for (int i=0; i<friendsCount; i++)
		{
			list.Add(PlayerPrefs.GetString("FBInvites" + i));
		}
		return list;
	}



    void OnApplicationPause(bool isPaused)
    {
        // Only a resume counts, since the Facebook page opened outside the app pauses it.
        if (!isPaused)
        {
            if (fbPageOpened)
            {
                fbPageOpened = false;
                FB.API("/me/likes?fields=id", HttpMethod.GET, APICallback);
            }

        }

    }
	#endregion

 


 
    /// <summary>
    /// Pays 100 coins or 1 gem for the video, sets GameConstan.watchAds, and disables both video
    /// buttons until the cooldown ends.
    /// </summary>
    public void RewardCallBack()
    {
        RewardPopUp.isGemVideo = true;
        if (coinChoose)
        {
            RewardPopUp.isCoin = true;
            RewardPopUp.numberReward = 100;
        }
        else
        {
            RewardPopUp.isCoin = false;
            RewardPopUp.numberReward = 1;
        }
        reWardPopUp.SetActive(true);
        GameConstan.watchAds = true;
        DisableButton(watchVideoCoinButton);
        DisableButton(watchVideoGemButon);
    }
    public void saveTimeAds()
    {
        // Saves the start and the reactivation time as OADates, plus the "show ads" flag that
        // makes Update run the countdown.
        timeToWatchNextAd = DateTime.Now.AddMinutes(_timeWatchAds);
        PlayerPrefs.SetInt("show ads", 1);
        SetDouble("startTimeVideoAds", System.DateTime.Now.ToOADate());
        SetDouble("reactivateVideoAdsTime", timeToWatchNextAd.ToOADate());
    }
    
    public void ClosedPopup()
    {
        LeanTween.scale(gameObject, Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
            gameObject.SetActive(false);
        });
        SoundManager.instance.SoundButtonClosed();
    }

    public void HidePopUp()
    {
        PopUpMS.SetActive(false);
        
        ConTentMessage.gameObject.SetActive(false);
        SoundManager.instance.SoundButtonClosed();
    }

    /// <summary>
    /// Video Ads
    /// free 100 coins
    /// </summary>
    public void watchVideoButton()
    {
            // While GameConstan.watchAds is set, the video cannot be started again.
            if (!GameConstan.watchAds)
            {
                AdsC.adsFree = "free100coins";
                AdsC.instance.showReward();
            }
    }


    // Update is called once per frame
    void Update()
    {
        // Another script raises this flag when the reward popup closes. The cooldown is saved once
        // and the flag is cleared so it is not saved again.
        if (GameConstan.ClosePupupRewardAdsFreeMenu)
        {
            saveTimeAds();
            GameConstan.ClosePupupRewardAdsFreeMenu = false;
        }
        // Same arithmetic as the heart timer: (reactivation − start) − (now − start) leaves
        // reactivation − now. For example, 3 minutes of cooldown with 1 minute gone shows "02:00".
        if (PlayerPrefs.HasKey("show ads"))
        {
            DateTime dateTimeEnd = DateTime.FromOADate(GetDouble("startTimeVideoAds"));
            DateTime dateTime = DateTime.FromOADate(GetDouble("reactivateVideoAdsTime"));
            DateTime currentDateTime = DateTime.FromOADate(System.DateTime.Now.ToOADate());
            TimeSpan timeDifference = currentDateTime.Subtract(dateTimeEnd);
            TimeSpan timeClient = dateTime.Subtract(dateTimeEnd);
            timeLeft = (timeClient - timeDifference).TotalSeconds;


            TimeWatchAds.text = string.Format("{0:00}", (timeClient - timeDifference).Minutes) + ":" + string.Format("{0:00}", (timeClient - timeDifference).Seconds);
            TimeWatchAds.gameObject.SetActive(true);
            DisableButton(watchVideoCoinButton);
            DisableButton(watchVideoGemButon);
            if (timeLeft <= 0)
            {
                DeleTeFileSave("show ads");
                DeleTeFileSave("startTimeVideoAds");
                DeleTeFileSave("reactivateVideoAdsTime");
                _timeWatchAds = 3f;
                GameConstan.watchAds = false;
                EnableButton(watchVideoCoinButton);
                EnableButton(watchVideoGemButon);
                TimeWatchAds.gameObject.SetActive(false);
            }
        }

    }
    /// <summary>
    /// Same PlayerPrefs double helpers as in BuyHeart: empty reads as 0.0, and values are stored as
    /// round-trip "R" strings.
    /// </summary>
    public static double StringToDouble(string target)
    {
        if (string.IsNullOrEmpty(target))
            return 0.0;

        return Double.Parse(target);
    }
    private static string DoubleToString(double target)
    {
        return target.ToString("R");

    }

    public static double GetDouble(string key)
    {
        return GetDouble(key, 0.0);
    }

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
}
