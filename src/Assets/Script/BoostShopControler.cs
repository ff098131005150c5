/*
 * Animates the boost shop popup in and out with LeanTween on estimated time. When the is_buy_life
 * preference equals 1, it shows five hearts and hides the buy button.
 */
using UnityEngine;

public class BoostShopControler : MonoBehaviour {
	public GameObject btnBuy;
	public UnityEngine.UI.Text numberHeart;

	void OnEnable() {
		SoundManager.instance.SoundButtonClick ();
		LeanTween.scale( gameObject, Vector3.one, 0.2f).setUseEstimatedTime (true).setEase(LeanTweenType.easeOutBack);

		if (PlayerPrefs.GetInt("is_buy_life") == 1) {
			numberHeart.text = "5";
			btnBuy.SetActive (false);
		}
	}

	public void closeBoostShop() {
		SoundManager.instance.SoundButtonClosed();
		LeanTween.scale( gameObject, Vector3.zero, 0.2f).setUseEstimatedTime (true).setEase(LeanTweenType.easeInBack).setOnComplete (()=>{
			gameObject.SetActive(false);
		});
	}
}
