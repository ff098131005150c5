/*
 * Runs one upgrade purchase popup. On enable it shows a dark backdrop and slides the panel in.
 * Upgrade raises the single level counter chosen by _typeName, saves it to PlayerPrefs and charges
 * coins and gems. A successful buy refreshes the top bar, updates and bounces the
 * DragProductUpgrade1 whose idProduct matches idProductItem, then shrinks and hides the popup. A
 * failed buy opens the coin or gem shop panel. Closed hides the popup the same way without buying.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetInfoProduct1 : MonoBehaviour 
{
	/// <summary>
	/// Picks which GameSetting counter Upgrade raises and which PlayerPrefs key it writes.
	/// </summary>
	public Product_Type1 _typeName;
	/// <summary>
	/// New cooking time, written only by the burrito pan, taco pan and nacho machine upgrades;
	/// other types ignore it.
	/// </summary>
	public int setNew;
	public int _price;
	public int _priceGem; 
	/// <summary>
	/// Cleared on each enable and set true only inside a branch whose price check passed; the end
	/// of Upgrade reads it to choose the success or shop path.
	/// </summary>
	private bool buySuccessful;
    public Text nameItem;
    /// <summary>
    /// Matched against DragProductUpgrade1.idProduct to find the scene object to refresh and
    /// animate.
    /// </summary>
    public int idProductItem;
    [SerializeField]
	private GameObject buyCoin;
	[SerializeField]
	private GameObject buyGem;
    [SerializeField]
    private GameObject bgBlack;
	/// <summary>
	/// Restores full scale, since a close shrinks the panel to zero. Then tweens it from its parked
	/// x of -1024 back to local x 0 over 0.1 s.
	/// </summary>
	void OnEnable () 
	{
        bgBlack.SetActive(true);
        buySuccessful = false;
		this.transform.localScale = Vector3.one;
		LeanTween.moveLocalX(this.gameObject, 0f , 0.1f).setEase (LeanTweenType.easeInOutSine);
	}
	public void Upgrade()
	{
		SoundManager.instance.SoundButtonClick();
        // Receives the new level of the upgraded counter; a level of 3 later triggers the growing
        // sound.
        int numberIndex = 0;
		// Every case follows one pattern. If the counter is already 3 the method returns at once,
		// so levels stop at 3 and only the click sound plays. Otherwise the buy goes ahead only if
		// both currencies cover the prices.
		switch (_typeName) 
		{
		case Product_Type1.Pan_Burrito:
			if (GameSetting.Round_Pan_Num == 3)
				return;
			// Both currencies must suffice. For example, 500 coins and 2 gems against prices of
			// 300 and 5 fails and leaves every value untouched.
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				// Increments before saving, so PlayerPrefs stores the new level.
				GameSetting.Round_Pan_Num++;
				PlayerPrefs.SetInt ("Pan1Up", GameSetting.Round_Pan_Num);
				// Pan upgrades also replace the cook time in both PlayerPrefs and GameSetting;
				// TimeCooking1 reads GameSetting.TimeBurrito when a burrito gets cheese.
				PlayerPrefs.SetInt ("TimeBurrito", setNew);
				GameSetting.TimeBurrito = setNew;
				GameConstan.TruCoin (_price);
				// Gems are charged by adding the negated gem price.
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.Round_Pan_Num;
			}
			break;
		case Product_Type1.Pan_Taco:
			if (GameSetting.Square_Pan_Num == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
                GameSetting.Square_Pan_Num++;
				PlayerPrefs.SetInt ("Pan2Up", GameSetting.Square_Pan_Num);
				PlayerPrefs.SetInt ("TimeTaco", setNew);
				GameSetting.TimeTaco = setNew;
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.Square_Pan_Num;
			}
			break;
		// Dish and ingredient upgrades store only the level and leave cook times unchanged.
		case Product_Type1.Dish_Burrito:
			if (GameSetting.Dish_Bugger_Num == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.Dish_Bugger_Num++;
				PlayerPrefs.SetInt ("Disk1Up", GameSetting.Dish_Bugger_Num);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.Dish_Bugger_Num;
			}
			break;
		case Product_Type1.Dish_Taco:
			if (GameSetting.Dish_Hotdog_Num == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.Dish_Hotdog_Num++;
				PlayerPrefs.SetInt ("Disk2Up", GameSetting.Dish_Hotdog_Num);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.Dish_Hotdog_Num;
			}
			break;
		case Product_Type1.Burrito:
			if (GameSetting.BurritoUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.BurritoUp++;
				PlayerPrefs.SetInt ("BurritoUp", GameSetting.BurritoUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.BurritoUp;
			}
			break;
		case Product_Type1.Taco:
			if (GameSetting.TacoUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.TacoUp++;
				PlayerPrefs.SetInt ("TacoUp", GameSetting.TacoUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.TacoUp;
			}
			break;
		case Product_Type1.Meat:
			if (GameSetting.Meat2Up == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.Meat2Up++;
				PlayerPrefs.SetInt ("Meat2Up", GameSetting.Meat2Up);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.Meat2Up;
			}
			break;
		case Product_Type1.Cheese:
			if (GameSetting.Cheese2Up == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.Cheese2Up++;
				PlayerPrefs.SetInt ("Cheese2Up", GameSetting.Cheese2Up);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.Cheese2Up;
			}
			break;
		case Product_Type1.Guacaole:
			if (GameSetting.GuacaoleUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.GuacaoleUp++;
				PlayerPrefs.SetInt ("GuacaoleUp", GameSetting.GuacaoleUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.GuacaoleUp;
			}
			break;
		case Product_Type1.Chilli:
			if (GameSetting.ChilliUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.ChilliUp++;
				PlayerPrefs.SetInt ("ChilliUp", GameSetting.ChilliUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.ChilliUp;
			}
			break;
		case Product_Type1.Coke:
			if (GameSetting.CokeUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.CokeUp++;
				PlayerPrefs.SetInt ("CokeUp", GameSetting.CokeUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.CokeUp;
			}
			break;
		case Product_Type1.Soda:
			if (GameSetting.Soda2Up == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.Soda2Up++;
				PlayerPrefs.SetInt ("Soda2Up", GameSetting.Soda2Up);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.Soda2Up;
			}
			break;
		case Product_Type1.Yorgurt:
			if (GameSetting.YorgurtUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.YorgurtUp++;
				PlayerPrefs.SetInt ("YorgurtUp", GameSetting.YorgurtUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.YorgurtUp;
			}
			break;
		case Product_Type1.Salad:
			if (GameSetting.SaladUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.SaladUp++;
				PlayerPrefs.SetInt ("SaladUp", GameSetting.SaladUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.SaladUp;
			}
			break;
		case Product_Type1.MachineNacho:
			if (GameSetting.MachineNachoUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.MachineNachoUp++;
				PlayerPrefs.SetInt ("MachineNachoUp", GameSetting.MachineNachoUp);
				// Like the pans, the machine upgrade also stores the new TimeMachineNacho.
				PlayerPrefs.SetInt ("TimeMachineNacho", setNew);
				GameSetting.TimeMachineNacho = setNew;
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.MachineNachoUp;
			}
			break;
		case Product_Type1.Nacho:
			if (GameSetting.NachoUp == 3)
				return;
			if (GameConstan.GetCoin () >= _price && GameConstan.GetGem () >= _priceGem) 
			{
				GameSetting.NachoUp++;
				PlayerPrefs.SetInt ("NachoUp", GameSetting.NachoUp);
				GameConstan.TruCoin (_price);
				GameConstan.AddGem (-_priceGem);
				buySuccessful = true;
                numberIndex = GameSetting.NachoUp;
			}
			break;
		}
		if (buySuccessful) 
		{
            TopBarMap.instance.updateCoinGem();
            // Scans every loaded DragProductUpgrade1 and handles only the first one whose id
            // matches; the break below ends the scan.
            DragProductUpgrade1[] _dragUp = FindObjectsOfType<DragProductUpgrade1>();
            for (int i=0 ; i< _dragUp.Length ; i++)
            {
                if(_dragUp[i].idProduct == idProductItem)
                {
                    _dragUp[i].updateState();
                    GameObject objProduct = _dragUp[i].gameObject;
                    // Bounces the product up to 1.2 scale with easeInBack over 0.3 s using
                    // LeanTween's estimated time, then back to 1. After that it attaches a star
                    // effect at the product's centre.
                    LeanTween.scale(objProduct, new Vector3(1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
                        LeanTween.scale(objProduct, Vector3.one, 0.3f).setOnComplete(()=>{
                            GameObject star = Instantiate(Resources.Load("Prefab/starUpgrade"),Vector3.one, Quaternion.identity) as GameObject;
                             star.transform.parent = objProduct.transform;
                             star.transform.localScale = Vector3.one;
                             star.transform.localPosition = Vector3.zero;
                             star.SetActive(true);
                             AudioSource sound_up = star.GetComponent<AudioSource>();
                             // The star's sound uses the global sound volume. Only reaching level
                             // 3 loads and plays the growing clip here; lower levels get no Play
                             // call in this method.
                             sound_up.volume =SettingSoundMusic.volumSound;
                            if(numberIndex == 3)
                            {
                                sound_up.clip = Resources.Load<AudioClip>("Music/upgrade_sound_growing");
                                sound_up.Play();
                            }
                        });
                    });
                    break;
                }
            }
            // The backdrop hides at once while the panel shrinks. At the end the panel is parked
            // at x -1024 and deactivated, ready for OnEnable to slide it back.
            bgBlack.SetActive(false);
            LeanTween.scale(this.gameObject, Vector3.zero, 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
                this.transform.localPosition = new Vector3 (-1024f, 0f, 0f);
                this.gameObject.SetActive(false);
            });
		} 
		else 
		{
			// Also reached when both currencies are short. Coins are checked first, so the coin
			// shop opens in that case; the gem shop opens only when coins suffice.
			if (GameConstan.GetCoin () < _price)
				buyCoin.SetActive (true);
			else
				buyGem.SetActive (true);
		}
	}
	/// <summary>
	/// Same exit as a successful buy but faster (0.18 s), and the close sound plays immediately
	/// rather than after the tween.
	/// </summary>
	public void Closed()
	{
        bgBlack.SetActive(false);
		LeanTween.scale(this.gameObject, Vector3.zero, 0.18f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
			this.transform.localPosition = new Vector3 (-1024f, 0f, 0f);
			this.gameObject.SetActive(false);
		});
       
        SoundManager.instance.SoundButtonClosed();
	}
}
