/*
 * Drives one boost entry in the boost shop, chosen by kind_Boost. OnEnable shows the owned count
 * for Boost1, Boost2 and Boost3. It locks the buy button until the matching "startBoost" key
 * exists, and BuyHeart.showLevel sets those keys on reaching levels 6, 10 and 15. ShowInfo fills
 * the shared InfoBoost popup. ShowPopUpBuy spends 5 gems for 3 uses of the boost, then re-runs
 * OnEnable through updateState to refresh the count and lock state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBoostShop : MonoBehaviour {

    public GameObject infoBoost;
    public GameObject buyPopUp;

    public GameObject buttonBuy;

    public GameObject iConLock;

    public GameObject gemPopup;
    

    public KindBoost kind_Boost;
    public Image icon;

    public Text title;
    public Text numberCurrent;

    void OnEnable()
    {
        // BoostTimer, BoostCustomer and BoostHeart change nothing here, so their count and button
        // stay as set in the scene.
        switch (kind_Boost)
        {
            case KindBoost.BoostTimer:
                break;
            case KindBoost.BoostCustomer:
                break;
            case KindBoost.Boost1:
                numberCurrent.text = string.Empty + GameConstan.GetNumberNotFire();
                // Locked: the button stops taking clicks, uses the disabled sprite from Resources,
                // and shows the lock icon.
                if (!PlayerPrefs.HasKey("startBoost1"))
                {
                    buttonBuy.GetComponent<Button>().enabled = false;
                    buttonBuy.GetComponent<Image>().sprite = Resources.Load<Sprite>("BoostShop/buy-button-disable");
                    iConLock.SetActive(true);
                }
                else
                {
                    iConLock.SetActive(false);
                    buttonBuy.GetComponent<Button>().enabled = true;
                    buttonBuy.GetComponent<Image>().sprite = Resources.Load<Sprite>("BoostShop/buy-button-able");
                }
                break;
            case KindBoost.Boost2:
                numberCurrent.text = string.Empty + GameConstan.GetNumberDoubleCoin();
                if (!PlayerPrefs.HasKey("startBoost2"))
                {
                    buttonBuy.GetComponent<Button>().enabled = false;
                    buttonBuy.GetComponent<Image>().sprite = Resources.Load<Sprite>("BoostShop/buy-button-disable");
                    iConLock.SetActive(true);
                }
                else
                {
                    iConLock.SetActive(false);
                    buttonBuy.GetComponent<Button>().enabled = true;
                    buttonBuy.GetComponent<Image>().sprite = Resources.Load<Sprite>("BoostShop/buy-button-able");
                }
                break;
            case KindBoost.Boost3:
                numberCurrent.text = string.Empty + GameConstan.GetNumberFastCook();
                if (!PlayerPrefs.HasKey("startBoost3"))
                {
                    buttonBuy.GetComponent<Button>().enabled = false;
                    buttonBuy.GetComponent<Image>().sprite = Resources.Load<Sprite>("BoostShop/buy-button-disable");
                    iConLock.SetActive(true);
                }
                else
                {
                    iConLock.SetActive(false);
                    buttonBuy.GetComponent<Button>().enabled = true;
                    buttonBuy.GetComponent<Image>().sprite = Resources.Load<Sprite>("BoostShop/buy-button-able");
                }
                break;
            case KindBoost.BoostHeart:
                break;
            default:
                break;
        }
    }

	public void ShowInfo()
    {
        SoundManager.instance.SoundButtonClick();
        infoBoost.SetActive(true);
        InfoBoost infoBoostControl = infoBoost.GetComponent<InfoBoost>();
        // BoostHeart changes only the popup title; every other kind changes only the description
        // text.
        switch (kind_Boost)
        {
            case KindBoost.BoostTimer:
                infoBoostControl.textContent.text = "+30 seconds";
                break;
            case KindBoost.BoostCustomer:
                infoBoostControl.textContent.text = "+3 Customers";
                break;
            case KindBoost.Boost1:
                infoBoostControl.textContent.text = "Never burn your food.";
                break;
            case KindBoost.Boost2:
                infoBoostControl.textContent.text = "Increases Food Profit 2X.";
                break;
            case KindBoost.Boost3:
                infoBoostControl.textContent.text = "Reduce cooking time in half.";
                break;
            case KindBoost.BoostHeart:
                infoBoostControl.title.text = "Get a Life!";
                break;
            default:
                break;
        }
    }

    public void ShowPopUpBuy()
    {

        SoundManager.instance.SoundButtonClick();
        // The gem check comes before the kind switch, so BoostTimer, BoostCustomer and BoostHeart
        // do nothing even with enough gems; below 5 gems the gem shop opens instead.
        if (GameConstan.GetGem() >= 5)
        {
            switch (kind_Boost)
            {
                case KindBoost.Boost1:
                    // Each purchase adds 3 uses and takes 5 gems. For example, 8 gems and 1 use
                    // become 3 gems and 4 uses.
                    GameConstan.AddNumberNotFire(3);
                    GameConstan.AddGem(-5);
                    updateState();
                    // The in-game boost widget may not exist, so it is refreshed only when its
                    // instance is set.
                    if (NotFireBoost.instance)
                    {
                        NotFireBoost.instance.Refresh();
                    }
                    TopBarMap.instance.updateCoinGem();
                    break;
                case KindBoost.Boost2:
                    GameConstan.AddNumberDoubleCoin(3);
                    GameConstan.AddGem(-5);
                    updateState();
                    if (BoostDoubleCoin.instance)
                    {
                        BoostDoubleCoin.instance.Refresh();
                    }
                    TopBarMap.instance.updateCoinGem();
                    break;
                case KindBoost.Boost3:
                    GameConstan.AddNumberFastCook(3);
                    GameConstan.AddGem(-5);
                    updateState();
                    if (BoostFastCook.instance)
                    {
                        BoostFastCook.instance.Refresh();
                    }
                    TopBarMap.instance.updateCoinGem();
                    break;
                default:
                    break;
            }
        }
        else
        {
           gemPopup.SetActive(true);
        }
    }

    /// <summary>
    /// Re-runs OnEnable so the count label and the lock state match the new totals.
    /// </summary>
    public void updateState()
    {
        OnEnable();
    }
}
