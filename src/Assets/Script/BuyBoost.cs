/*
 * Confirmation popup that buys the boost named by the kindBoost string for 5 gems. With fewer than
 * 5 gems it closes and opens the gem shop instead. Otherwise it adds 3 uses, refreshes the
 * matching boost slot and the gem text, and closes.
 */
using UnityEngine;

public class BuyBoost : MonoBehaviour
{
	public static BuyBoost instance;
	[SerializeField] GameObject GemShop;
	public string kindBoost;

	void OnEnable ()
	{
		instance = this;
		// The scale tween uses estimated time, so it still plays while the game's time scale is
		// paused.
		LeanTween.scale (gameObject, Vector3.one, 0.2f).setUseEstimatedTime (true).setEase (LeanTweenType.easeOutBack);
	}

	public void ClickBuyBoost ()
	{
		SoundManager.instance.SoundButtonClick ();
		// This threshold equals the 5 gems deducted in each case below.
		if (GameConstan.GetGem () < 5) {
			GemShop.SetActive (true);
			// Scale is zeroed so the OnEnable tween grows the popup from nothing the next time it
			// opens.
			gameObject.transform.localScale = Vector3.zero;
			gameObject.SetActive (false);
		} else {
			switch (kindBoost) {
			case "NotFire":
				// A purchase happens only when the current stock is zero. With stock remaining, or
				// with an unmatched kindBoost, no gems are spent, but the popup still closes.
				if (GameConstan.GetNumberNotFire () == 0) {
					GameConstan.AddNumberNotFire (3);
					GameConstan.AddGem (-5);
					NotFireBoost.instance.Refresh ();
					TopBarMap.instance.txtGems.text = "" + GameConstan.GetGem ();
				}
				break;
			case "DoubleCoin":
				if (GameConstan.GetNumberDoubleCoin () == 0) {
					GameConstan.AddNumberDoubleCoin (3);
					GameConstan.AddGem (-5);
					BoostDoubleCoin.instance.Refresh();
					TopBarMap.instance.txtGems.text = "" + GameConstan.GetGem ();
				}
				break;
			case "FastCook":
				if (GameConstan.GetNumberFastCook () == 0) {
					GameConstan.AddNumberFastCook (3);
					GameConstan.AddGem (-5);
					BoostFastCook.instance.Refresh ();
					TopBarMap.instance.txtGems.text = "" + GameConstan.GetGem ();
				}
				break;
			}

			gameObject.SetActive (false);

		}
	}

	public void ClosedPopup ()
	{
		LeanTween.scale (gameObject, Vector3.zero, 0.2f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
			gameObject.SetActive (false);
		});
		SoundManager.instance.SoundButtonClosed ();
	}
}
