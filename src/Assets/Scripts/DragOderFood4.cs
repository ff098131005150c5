/*
 * Delivers a tapped burrito, taco, soda or nacho plate to a waiting customer, or bins a burrito or
 * taco on a quick second tap when nobody has ordered it. OnPointerClick prices the item from
 * GameSetting and collects every "Player"-tagged PlayerController whose idFood array holds this
 * idFood. It serves the one with the largest _timeLeft, clears its order slot, launches a flying
 * effect at it and frees this dish's slot in GameManage. It pays through CaculatorCoins,
 * CaculatorHeart or CaculatorGameEnd according to GameSetting.isFinish, then advances the static
 * combo counters in GameManage, with CallCombo spawning the combo prefab.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class DragOderFood4 : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Chooses which cleanup and reward step runs in the switch after a delivery.
    /// </summary>
    public enum ListFood
    {
        BurritoOrder,
        TacoOrder,
        Coke,
        Nacho
    }

    public ListFood _listFoodOrder;
    /// <summary>
    /// Zero means this slot holds nothing to serve. Values 20001 to 20013 are priced below, and
    /// idFood minus 20000 names the effect prefab.
    /// </summary>
    public int idFood;
    /// <summary>
    /// Key suffix into Manage.SetState_ListDish_Hotdog, reset to 0 when a taco leaves this slot.
    /// </summary>
    public int PanSucsageID;
    /// <summary>
    /// Key suffix into Manage.SetState_ListDish_Bugger, reset to 0 when a burrito leaves this slot.
    /// </summary>
    public int PanMeatID;
    /// <summary>
    /// Despite its name, holds the largest _timeLeft found so far among matching customers.
    /// </summary>
    float min;
    /// <summary>
    /// Matching customers gathered during one click and emptied at the end of a delivery.
    /// </summary>
    public List<GameObject> _listObjet;
    /// <summary>
    /// Index into _listObjet, not an identifier of the customer itself.
    /// </summary>
    int idCus;
    protected GameManage _manage;
    protected int PriceFood;
    /// <summary>
    /// Seconds since the last reset, which happens only when a tap finds no customer and is not
    /// quick enough to bin the food.
    /// </summary>
    float timeTap;

    // Use this for initialization
    void Start()
    {
        _listObjet = new List<GameObject>();
    }

    /// <summary>
    /// Finds the object tagged "GameController" on first use and caches its GameManage for later
    /// calls.
    /// </summary>
    protected GameManage Manage
    {
        get
        {
            if (_manage == null)
            {
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            }
            return _manage;
        }
    }

    // Update is called once per frame
    void Update()
    {
        timeTap += Time.deltaTime;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // An empty slot ignores the tap entirely, including the tap sound at the end.
        if (idFood == 0)
        {
            return;
        }
        // Price is the sum of the item's parts, e.g. 20002 is burrito + cheese + salad. An id
        // outside 20001-20013 leaves PriceFood at its previous value.
        switch (idFood)
        {
            case 20001: PriceFood = GameSetting.R4_PriceBurrito + GameSetting.R4_PriceCheese; break;
            case 20002: PriceFood = GameSetting.R4_PriceBurrito + GameSetting.R4_PriceCheese + GameSetting.R4_PriceSalad; break;
            case 20003: PriceFood = GameSetting.R4_PriceBurrito + GameSetting.R4_PriceCheese + GameSetting.R4_PriceSalad + GameSetting.R4_PriceGuacaole; break;
            case 20004: PriceFood = GameSetting.R4_PriceBurrito + GameSetting.R4_PriceCheese + GameSetting.R4_PriceSalad + GameSetting.R4_PriceGuacaole + GameSetting.R4_PriceChilli; break;
            case 20005: PriceFood = GameSetting.R4_PriceBurrito + GameSetting.R4_PriceCheese + GameSetting.R4_PriceSalad + GameSetting.R4_PriceGuacaole + GameSetting.R4_PriceChilli + GameSetting.R4_PriceYorgurt; break;
            case 20006: PriceFood = GameSetting.R4_PriceBurrito + GameSetting.R4_PriceCheese + GameSetting.R4_PriceSalad + GameSetting.R4_PriceYorgurt; break;
            case 20007: PriceFood = GameSetting.R4_PriceTaco + GameSetting.R4_PriceMeat2; break;
            case 20008: PriceFood = GameSetting.R4_PriceTaco + GameSetting.R4_PriceMeat2 + GameSetting.R4_PriceSalad; break;
            case 20009: PriceFood = GameSetting.R4_PriceTaco + GameSetting.R4_PriceMeat2 + GameSetting.R4_PriceSalad + GameSetting.R4_PriceGuacaole; break;
            case 20010: PriceFood = GameSetting.R4_PriceTaco + GameSetting.R4_PriceMeat2 + GameSetting.R4_PriceSalad + GameSetting.R4_PriceGuacaole + GameSetting.R4_PriceChilli; break;
            case 20011: PriceFood = GameSetting.R4_PriceTaco + GameSetting.R4_PriceMeat2 + GameSetting.R4_PriceSalad + GameSetting.R4_PriceGuacaole + GameSetting.R4_PriceChilli + GameSetting.R4_PriceYorgurt; break;
            case 20012: PriceFood = GameSetting.R4_PriceSoda2; break;
            case 20013: PriceFood = GameSetting.R4_PriceNacho; break;
        }
        GameObject[] _listPlayer = GameObject.FindGameObjectsWithTag("Player");
        // The break adds each customer at most once, even if it lists the same food in two slots.
        for (int i = 0; i < _listPlayer.Length; i++)
        {
            for (int j = 0; j < _listPlayer[i].GetComponent<PlayerController>().idFood.Length; j++)
            {
                if (_listPlayer[i].GetComponent<PlayerController>().idFood[j] == idFood)
                {
                    _listObjet.Add(_listPlayer[i]);
                    break;
                }
            }
        }
        if (_listObjet.Count > 0)
        {
            // Serves the matching customer with the most time left. Strict > keeps the earliest on
            // ties, so times 3, 7, 7 give idCus 1. If no entry has positive time, idCus stays 0.
            min = 0;
            idCus = 0;
            for (int m = 0; m < _listObjet.Count; m++)
            {
                if (_listObjet[m] != null)
                {
                    if (min < _listObjet[m].GetComponent<PlayerController>()._timeLeft)
                    {
                        min = _listObjet[m].GetComponent<PlayerController>()._timeLeft;
                        idCus = m;
                    }
                }
            }
            // Only the first slot holding this food is cleared; the break at the end stops the
            // loop.
            for (int j = 0; j < _listObjet[idCus].GetComponent<PlayerController>().idFood.Length; j++)
            {
                if (_listObjet[idCus].GetComponent<PlayerController>().idFood[j] == idFood)
                {
                    // The slot is zeroed before OrderSussuce(j) runs and before the completion
                    // check below reads it.
                    _listObjet[idCus].GetComponent<PlayerController>().idFood[j] = 0;
                    _listObjet[idCus].GetComponent<PlayerController>().OrderSussuce(j);
                    // The effect starts at the tap point, converted from screen to world space.
                    Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    // Example: 20013 loads "OrderEffect4/Food13".
                    int num = idFood - 20000;
                    GameObject eff = Instantiate(Resources.Load("OrderEffect4/Food" + num), new Vector3(p.x, p.y, 0), Quaternion.identity) as GameObject;
                    eff.transform.SetParent(transform);
                    // In the tutorial the effect is parented three levels up instead of under this
                    // object.
                    if (TutorialRes4.isTutorial)
                        eff.transform.SetParent(transform.parent.parent.parent);
                    eff.transform.localScale = Vector3.one;
                    // The nacho effect is re-parented to this object's parent and placed at this
                    // object's local position.
                    if (idFood == 20013)
                    {
                        eff.transform.SetParent(transform.parent);
                        eff.transform.localPosition = transform.localPosition;
                    }
                    // MoveOrder is given the served customer's transform as its target.
                    eff.GetComponent<MoveOrder>()._target = _listObjet[idCus].transform;
                    // Children are checked in order Burrito, Taco, Glass. The nacho branch runs
                    // only when none of those children exists.
                    if (transform.FindChild("Burrito") != null)
                        transform.FindChild("Burrito").gameObject.SetActive(false);
                    else if (transform.FindChild("Taco") != null)
                        transform.FindChild("Taco").gameObject.SetActive(false);
                    else if (transform.FindChild("Glass") != null)
                    {
                        // The glass gets the empty sprite for the current soda upgrade level, and
                        // the refill clock starts at TimeSoda, or half of it with fastCooking.
                        transform.FindChild("Glass").GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_Soda2Up + "/tea0");
                        GameObject cook = transform.FindChild("Clock").gameObject;
                        cook.SetActive(true);
                        cook.GetComponent<TimeCooking4>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                            cook.GetComponent<TimeCooking4>()._timeNum = GameSetting.TimeSoda / 2;
                    }
                    else if (idFood == 20013)
                    {
                        // Frees this plate's entry in Manage.List_Fried and hides its image.
                        int index = gameObject.GetComponent<Fried>().index;
                        Manage.List_Fried["Fried" + index] = 0;
                        gameObject.GetComponent<Image>().enabled = false;
                        idFood = 0;
                    }
                    // Completion reads slots 0 to 2, so idFood must have at least three entries.
                    // Retagging as "PlayerDone" keeps this customer out of later "Player"
                    // searches.
                    if (_listObjet[idCus].GetComponent<PlayerController>().idFood[0] == 0 && _listObjet[idCus].GetComponent<PlayerController>().idFood[1] == 0 && _listObjet[idCus].GetComponent<PlayerController>().idFood[2] == 0)
                    {
                        _listObjet[idCus].GetComponent<PlayerController>().OrderDone();
                        _listObjet[idCus].tag = "PlayerDone";
                        // CaculatorHeart and CaculatorGameEnd pay the full PriceFood only for
                        // isFinish 3, 10, 13 and 15, and only when the order completes.
                        if (_listObjet[idCus].GetComponent<PlayerController>().isHeart)
                        {
                            CaculatorHeart();
                        }
                        else
                        {
                            CaculatorGameEnd();
                        }
                    }
                    // Every type pays through CaculatorCoins and clears idFood. Burrito and taco
                    // also free their dish slot in GameManage.
                    switch (_listFoodOrder)
                    {
                        case ListFood.BurritoOrder:
                            Manage.SetState_ListDish_Bugger["Bugger" + PanMeatID] = 0;
                            CaculatorCoins();
                            idFood = 0;
                            break;
                        case ListFood.TacoOrder:
                            Manage.SetState_ListDish_Hotdog["Hotdog" + PanSucsageID] = 0;
                            CaculatorCoins();
                            idFood = 0;
                            break;
                        case ListFood.Coke:
                            CaculatorCoins();
                            idFood = 0;
                            break;
                        case ListFood.Nacho:
                            CaculatorCoins();
                            idFood = 0;
                            break;
                    }
                    if (TutorialRes4.isTutorial)
                    {
                        // Levels 121 up to but not including 122 finish the Day1 tutorial, and any
                        // other level finishes Day2.
                        if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 122)
                        {
                            TutorialRes4.instance.FinishTutorial("TutorialRes4Day1");
                            TutorialRes4.instance.btnDish1.transform.FindChild("Burrito").gameObject.SetActive(false);
                        }
                        else
                        {
                            TutorialRes4.instance.FinishTutorial("TutorialRes4Day2");
                            TutorialRes4.instance.btnDish2.transform.FindChild("Taco").gameObject.SetActive(false);
                        }
                    }
                    break;
                }
            }
            // Deliveries less than one second apart grow coutCombo from 0. Reaching 3 spawns a
            // 3-combo, 4 zeroes one existing ComboController and spawns a 4-combo, and 5 zeroes
            // them all, resets the count to 0 and spawns a 5-combo. A gap over one second with a
            // running count restarts it at 1.
            if (GameManage.coutTimeCombo > 1f && GameManage.coutCombo > 0)
            {
                GameManage.coutCombo = 1;
            }
            else if (GameManage.coutTimeCombo <= 1f || GameManage.coutCombo == 0)
            {
                GameManage.coutCombo++;
                if (GameManage.coutCombo == 3)
                {
                    CallCombo(_listObjet[idCus], 3);
                }
                else if (GameManage.coutCombo == 4)
                {
                    ComboController comboStar = FindObjectOfType<ComboController>();
                    if (comboStar)
                    {
                        comboStar.numberCombo = 0;
                    }
                    CallCombo(_listObjet[idCus], 4);
                }
                else if (GameManage.coutCombo == 5)
                {
                    GameManage.coutCombo = 0;
                    ComboController[] _comboController = FindObjectsOfType<ComboController>();
                    if (_comboController.Length > 0)
                    {
                        for (int i = 0; i < _comboController.Length; i++)
                        {
                            _comboController[i].numberCombo = 0;
                        }
                    }
                    CallCombo( _listObjet[idCus], 5);
                }
            }
            else
            {
                GameManage.coutCombo = 0;
            }
            
            // Restarts the gap timer after every delivery.
            GameManage.coutTimeCombo = 0;
            // Emptied so the next click builds its customer list from scratch.
            _listObjet.Clear();
        }
        else if (timeTap < 0.5f)
        {
            if (transform.FindChild("Burrito") != null)
            {
                idFood = 0;
                Manage.SetState_ListDish_Bugger["Bugger" + PanMeatID] = 0;
                transform.FindChild("Burrito").gameObject.SetActive(false);
                // Plays the bin's "Open" animation and bin sound when a burrito or taco is thrown
                // away.
                Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                SoundManager.instance.SoundRecycleBin();
            }
            else if (transform.FindChild("Taco") != null)
            {
                idFood = 0;
                Manage.SetState_ListDish_Hotdog["Hotdog" + PanSucsageID] = 0;
                transform.FindChild("Taco").gameObject.SetActive(false);
                Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                SoundManager.instance.SoundRecycleBin();
            }
        }
        else
        {
            timeTap = 0;
        }
        // Plays for every click with a non-zero idFood, whether it delivered, binned or did
        // nothing.
        SoundManager.instance.Sound_TapFood();
    }

    /// <summary>
    /// For isFinish 1, 2, 5-9 and 11, adds PriceFood to coins and XP. For 4, 12 and 14 it also adds
    /// one gem. Any other value adds nothing here.
    /// </summary>
    void CaculatorCoins()
    {
        switch (GameSetting.isFinish)
        {
            case 1:
            case 2:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 11:
                GameSetting.Current_Coins += PriceFood;
                TopBar.instance.updateProgressCoin();
                TopBar.instance.updateProcessXP(PriceFood);
                break;
            case 4:
            case 12:
            case 14:
                GameSetting.Current_Gems += 1;
                GameSetting.Current_Coins += PriceFood;
                TopBar.instance.updateProcessXP(PriceFood);
                TopBar.instance.updateProgressGem();
                break;
        }
    }

    /// <summary>
    /// Adds a heart plus coins and XP of the last item's price, for isFinish 3, 10, 13 or 15.
    /// </summary>
    void CaculatorHeart()
    {
        switch (GameSetting.isFinish)
        {
            case 10:
            case 13:
            case 15:
            case 3:
                GameSetting.Current_Heart += 1;
                GameSetting.Current_Coins += PriceFood;
                TopBar.instance.updateProcessXP(PriceFood);
                TopBar.instance.updateProgressHeart();
                break;
        }
    }

    /// <summary>
    /// Same payout as CaculatorHeart for those isFinish values, without the heart.
    /// </summary>
    void CaculatorGameEnd()
    {
        switch (GameSetting.isFinish)
        {
            case 10:
            case 13:
            case 15:
            case 3:
                GameSetting.Current_Coins += PriceFood;
                TopBar.instance.updateProcessXP(PriceFood);
                break;
        }
    }

    /// <summary>
    /// Waits time seconds, then spawns the combo prefab beside g only if coutCombo still equals
    /// number, so a streak that has moved on shows nothing.
    /// </summary>
    IEnumerator comboStar(GameObject g, float time, int number)
    {
        yield return new WaitForSeconds(time);
        print(g.name);
        if (GameManage.coutCombo == number)
        {
            GameObject _combo = Instantiate(Resources.Load("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
            _combo.transform.parent = g.transform.parent;
            _combo.transform.localScale = Vector3.one;
            _combo.transform.localPosition = g.transform.localPosition;
            _combo.GetComponent<ComboController>().numberCombo = number;
            _combo.SetActive(true);
        }
    }
    /// <summary>
    /// Spawns the combo prefab under the customer's parent at the customer's local position.
    /// numberCombo is set before the object is activated.
    /// </summary>
    void CallCombo(GameObject g, int number)
    {
        GameObject _combo = Instantiate(Resources.Load("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
        _combo.transform.SetParent( g.transform.parent);
        _combo.transform.localScale = Vector3.one;
        _combo.transform.localPosition = g.transform.localPosition;
        _combo.GetComponent<ComboController>().numberCombo = number;
        _combo.SetActive(true);

    }
}
