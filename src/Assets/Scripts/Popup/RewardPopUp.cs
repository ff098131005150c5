/*
 * Shows a coin or gem reward popup. Callers set the static numberReward, and optionally
 * isGemVideo, before enabling it, and the coin-or-gem choice is copied from FreeCoinGem.coinChoose
 * on enable. Closing credits the amount through GameConstan, then scales the popup out and
 * deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardPopUp : MonoBehaviour {
	public static bool isCoin, isGemVideo;
	public static bool IsHeartVideo;
	public static int numberReward;
	public Text textNumber;
	public GameObject iconCoin, iconGem;
	public static RewardPopUp intance;
	// Use this for initialization
	void OnEnable(){
		intance = this;
		// Estimated time keeps this pop-in animation running independently of the game's time
		// scale.
		LeanTween.scale(gameObject, Vector3.one, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutBack);
		SoundManager.instance.SoundButtonClick();
		isCoin = FreeCoinGem.coinChoose;
		textNumber.text = numberReward + "";
		if (isCoin) {
			iconCoin.SetActive (true);
			iconGem.SetActive (false);
			textNumber.text = "x " + numberReward;
		} else {
			iconCoin.SetActive (false);
			iconGem.SetActive (true);
			textNumber.text = "x " + numberReward;
		}
	}

	void Start () {

    }

	public void ClosedPopup(){
		if (isGemVideo) {
			GameConstan.ClosePupupRewardAdsFreeMenu = true;
			isGemVideo = false;
		}
		if (isCoin) {
			GameConstan.AddCoin (numberReward);
		} else {
			GameConstan.AddGem (numberReward);
		}
		LeanTween.scale(gameObject, Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(
			() =>{
				gameObject.SetActive(false);
			});
		SoundManager.instance.SoundButtonClosed();
	}
	
}
