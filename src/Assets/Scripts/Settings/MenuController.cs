/*
 * Handles menu start-up: it counts app launches, loads a property-list config into PlayerPrefs and
 * may show a custom popup once per day. Start registers notifications and then calls
 * checkNewVersion, which caches the plist text under KEY_CONTENT_PLIST. Start parses that text
 * again to read AdsOnMenu, so the call must come first. The remaining members handle Facebook SDK
 * init callbacks, the unlock-all-levels toggle, a store link and delayed music playback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using Facebook.Unity;
using System;
using UnityEngine.UI;
using PlistCS;

public class MenuController : MonoBehaviour {
	public Text nameBtnUnlockAll;
	private bool statusBtnUnlockAllLevel = true;
	public AudioSource audio;
	// Use this for initialization
	void Start () {
		GameSetting.RegisterForNotification();
		checkNewVersion ();
		// The launch counter is 1 on the first run and grows by one on each later Start, giving 1,
		// 2, 3 and so on.
		if(!PlayerPrefs.HasKey("NumberOpenGame")){
			PlayerPrefs.SetInt("NumberOpenGame",1);
		}else{
			int a = PlayerPrefs.GetInt ("NumberOpenGame") + 1;
			PlayerPrefs.SetInt ("NumberOpenGame", a);
		}
		// Indexing a key the plist lacks throws KeyNotFoundException, so every key read here and
		// in checkNewVersion must be present in the file.
		Dictionary<string,object> dict = (Dictionary<string,object>)Plist.readPlistSource(PlayerPrefs.GetString("KEY_CONTENT_PLIST"));
		PlayerPrefs.SetString ("AdsOnMenu", dict ["AdsOnMenu"].ToString ());
			
		string isShowAdsOnMenu = PlayerPrefs.GetString ("AdsOnMenu");
		if (isShowAdsOnMenu == "ON" && PlayerPrefs.GetInt ("NumberOpenGame") >= 2) {
		}
	}

	void checkNewVersion(){
		// A plist at the path stored under PATH_PLIST takes priority; otherwise the copy bundled
		// under the Raw data folder is read.
		if(File.Exists(PlayerPrefs.GetString("PATH_PLIST"))){
		PlayerPrefs.SetString ("KEY_CONTENT_PLIST", File.ReadAllText (PlayerPrefs.GetString("PATH_PLIST")));
		}else{
			PlayerPrefs.SetString ("KEY_CONTENT_PLIST", File.ReadAllText (Application.dataPath + "/Raw/KitchenCookingGame.plist"));
		}
		Dictionary<string,object> dict = (Dictionary<string,object>)Plist.readPlistSource(PlayerPrefs.GetString("KEY_CONTENT_PLIST"));
		Debug.Log ("Content of plist menu::" + PlayerPrefs.GetString ("KEY_CONTENT_PLIST"));
		Debug.Log("Version code:::"+PlayerPrefs.GetString("Version")); 
		PlayerPrefs.SetString ("custom_popup_name", dict ["custom_popup_name"].ToString ());
		PlayerPrefs.SetString ("custom_popup_text", dict ["custom_popup_text"].ToString ());
		PlayerPrefs.SetString ("custom_popup_url", dict ["custom_popup_url"].ToString ());
		PlayerPrefs.SetString ("CanshowCustomPopup", dict ["CanshowCustomPopup"].ToString ());
		PlayerPrefs.SetString ("Version", dict ["Version"].ToString ());
		// The popup is considered only when the plist's Version equals the running app version and
		// CanshowCustomPopup is YES.
		if(PlayerPrefs.GetString("Version") != Application.version){
		
		} else if (PlayerPrefs.GetString ("CanshowCustomPopup") == "YES") {
			int currentDay = DateTime.Now.Day; //Now day
			// Only the day of the month is stored. A popup shown on the 5th is suppressed for the
			// rest of that day, and also on the 5th of a later month if no popup was shown in
			// between.
			if (!PlayerPrefs.HasKey ("ShowCustomPopUp") ||  currentDay != PlayerPrefs.GetInt ("ShowCustomPopUp")) {
				GameSetting.customPopup (PlayerPrefs.GetString("custom_popup_name"), PlayerPrefs.GetString ("custom_popup_text"), PlayerPrefs.GetString ("custom_popup_url"));
				PlayerPrefs.SetInt ("ShowCustomPopUp", currentDay);
			}
		}
	}

	private void OnInitComplete()
	{
		string logMessage = string.Format("OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'",FB.IsLoggedIn,FB.IsInitialized);
		FB.ActivateApp();

		FB.Mobile.ShareDialogMode = ShareDialogMode.AUTOMATIC;

		var appId = new Dictionary<string, object>();
		appId["app_activated"] ="FBActivated";
		FB.LogAppEvent("fb_mobile_activate_app", 1, appId);

		FB.Mobile.FetchDeferredAppLinkData(CallBack);
	}
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Success Response: OnHideUnity Called " + isGameShown);
	}
	void CallBack(IAppLinkResult result)
	{
		if (result.Error == null)
		{
			if (result.TargetUrl != null)
			{
			}
		}
		else{}

	}
	
	public void ClickUnlock(){
		// The flag starts true, so the first click sets unlock_aLl_level to false and shows Close
		// All Level.
		statusBtnUnlockAllLevel = !statusBtnUnlockAllLevel;
			if (statusBtnUnlockAllLevel) {
				
				nameBtnUnlockAll.text = "Unlock All Level";
				GameSetting.unlock_aLl_level = true;
			} else {
				nameBtnUnlockAll.text = "Close All Level";
				GameSetting.unlock_aLl_level = false;
			
		}
	}

	public void cancelButton()  {
		SoundManager.instance.SoundButtonClick();
	}

	public void openNewVersionFromAppStore(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.renvevan.kitchencookingrestaurant");
	}
	IEnumerator playMusic(){
		yield return new WaitForSeconds (0.1f);
		audio.Play();
	}
}
