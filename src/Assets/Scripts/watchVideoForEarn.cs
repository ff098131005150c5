/*
 * Shows the popup that offers a video reward. On enable it shows the heart or gem icon and the
 * amount. On close it grants that reward, clears its flag and shrinks the popup away.
 */
using UnityEngine;
using UnityEngine.UI;

public class watchVideoForEarn : MonoBehaviour {
	public Text textNumber;
	public static bool isGem;
	public static bool isHeart;
	public GameObject iconGem;
	public GameObject iconHeart;
	public static int numberReward = 0;
	public static watchVideoForEarn intance;
	void Start()
	{
	}
	void Update()
	{
	}
	void OnEnable()
	{
		// Each enable makes this popup the one that the static intance field refers to.
		intance = this;
		LeanTween.scale (gameObject, Vector3.one, 0.2f).setUseEstimatedTime (true).setEase (
			LeanTweenType.easeOutBack);
		
		SoundManager.instance.SoundButtonClick ();
		// This shows the previous amount, and either reward flag below overwrites it with "x 1".
		textNumber.text = numberReward + "";
		if (GameConstan.isHeartReward) {
			iconHeart.SetActive (true);
			iconGem.SetActive (false);
			numberReward = 1;
			textNumber.text = "x "+numberReward;
		}
		// The gem check runs after the heart check, so when both flags are set the gem icon stays
		// shown.
		if (GameConstan.isGemReward) {
			iconGem.SetActive (true);
			iconHeart.SetActive (false);
			numberReward = 1;
			textNumber.text = "x "+numberReward;
		}
		
	}
	/// <summary>
	/// Grants the heart before the gem. Each flag is cleared after its reward so a later popup does
	/// not pay the reward again.
	/// </summary>
	public void ClosedPopup()
	{
		if (GameConstan.isHeartReward) {
			SoundManager.instance.SoundButtonClosed ();
			addHeart (numberReward);
			GameConstan.isHeartReward = false;
			if (GameConstan.whenNoheart) {
				BuyHeart.intance.showLevel (GameConstan.LevelUnlockWhenNoHeart);
				GameConstan.whenNoheart = false;
			}
		}
		if (GameConstan.isGemReward) {
			if (GameConstan.Earn1GemVideo) {
				GameConstan.ClosePopupEarn1GemVideo = true;
				GameConstan.Earn1GemVideo = false;
			}
			SoundManager.instance.Sound_CollectGem ();
			GameConstan.AddGem (numberReward);
			GameConstan.isGemReward = false;
		}
		LeanTween.scale (gameObject, Vector3.zero, 0.2f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (()=>{
			gameObject.SetActive (false);
		});
	}
	/// <summary>
	/// Uses the same heart rules as the gem popup: nothing is added at exactly 5 hearts, or at
	/// exactly 3 without the BoostShopHeart key.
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
