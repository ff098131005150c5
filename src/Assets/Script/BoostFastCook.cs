/*
 * Drives the fast-cook boost slot. On enable it shows a lock until the startBoost3 key exists;
 * otherwise it shows the item dimmed, with either a buy button or a use counter read from
 * GameConstan's stored count. Clicking the item toggles GameConstan.fastCooking. BuyBoost and
 * BuyBoostShop call Refresh on the static instance after adding stock.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BoostFastCook : MonoBehaviour
{
	
	/// <summary>
	/// After OnEnable only one of imageLock and itemBoost is active.
	/// </summary>
	public Image imageLock, itemBoost;
	public Text numberText;
	[SerializeField] GameObject btnBuyBoost, UsedBoost;
	[SerializeField] GameObject popUpBuyBoost;
	public bool isUsed;
	
	public static BoostFastCook instance;
	int numberBoost;

	void OnEnable ()
	{
		if (!PlayerPrefs.HasKey ("startBoost3")) {
			imageLock.gameObject.SetActive (true);
			itemBoost.gameObject.SetActive (false);
		} else {
			imageLock.gameObject.SetActive (false);
			itemBoost.gameObject.SetActive (true);
			// Alpha 0.4 marks the boost as not selected; ClickUsed raises it to 1 when the player
			// toggles it on.
			itemBoost.color = new Color (1, 1, 1, 0.4f);

			//set giá trị
			if (TutorialController.HasTutorial ("TutorialBoost3")) {
				// During the TutorialBoost3 tutorial the slot receives 4 uses, is shown at full
				// colour and plays the reveal animation.
				GameConstan.AddNumberFastCook (4);
				itemBoost.color = new Color (1, 1, 1, 1);
				StartCoroutine (AnimationOpen ());
			}
			numberBoost = GameConstan.GetNumberFastCook ();
			// With zero stock the buy button replaces the use counter, and ClickUsed then returns
			// without doing anything.
			if (numberBoost == 0) {
				btnBuyBoost.SetActive (true);
				UsedBoost.SetActive (false);
			} else {
				btnBuyBoost.SetActive (false);
				UsedBoost.SetActive (true);
				if (numberBoost == 4) numberText.text = "x3";
				else numberText.text = "x" + numberBoost;
			}
		}

		// Each enable resets the selection and the global flag, so a boost chosen on an earlier
		// showing does not carry over.
		instance = this;
		isUsed = false;
		GameConstan.fastCooking = false;
	}

	public void Refresh ()
	{
		numberBoost = GameConstan.GetNumberFastCook ();
		if (numberBoost == 0) {
			btnBuyBoost.SetActive (true);
			UsedBoost.SetActive (false);
		} else {
			btnBuyBoost.SetActive (false);
			UsedBoost.SetActive (true);
			numberText.text = "x" + numberBoost;
		}
	}

	public void ClickUsed ()
	{
		SoundManager.instance.SoundButtonClick ();
		if (numberBoost == 0)
			return;
		// Each click flips the selection; two clicks leave fastCooking false again. The stored
		// count is not decremented here.
		isUsed = !isUsed;
		if (isUsed) {
			itemBoost.color = new Color (1, 1, 1, 1);
			GameConstan.fastCooking = true;
		} else {
			itemBoost.color = new Color (1, 1, 1, 0.4f);
			GameConstan.fastCooking = false;
		}
	}

	public void ClickBuy ()
	{
		SoundManager.instance.SoundButtonClick ();
		popUpBuyBoost.SetActive (true);

	}
	
	IEnumerator AnimationOpen ()
	{
		// After 0.8 s the slot stretches to 1.2 x 1.1 over 0.3 s, then eases back to scale 1 over
		// another 0.3 s.
		yield return new WaitForSeconds (0.8f);
		LeanTween.scale (gameObject, new Vector3 (1.2f, 1.1f, 1f), 0.3f)
		.setEase (LeanTweenType.easeInBack).setOnComplete (() => {
			LeanTween.scale (gameObject, Vector3.one, 0.3f)
				.setEase (LeanTweenType.easeOutBack);
		});
		// The star effect is parented to the slot with unit scale and zero local position, so it
		// sits centred on the slot.
		GameObject starUpgrade = Instantiate (Resources.Load ("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
		starUpgrade.transform.parent = transform;
		starUpgrade.transform.localScale = Vector3.one;
		starUpgrade.transform.localPosition = Vector3.zero;
		starUpgrade.SetActive (true);

		TutorialMap.instance.SetStep (7);
	}
}
