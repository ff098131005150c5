/*
 * Runs the upgrade popup for one restaurant-3 item. OnEnable shows the backdrop, clears the
 * success flag and slides the popup in. Upgrade raises the GameSetting counter chosen by
 * _typeName, up to a cap of 3. It only does so when coins and gems both cover the price, saves the
 * level to PlayerPrefs and charges both currencies. After a purchase it refreshes the top bar,
 * animates the matching DragProductUpgrade3 and shrinks the popup away. If the player can't afford
 * it, it opens a coin or gem purchase panel instead. Closed hides the popup the same way, only
 * faster.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetInfoProduct3 : MonoBehaviour {
	/// <summary>
	/// Chooses which GameSetting counter and PlayerPrefs key Upgrade changes.
	/// </summary>
	public Product_Type3 _typeName;
	/// <summary>
	/// New cooking time stored by Upgrade only for Pan_Burrito, Pan_Taco and MachineNacho; the
	/// other types ignore it.
	/// </summary>
	public int setNew;
	public int _price;
	/// <summary>
	/// The gem cost is charged by passing its negative to AddGem.
	/// </summary>
	public int _priceGem;
	/// <summary>
	/// Cleared on every enable, so a purchase made on an earlier opening isn't counted again.
	/// </summary>
	private bool buySuccessful = false;
	//UI
	public Text nameItem;
	/// <summary>
	/// Compared with DragProductUpgrade3.idProduct to find the shop item to refresh and animate
	/// after a purchase.
	/// </summary>
	public int idProductItem;
	//Buy Coin or Gem
	[SerializeField]
	private GameObject buyCoin,buyGem;
	[SerializeField]
	private GameObject bgBlack;

	/// <summary>
	/// Restores scale one because both exits shrink the popup to zero, then tweens it from the
	/// parked x of -1024 back to 0 over 0.1 s.
	/// </summary>
	void OnEnable(){
		bgBlack.SetActive (true);
		buySuccessful = false;
		transform.localScale = Vector3.one;
		LeanTween.moveLocalX (gameObject, 0, 0.1f).setEase (LeanTweenType.easeInOutSine);
	}

	/// <summary>
	/// The click sound plays even when the item is already at the cap. Example: Round_Pan_Num 1,
	/// 200 coins, _price 150 and _priceGem 0 give level 2. R3_Pan1Up saves 2, coins drop by 150 and
	/// numberIndex becomes 2.
	/// </summary>
	public void Upgrade(){
		SoundManager.instance.SoundButtonClick ();
		int numberIndex = 0;
		// Every case follows the same pattern. At level 3 it returns at once, with no purchase
		// panel and the popup left open. Otherwise it needs both currencies, increments the level,
		// saves it under its own key, charges both and records the new level.
		switch (_typeName) {
		case Product_Type3.Pan_Burrito:
			if (GameSetting.Round_Pan_Num == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.Round_Pan_Num = GameSetting.Round_Pan_Num + 1;
				PlayerPrefs.SetInt ("R3_Pan1Up", GameSetting.Round_Pan_Num);
				PlayerPrefs.SetInt ("R3_TimeBurrito", setNew);
				GameSetting.R3_TimeBurrito = setNew;
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.Round_Pan_Num;
			}
			break;
		case Product_Type3.Pan_Taco:
			if (GameSetting.Square_Pan_Num == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.Square_Pan_Num = GameSetting.Square_Pan_Num + 1;
				PlayerPrefs.SetInt ("R3_Pan2Up", GameSetting.Square_Pan_Num);
				PlayerPrefs.SetInt ("R3_TimeTaco", setNew);
				GameSetting.R3_TimeTaco = setNew;
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.Square_Pan_Num;
			}
			break;
		case Product_Type3.Dish_Burrito:
			// Dish_Burrito raises Dish_Bugger_Num, the counter ItemLockDish3 uses to remove
			// burrito slot locks.
			if (GameSetting.Dish_Bugger_Num == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.Dish_Bugger_Num = GameSetting.Dish_Bugger_Num + 1;
				PlayerPrefs.SetInt ("R3_Disk1Up", GameSetting.Dish_Bugger_Num);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.Dish_Bugger_Num;
			}
			break;
		case Product_Type3.Dish_Taco:
			// Dish_Taco raises Dish_Hotdog_Num, which ItemLockDish3 uses for taco slot locks.
			if (GameSetting.Dish_Hotdog_Num == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.Dish_Hotdog_Num = GameSetting.Dish_Hotdog_Num + 1;
				PlayerPrefs.SetInt ("R3_Disk2Up", GameSetting.Dish_Hotdog_Num);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.Dish_Hotdog_Num;
			}
			break;
		case Product_Type3.Burrito:
			if (GameSetting.R3_BurritoUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_BurritoUp = GameSetting.R3_BurritoUp + 1;
				PlayerPrefs.SetInt ("R3_BurritoUp", GameSetting.R3_BurritoUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_BurritoUp;
			}
			break;
		case Product_Type3.Taco:
			if (GameSetting.R3_TacoUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_TacoUp = GameSetting.R3_TacoUp + 1;
				PlayerPrefs.SetInt ("R3_TacoUp", GameSetting.R3_TacoUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_TacoUp;
			}
			break;
		case Product_Type3.Meat:
			if (GameSetting.R3_Meat2Up == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_Meat2Up = GameSetting.R3_Meat2Up + 1;
				PlayerPrefs.SetInt ("R3_Meat2Up", GameSetting.R3_Meat2Up);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_Meat2Up;
			}
			break;
		case Product_Type3.Cheese:
			if (GameSetting.R3_Cheese2Up == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_Cheese2Up = GameSetting.R3_Cheese2Up + 1;
				PlayerPrefs.SetInt ("R3_Cheese2Up", GameSetting.R3_Cheese2Up);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_Cheese2Up;
			}
			break;
		case Product_Type3.Guacaole:
			if (GameSetting.R3_GuacaoleUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_GuacaoleUp = GameSetting.R3_GuacaoleUp + 1;
				PlayerPrefs.SetInt ("R3_GuacaoleUp", GameSetting.R3_GuacaoleUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_GuacaoleUp;
			}
			break;
		case Product_Type3.Chilli:
			if (GameSetting.R3_ChilliUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_ChilliUp = GameSetting.R3_ChilliUp + 1;
				PlayerPrefs.SetInt ("R3_ChilliUp", GameSetting.R3_ChilliUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_ChilliUp;
			}
			break;
		// Coke reads and writes GameSetting.CokeUp but saves it under the key R3_CokeUp.
		case Product_Type3.Coke:
			if (GameSetting.CokeUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.CokeUp = GameSetting.CokeUp + 1;
				PlayerPrefs.SetInt ("R3_CokeUp", GameSetting.CokeUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.CokeUp;
			}
			break;
		case Product_Type3.Soda:
			if (GameSetting.R3_Soda2Up == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_Soda2Up = GameSetting.R3_Soda2Up + 1;
				PlayerPrefs.SetInt ("R3_Soda2Up", GameSetting.R3_Soda2Up);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_Soda2Up;
			}
			break;
		case Product_Type3.Yorgurt:
			if (GameSetting.R3_YorgurtUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_YorgurtUp = GameSetting.R3_YorgurtUp + 1;
				PlayerPrefs.SetInt ("R3_YorgurtUp", GameSetting.R3_YorgurtUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_YorgurtUp;
			}
			break;
		case Product_Type3.Salad:
			if (GameSetting.R3_SaladUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_SaladUp = GameSetting.R3_SaladUp + 1;
				PlayerPrefs.SetInt ("R3_SaladUp", GameSetting.R3_SaladUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_SaladUp;
			}
			break;
		// Like the pan upgrades, this one also stores setNew as the new machine time, both in
		// PlayerPrefs and in GameSetting.
		case Product_Type3.MachineNacho:
			if (GameSetting.R3_MachineNachoUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_MachineNachoUp = GameSetting.R3_MachineNachoUp + 1;
				PlayerPrefs.SetInt ("R3_MachineNachoUp", GameSetting.R3_MachineNachoUp);
				PlayerPrefs.SetInt ("R3_TimeMachineNacho", setNew);
				GameSetting.R3_TimeMachineNacho = setNew;
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_MachineNachoUp;
			}
			break;
		case Product_Type3.Nacho:
			if (GameSetting.R3_NachoUp == 3) {
				return;
			}
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem()>=_priceGem) {
				GameSetting.R3_NachoUp = GameSetting.R3_NachoUp + 1;
				PlayerPrefs.SetInt ("R3_NachoUp", GameSetting.R3_NachoUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
				numberIndex = GameSetting.R3_NachoUp;
			}
			break;
		}
		// The break in the loop means only the first DragProductUpgrade3 whose idProduct equals
		// idProductItem is updated and animated.
		if (buySuccessful) {
			TopBarMap.instance.updateCoinGem ();
			DragProductUpgrade3 [] prefabs = FindObjectsOfType<DragProductUpgrade3> ();
			for (int i = 0; i < prefabs.Length; i++) {
				if (prefabs [i].idProduct == idProductItem) {
					prefabs [i].updateState ();
					GameObject gat = prefabs [i].gameObject;
					// Grows the item to 1.2 over 0.3 s. setUseEstimatedTime makes the tween run
					// apart from Time.timeScale.
					LeanTween.scale (gat, new Vector3 (1.2f, 1.2f, 1), .3f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
						// After the item shrinks back, a starUpgrade effect is placed at its
						// centre. The growing sound plays only when the captured numberIndex
						// reached the cap of 3.
						LeanTween.scale (gat, Vector3.one, 0.3f).setOnComplete (()=>{
							GameObject go = Instantiate (Resources.Load ("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
							go.transform.parent = gat.transform;
							go.transform.localScale = Vector3.one;
							go.transform.localPosition = Vector3.zero;
							go.SetActive (true);
							AudioSource audio = go.GetComponent<AudioSource> ();
							audio.volume = SettingSoundMusic.volumSound;
							if(numberIndex == 3){
								audio.clip = Resources.Load<AudioClip>("Music/upgrade_sound_growing");
								audio.Play();
							}
						});
					});
					break;
				}
			}
			bgBlack.SetActive (false);
			// Once shrunk, the popup is parked at x -1024 and deactivated, and OnEnable reverses
			// both the next time it opens.
			LeanTween.scale (gameObject, Vector3.zero, 0.3f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
				transform.localPosition = new Vector3 (-1024, 0, 0);
				gameObject.SetActive (false);
			});
		} else {
			// Only a shortage of money reaches this branch, since capped items returned earlier.
			// Coins are checked first, so buyGem opens only when coins are enough but gems are
			// not.
			if (GameConstan.GetCoin () < _price) {
				buyCoin.SetActive (true);
			} else {
				buyGem.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Same exit as after a purchase, but over 0.18 s and with the close sound.
	/// </summary>
	public void Closed(){
		bgBlack.SetActive (false);
		LeanTween.scale (gameObject, Vector3.zero, 0.18f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
			transform.localPosition = new Vector3 (-1024, 0, 0);
			gameObject.SetActive (false);
		});
		SoundManager.instance.SoundButtonClosed ();
	}
}
