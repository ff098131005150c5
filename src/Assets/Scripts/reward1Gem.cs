/*
 * Closes reward popups. It grants one gem, or one heart, with sound and top-bar updates, then
 * shrinks the popup and deactivates it.
 */
using UnityEngine;

public class reward1Gem : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	public void ClosedPopup()
	{
		// Awards the gem only while the gem-reward flag is set. This method does not clear that
		// flag.
		if (GameConstan.isGemReward) {
			if (GameConstan.Earn1GemVideo) {
				GameConstan.ClosePopupEarn1GemVideo = true;
				GameConstan.Earn1GemVideo = false;
			}
			SoundManager.instance.Sound_CollectGem ();
			GameConstan.AddGem (1);
		}
		// Estimated time lets the shrink run even while the game's time scale is paused.
		LeanTween.scale(gameObject,Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
			gameObject.SetActive(false);
		});
	}
	public void ClosedPopupRewardHeart()
	{
		SoundManager.instance.SoundButtonClosed ();
		addHeart(1);
		if (GameConstan.whenNoheart) {
			// If the popup was opened because the player had no hearts, it opens the level that
			// was waiting for unlock and clears that request.
			BuyHeart.intance.showLevel (GameConstan.LevelUnlockWhenNoHeart);
			GameConstan.whenNoheart = false;
		}
		LeanTween.scale(gameObject,Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
			gameObject.SetActive(false);
		});
	}
	/// <summary>
	/// Adds nothing when hearts are exactly 5, or exactly 3 without the BoostShopHeart key.
	/// Otherwise it adds the hearts and refreshes the top bar's heart and gem displays.
	/// </summary>
	public void addHeart(int number){
		SoundManager.instance.SoundButtonClick ();
		if (GameConstan.GetHeart () == 5) {
			return;
		}
		if (GameConstan.GetHeart () == 3 && !PlayerPrefs.HasKey ("BoostShopHeart")) {
			return;
		}
		GameConstan.AddHeart(number);
		TopBarMap.instance.updateHeart ();
		TopBarMap.instance.txtGems.text = GameConstan.GetGem ().ToString ();
	}
}
