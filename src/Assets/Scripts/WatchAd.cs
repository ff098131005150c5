/*
 * Runs a rewarded-video popup that grows in when enabled and shrinks out on close. WatchVideo
 * checks connectivity, then either asks AdsC to show a reward ad or swaps to the no-internet
 * popup. RewardGemForVideo sets the gem-reward flags, hides this popup, shows the reward popup and
 * disables the watch button. Static helpers store doubles in PlayerPrefs as strings.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class WatchAd : MonoBehaviour {


	#region Declaration

	public GameObject ReWardPopUp;
	public GameObject NoInternet;
	public GameObject DelayTimePopup;
	public Text TimeWatchAds;
	private DateTime timeToWatchNextAd;
	public Button WatchAdsPopup;
	private double timeLeft;
    #endregion
    #region Unity Callbacks
    void OnEnable(){
		// Closed leaves the scale at zero, so scaling back to one here is what makes the popup
		// visible when it is shown again.
		LeanTween.scale(gameObject, Vector3.one, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutBack);
		SoundManager.instance.SoundButtonClick();
	}

	void Start () {
	
	}

	void Update () {
   	}
#endregion


	public void WatchVideo(){
		SoundManager.instance.SoundButtonClick();
		if (gameObject) {
			
			Debug.Log ("it's show ads here");  
			if (SkeletonIRVExample.HasInternet ()) {
				AdsC.adsFree = "free1gem";
				AdsC.instance.showReward ();
			} else {
				ContentInternet ();
				print ("no internet");
			}
		}
		 
	}

	public void RewardGemForVideo() {
    	GameConstan.isGemReward = true;
		GameConstan.isHeartReward = false;
		gameObject.SetActive(false); 
		watchVideoForEarn.isGem = true;
        	ReWardPopUp.SetActive(true);
                 GameConstan.Earn1GemVideo = true;
        DisableButton(WatchAdsPopup);

    }

	void ContentInternet() {
		 
		gameObject.SetActive(false);
		GameSetting.showNoInternetPopup();
	}

	public void saveTimeAds(){

		}

	public void Closed(){
		LeanTween.scale(gameObject, Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(
			() =>{
				gameObject.SetActive(false);
			});
		SoundManager.instance.SoundButtonClosed();
	}

    void DisableButton(Button button) {
		// GetComponent on the button returns the Image on the button's own GameObject. This hides
		// the whole button, and disabling the component blocks clicks as well.
		button.GetComponent<Image>().gameObject.SetActive(false);
		button.enabled = false;
	}

	void EnableButton(Button button)  {
		button.GetComponent<Image>().gameObject.SetActive(true);
		button.enabled = true;
	}


	/// <summary>
	/// Null or empty strings give 0. Any other text goes to Double.Parse, which throws on
	/// non-numeric input.
	/// </summary>
	public static double StringToDouble(string target) {
		// Handle String.Empty and null
		if (string.IsNullOrEmpty(target)) {
			return 0;
		}
		// Format value as Double
		return Double.Parse(target);
	}

	/// <summary>
	/// The R format writes a string that parses back to the same double, so 0.1 stays 0.1 after
	/// SetDouble and GetDouble.
	/// </summary>
	static string DoubleToString(double target) {
		// Store as a Round-Trip value
		return target.ToString("R");
	}

	public static double GetDouble(string key) {
		// Return default value of 0
		return GetDouble(key, 0);
	}

	public static double GetDouble(string key, double defaultValue) {
		// Only handle as String
		string _defaultValue = DoubleToString(defaultValue);
		// The default is turned into a string first, so a missing key parses back to that same
		// default value.
		return StringToDouble(PlayerPrefs.GetString(key, _defaultValue));
	}

	public static void SetDouble(string key, double value) {
		// Only handle as String
		PlayerPrefs.SetString(key, DoubleToString(value));
	}

	public static void DeleTeFileSave(string key){
		PlayerPrefs.DeleteKey (key);
	}

}
