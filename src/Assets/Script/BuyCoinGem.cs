/*
 * Coin or gem purchase popup; isGemPopup selects which one. Without internet it refuses to open
 * and shows a not-enough-gem or not-enough-coin notice instead. Otherwise it sets
 * GameSetting.is_IAP_Screen, scales in, and hides the starter pack button once the pack has been
 * bought. Closing clears that flag and restores whichever GameManage customer-buy popup it
 * covered.
 */
using UnityEngine;
using UnityEngine.UI;
 
[RequireComponent(typeof(InternetReachabilityVerifier))]
public class BuyCoinGem : MonoBehaviour
{
	public GameObject starterPack,starterPackBtn;
	public GameObject freePanel;
    public bool isGemPopup;
	void OnEnable ()
	{
        SoundManager.instance.SoundButtonClick ();
        if (!SkeletonIRVExample.HasInternet () && isGemPopup)
        {
            GameSetting.PopupNotEnoughGem();
            // Scale is zeroed before deactivation so the scale-in tween starts from zero on the
            // next enable.
            transform.localScale = Vector3.zero;
            gameObject.SetActive(false);
            return;
        }
        else if (!SkeletonIRVExample.HasInternet() && !isGemPopup)
        {
            GameSetting.PopupNotEnoughCoin();
            transform.localScale = Vector3.zero;
            gameObject.SetActive(false);
            return;
        }
        
        GameSetting.is_IAP_Screen = true;
		LeanTween.scale (gameObject, Vector3.one, 0.2f).setUseEstimatedTime (true).setEase (LeanTweenType.easeOutBack);

		SoundManager.instance.SoundButtonClick ();

		// A value of 1 for is_buy_starter_pack marks the pack as bought. The button reference is
		// checked because it may be unassigned.
		if (PlayerPrefs.GetInt("is_buy_starter_pack") == 1 && starterPackBtn) {
			starterPackBtn.SetActive (false);
		}
	}

	void Update() {
		if (starterPackBtn != null) {
			// This check runs every frame, so the button disappears as soon as a purchase records
			// the flag while the popup is open.
			if (starterPackBtn.activeInHierarchy && PlayerPrefs.GetInt("is_buy_starter_pack") == 1 && starterPackBtn) {
				starterPackBtn.SetActive (false);
			}
		}
	}

	public void ClosedPopup ()
	{
		GameSetting.is_IAP_Screen = false;
		// When a GameManage instance exists, the popup hides at once and restores the scale of
		// _CusBuy if it is active, otherwise of _CusBuyTime. Without one, it shrinks with a tween.
		if (GameManage.instance) {
			if (GameManage.instance._CusBuy.activeInHierarchy) {
				GameManage.instance._CusBuy.transform.localScale = Vector3.one;
			} else {
				GameManage.instance._CusBuyTime.transform.localScale = Vector3.one;
			}
			gameObject.SetActive (false);
			transform.localScale = Vector3.zero;
		} else {
			LeanTween.scale (gameObject, Vector3.zero, 0.2f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
				gameObject.SetActive (false);
			});
		}
		SoundManager.instance.SoundButtonClosed ();
		
	}

	public void addMoreCoin ()
	{
		// Both add methods only redraw the top bar totals, and only when a top bar exists.
		if (TopBarMap.instance != null) {
			TopBarMap.instance.updateCoinGem ();
		}     
	}

	public void addMoreGem ()
	{
		if (TopBarMap.instance != null) {
			TopBarMap.instance.updateCoinGem ();
		}
	}

	public void activeStarterPack() {
		SoundManager.instance.SoundButtonClick ();
		starterPack.SetActive (true);
	}

}
