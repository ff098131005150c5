/*
 * Shop popup that sells the boost chosen by kindBoost for the gem price in cost. Opening shows the
 * black backdrop, resets the scale and slides the panel to x = 0. Every close path hides the
 * backdrop, shrinks the panel and parks it at x = -1024, so the next OnEnable can slide it in
 * again. A purchase adds 3 uses through GameConstan and updates the matching itemBoost entry. It
 * also refreshes the map boost slot when one exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBoostShop : MonoBehaviour
{
	public static BuyBoostShop instance;
	public KindBoost kindBoost;
	public int cost;
	public GameObject buyCoinGem;
	public GameObject bgBlack;
	public ItemBoostShop[] itemBoost;
	public Text title;
	public Text textContent;

	void OnEnable ()
	{
		instance = this;
		bgBlack.SetActive (true);
		this.transform.localScale = Vector3.one;
		LeanTween.moveLocalX (gameObject, 0, 0.1f).setEase (LeanTweenType.easeInOutSine);
	}

	public void ButtonOk ()
	{
		SoundManager.instance.SoundButtonClick ();

		// Only a price strictly above the gem total opens the coin and gem panel. With cost 5 and
		// 5 gems the purchase goes through and leaves 0.
		if (cost > GameConstan.GetGem ()) {
			buyCoinGem.SetActive (true);
			gameObject.SetActive (false);
		} else {
			switch (kindBoost) {
				
			// These three kinds grant and charge nothing, but the popup still closes below.
			case KindBoost.BoostTimer:
				break;
			
			case KindBoost.BoostCustomer:
				break;
			
			case KindBoost.BoostHeart:
				break;

			case KindBoost.Boost1:
				GameConstan.AddNumberNotFire (3);
				GameConstan.AddGem (-cost);
				// Indices 2, 3 and 4 belong to Boost1, Boost2 and Boost3, so itemBoost needs at
				// least five entries.
				itemBoost [2].updateState ();
                // The slot's static instance is set only once it has been enabled, so it may be
                // null when the shop opens elsewhere.
                if (NotFireBoost.instance != null){
                    NotFireBoost.instance.Refresh ();
                }
				TopBarMap.instance.updateCoinGem ();
				break;

			case KindBoost.Boost2:
				GameConstan.AddNumberDoubleCoin (3);
				GameConstan.AddGem (-cost);
				itemBoost [3].updateState ();
                if (BoostDoubleCoin.instance != null){
                    BoostDoubleCoin.instance.Refresh ();
                }
				TopBarMap.instance.updateCoinGem ();
				break;

			case KindBoost.Boost3:
				GameConstan.AddNumberFastCook (3);
				GameConstan.AddGem (-cost);
				itemBoost [4].updateState ();
                if (BoostFastCook.instance != null) {
                    BoostFastCook.instance.Refresh ();
                }
				TopBarMap.instance.updateCoinGem ();
				break;
			}

			bgBlack.SetActive (false);
			LeanTween.scale (gameObject, Vector3.zero, 0.18f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
				// The position reset runs in the completion callback, after the shrink finishes.
				transform.localPosition = new Vector3 (-1024, 0, 0);
				gameObject.SetActive (false);
			});

		}
	}

	public void Closed ()
	{
		bgBlack.SetActive (false);
		LeanTween.scale (gameObject, Vector3.zero, 0.18f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
			transform.localPosition = new Vector3 (-1024, 0, 0);
			gameObject.SetActive (false);
		});
		SoundManager.instance.SoundButtonClosed ();
	}
}
