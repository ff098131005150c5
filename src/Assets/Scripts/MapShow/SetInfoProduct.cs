/*
 * Runs the purchase panel for one upgradable item, whose type, coin and gem prices and id are set
 * in the inspector. Enabling the panel slides it in. Upgrade checks the item's level cap of 3 and
 * the player's balance, then raises the level in GameSetting, saves it to PlayerPrefs and charges
 * coins and gems. A purchase animates the matching DragProductUpgrade on the map with a star
 * effect and closes the panel. A failed purchase opens the coin or gem shop, or simply closes
 * during the upgrade tutorial. Each close path in Upgrade and Closed hides the backdrop, shrinks
 * the panel and parks it off-screen before deactivating it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetInfoProduct : MonoBehaviour
{
    /// <summary>
    /// Selects which case in Upgrade runs, and so which GameSetting counter and PlayerPrefs key are
    /// raised.
    /// </summary>
    public Product_Type _typeName;
    /// <summary>
    /// Only the Round_Pan and Square_Pan cases use this value, storing it as TimeMeat or
    /// TimeSausage.
    /// </summary>
    public int setNew;  //thoi gian nau
    /// <summary>
    /// A purchase needs coin &gt;= _price and gem &gt;= _priceGem together; a price of zero makes
    /// that currency's check pass always.
    /// </summary>
    public int _price;
    public int _priceGem;
    /// <summary>
    /// Set only inside a successful case and reset on every enable, so a previous purchase does not
    /// carry over.
    /// </summary>
    private bool buySuccessful = false;
    public Text nameItem; //ten san pham
    /// <summary>
    /// Compared with DragProductUpgrade.idProduct to find the map object to refresh and animate
    /// after a purchase.
    /// </summary>
    public int idProductItem;

    /// <summary>
    /// Shop panels opened when Upgrade fails outside the tutorial: buyCoin if coins are short,
    /// otherwise buyGem.
    /// </summary>
    [SerializeField] private GameObject buyCoin;
    [SerializeField] private GameObject buyGem;
    /// <summary>
    /// Dim backdrop shown on enable and hidden by each closing path.
    /// </summary>
    [SerializeField] private GameObject bgBlack;

    private void OnEnable()
    {
        bgBlack.SetActive(true);
        buySuccessful = false;
        // Closing shrinks the panel to zero and parks it at local x -1024, so enabling restores
        // full scale and slides it back to x 0 over 0.1 seconds.
        transform.localScale = Vector3.one;
        LeanTween.moveLocalX(gameObject, 0f, 0.1f).setEase(LeanTweenType.easeInOutSine);
    }

    public void Upgrade()
    {
        // The click sound plays even when the item is already at the cap and nothing else happens.
        SoundManager.instance.SoundButtonClick();
        // Holds the item's new level after a purchase and stays 0 otherwise; the star effect plays
        // the growing sound only when this is 3.
        int numberIndex = 0;
        switch (_typeName)
        {
            #region noiden
            case Product_Type.Round_Pan:
                // Level 3 is the cap in every case: at the cap Upgrade returns at once, with no
                // message and the panel left open. Each case below repeats the same check,
                // increment, save and charge steps.
                if (GameSetting.Round_Pan_Num == 3) return;
                // Example: with _price 500 and _priceGem 10, a player holding 600 coins and 5 gems
                // fails here, so buySuccessful stays false and the gem shop opens below.
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    // The counter is raised and saved before the charge; coins go out through
                    // TruCoin and gems through AddGem with the amount negated.
                    GameSetting.Round_Pan_Num++;
                    PlayerPrefs.SetInt("Pan1", GameSetting.Round_Pan_Num);
                    // The pan upgrade also replaces the stored cook time with setNew, both in
                    // PlayerPrefs and in the live GameSetting value.
                    PlayerPrefs.SetInt("TimeMeat", setNew);
                    GameSetting.TimeMeat = setNew;
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.Round_Pan_Num;
                }
                break;
            case Product_Type.Square_Pan:
                if (GameSetting.Square_Pan_Num == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.Square_Pan_Num++;
                    PlayerPrefs.SetInt("Pan2", GameSetting.Square_Pan_Num);
                    PlayerPrefs.SetInt("TimeSausage", setNew);
                    GameSetting.TimeSausage = setNew;
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.Square_Pan_Num;
                }
                break;
            case Product_Type.Dish_Bugger:
                if (GameSetting.Dish_Bugger_Num == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.Dish_Bugger_Num++;
                    PlayerPrefs.SetInt("Disk1", GameSetting.Dish_Bugger_Num);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.Dish_Bugger_Num;
                }
                break;
            case Product_Type.Dish_Hotdog:
                if (GameSetting.Dish_Hotdog_Num == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.Dish_Hotdog_Num++;
                    PlayerPrefs.SetInt("Disk2", GameSetting.Dish_Hotdog_Num);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.Dish_Hotdog_Num;
                }
                break;
            case Product_Type.Burger:
                if (GameSetting.BurgerUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.BurgerUp++;
                    PlayerPrefs.SetInt("BurgerUp", GameSetting.BurgerUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.BurgerUp;
                }
                break;
            case Product_Type.Hotdog:
                if (GameSetting.HotdogUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.HotdogUp++;
                    PlayerPrefs.SetInt("HotdogUp", GameSetting.HotdogUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.HotdogUp;
                }
                break;
            case Product_Type.Meat:
                if (GameSetting.MeatUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.MeatUp++;
                    PlayerPrefs.SetInt("MeatUp", GameSetting.MeatUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.MeatUp;
                }
                break;
            case Product_Type.Sausage:
                if (GameSetting.SausageUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.SausageUp++;
                    PlayerPrefs.SetInt("SausageUp", GameSetting.SausageUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.SausageUp;
                }
                break;
            case Product_Type.Tomato:
                if (GameSetting.TomatoUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.TomatoUp++;
                    PlayerPrefs.SetInt("TomatoUp", GameSetting.TomatoUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.TomatoUp;
                }
                break;
            case Product_Type.Chetkup:
                if (GameSetting.ChetkupUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.ChetkupUp++;
                    PlayerPrefs.SetInt("ChetkupUp", GameSetting.ChetkupUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.ChetkupUp;
                }
                break;
            case Product_Type.Coke:
                if (GameSetting.CokeUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.CokeUp++;
                    PlayerPrefs.SetInt("CokeUp", GameSetting.CokeUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.CokeUp;
                }
                break;
            case Product_Type.Soda:
                if (GameSetting.SodaUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.SodaUp++;
                    PlayerPrefs.SetInt("SodaUp", GameSetting.SodaUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.SodaUp;
                }
                break;
            case Product_Type.Chesse:
                if (GameSetting.CheeseUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.CheeseUp++;
                    PlayerPrefs.SetInt("CheeseUp", GameSetting.CheeseUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.CheeseUp;
                }
                break;
            case Product_Type.Lettuce:
                if (GameSetting.LettuceUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.LettuceUp++;
                    PlayerPrefs.SetInt("LettuceUp", GameSetting.LettuceUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.LettuceUp;
                }
                break;
            case Product_Type.Machine:
                if (GameSetting.MachineUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.MachineUp++;
                    PlayerPrefs.SetInt("MachineUp", GameSetting.MachineUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.MachineUp;
                }
                break;
            case Product_Type.Fried:
                if (GameSetting.FriedUp == 3) return;
                if (GameConstan.GetCoin() >= _price && GameConstan.GetGem() >= _priceGem)
                {
                    GameSetting.FriedUp++;
                    PlayerPrefs.SetInt("FriedUp", GameSetting.FriedUp);
                    GameConstan.TruCoin(_price);
                    GameConstan.AddGem(-_priceGem);
                    buySuccessful = true;
                    numberIndex = GameSetting.FriedUp;
                }
                break;
                #endregion
        }


        // A purchase refreshes the top bar totals, then animates only the first DragProductUpgrade
        // whose idProduct matches idProductItem.
        if (buySuccessful)
        {
            TopBarMap.instance.updateCoinGem();
            // FindObjectsOfType returns only active objects, so a matching object that is inactive
            // at this moment is neither updated nor animated.
            DragProductUpgrade[] listDragUpgrade = FindObjectsOfType<DragProductUpgrade>();
            for (int i = 0; i < listDragUpgrade.Length; i++)
            {
                if (listDragUpgrade[i].idProduct == idProductItem)
                {
                    listDragUpgrade[i].updateState();
                    GameObject decorTemp = listDragUpgrade[i].gameObject;
                    // The object grows to 1.2 over 0.3 seconds and shrinks back over 0.3 seconds,
                    // and only then gets the star effect; decorTemp and numberIndex are captured
                    // for these callbacks.
                    LeanTween.scale(decorTemp, new Vector3(1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                    {
                        LeanTween.scale(decorTemp, Vector3.one, 0.3f).setOnComplete(() =>
                        {
                            // The star is created at Vector3.one, then parented to the decor and
                            // reset to local scale one and local position zero so it sits on that
                            // object.
                            GameObject starUpgradeTemp = Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
                            starUpgradeTemp.transform.SetParent(decorTemp.transform);
                            starUpgradeTemp.transform.localScale = Vector3.one;
                            starUpgradeTemp.transform.localPosition = Vector3.zero;
                            starUpgradeTemp.SetActive(true);

                            AudioSource audioStarUpgrade = starUpgradeTemp.GetComponent<AudioSource>();
                            audioStarUpgrade.volume = SettingSoundMusic.volumSound;
                            // Only the upgrade that reaches level 3 swaps in and plays the growing
                            // sound; at lower levels the clip is not replaced here.
                            if (numberIndex == 3)
                            {
                                audioStarUpgrade.clip = Resources.Load<AudioClip>("Music/upgrade_sound_growing");
                                audioStarUpgrade.Play();
                            }
                        });
                    });
                    // Stops at the first match, so any later object with the same id is left
                    // untouched.
                    break;
                }
            }
            // After a purchase the panel shrinks over 0.3 seconds, then moves off-screen and
            // deactivates, which OnEnable reverses next time.
            bgBlack.SetActive(false);
            LeanTween.scale(this.gameObject, Vector3.zero, 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
            {
                transform.localPosition = new Vector3(-1024, 0, 0);
                gameObject.SetActive(false);
            });
        }
        else
        {
            // Outside the tutorial a failed purchase opens a shop; coins are checked first, so
            // when both currencies are short the coin shop is shown.
            if (!TutorialUpgrade.isTutorial)
            {
                //thieu coin hoac thieu gem
                if (GameConstan.GetCoin() < _price)
                {
                    buyCoin.SetActive(true);
                }
                else
                {
                    buyGem.SetActive(true);
                }
            }
            else
            {
                // During the tutorial a failed purchase just closes the panel, with a quicker 0.15
                // second shrink and no shop.
                bgBlack.SetActive(false);
                LeanTween.scale(this.gameObject, Vector3.zero, 0.15f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                {
                    transform.localPosition = new Vector3(-1024, 0, 0);
                    gameObject.SetActive(false);
                });
            }
        }


    }

    /// <summary>
    /// Dismisses the panel without buying: the same hide sequence as a purchase but with a 0.18
    /// second shrink, plus the close sound.
    /// </summary>
    public void Closed()
    {
        bgBlack.SetActive(false);
        LeanTween.scale(this.gameObject, Vector3.zero, 0.18f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            transform.localPosition = new Vector3(-1024, 0, 0);
            gameObject.SetActive(false);
        });
        SoundManager.instance.SoundButtonClosed();
    }
}
