/*
 * Handles a tap on a prepared dish slot: it prices the dish from idFood, finds objects tagged
 * "Player" whose PlayerController order slots hold that id, and serves the one with the largest
 * _timeLeft. Serving clears the matching order slot, spawns an effect aimed at the customer,
 * empties this slot's visuals and its entry in GameManage, credits coins, gems or hearts depending
 * on GameSetting.isFinish, and advances the static combo counter in GameManage. When no customer
 * wants the dish, a second tap within half a second of the first discards a burrito or taco into
 * the recycle bin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DragOderFood1 : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Chooses which GameManage dish dictionary is reset after a serve; Coke and Nacho reset none.
    /// </summary>
    public enum ListFood
    {
        BurritoOrder = 0,
        TacoOrder = 1,
        Coke = 2,
        Nacho = 3
    }

    public DragOderFood1.ListFood _listFoodOrder;

    /// <summary>
    /// Dish id held by this slot; 0 means empty, and taps on an empty slot do nothing. 1 to 6 are
    /// priced from PriceBurrito, 7 to 11 from PriceTaco, 12 is soda and 13 is nacho.
    /// </summary>
    public int idFood = 0;

    /// <summary>
    /// Suffix of the "Hotdog" key in GameManage.SetState_ListDish_Hotdog that is set to 0 when a
    /// taco leaves this slot.
    /// </summary>
    public int PanSucsageID;

    /// <summary>
    /// Suffix of the "Bugger" key in GameManage.SetState_ListDish_Bugger that is set to 0 when a
    /// burrito leaves this slot.
    /// </summary>
    public int PanMeatID;

    /// <summary>
    /// Ends the customer search holding the largest _timeLeft seen.
    /// </summary>
    private float min;

    /// <summary>
    /// Customers wanting this dish, rebuilt on each tap and cleared only after a serve.
    /// </summary>
    public List<GameObject> _listObjet;

    /// <summary>
    /// Index into _listObjet of the customer chosen to receive the dish.
    /// </summary>
    private int idCus;

    protected GameManage _manage;

    /// <summary>
    /// Price from the latest tap; all three Caculator methods credit this amount.
    /// </summary>
    protected int PriceFood;

    /// <summary>
    /// Seconds since last reset, advanced every frame; lets a quick second tap be told apart from
    /// the first.
    /// </summary>
    private float timeTap;

    private void Start()
    {
        this._listObjet = new List<GameObject>();
    }

    /// <summary>
    /// Looks up the "GameController" object once and caches its GameManage for later calls.
    /// </summary>
    protected GameManage Manage
    {
        get
        {
            if (this._manage == null)
            {
                this._manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            }
            return this._manage;
        }
    }

    private void Update()
    {
        this.timeTap += Time.deltaTime;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Returning here also skips the tap sound at the end.
        if (this.idFood == 0)
        {
            return;
        }
        // Price is the sum of the dish's parts, e.g. idFood 8 gives PriceTaco + PriceMeat2 +
        // PriceSalad. An id outside 1 to 13 keeps the previous PriceFood.
        switch (this.idFood)
        {
            case 1:
                this.PriceFood = GameSetting.PriceBurrito + GameSetting.PriceCheese;
                break;
            case 2:
                this.PriceFood = GameSetting.PriceBurrito + GameSetting.PriceCheese + GameSetting.PriceSalad;
                break;
            case 3:
                this.PriceFood = ((GameSetting.PriceBurrito + GameSetting.PriceCheese) + GameSetting.PriceSalad) + GameSetting.PriceGuacaole;
                break;
            case 4:
                this.PriceFood = ((((GameSetting.PriceBurrito + GameSetting.PriceCheese) + GameSetting.PriceSalad) + GameSetting.PriceGuacaole) + GameSetting.PriceChilli);
                break;
            case 5:
                this.PriceFood = (((((GameSetting.PriceBurrito + GameSetting.PriceCheese) + GameSetting.PriceSalad) + GameSetting.PriceGuacaole) + GameSetting.PriceChilli) + GameSetting.PriceYorgurt);
                break;
            case 6:
                this.PriceFood = ((GameSetting.PriceBurrito + GameSetting.PriceCheese) + GameSetting.PriceSalad) + GameSetting.PriceYorgurt;
                break;
            case 7:
                this.PriceFood = GameSetting.PriceTaco + GameSetting.PriceMeat2;
                break;
            case 8:
                this.PriceFood = (GameSetting.PriceTaco + GameSetting.PriceMeat2) + GameSetting.PriceSalad;
                break;
            case 9:
                this.PriceFood = ((GameSetting.PriceTaco + GameSetting.PriceMeat2) + GameSetting.PriceSalad) + GameSetting.PriceGuacaole;
                break;
            case 10:
                this.PriceFood = (((GameSetting.PriceTaco + GameSetting.PriceMeat2) + GameSetting.PriceSalad) + GameSetting.PriceGuacaole) + GameSetting.PriceChilli;
                break;
            case 11:
                this.PriceFood = ((((GameSetting.PriceTaco + GameSetting.PriceMeat2) + GameSetting.PriceSalad) + GameSetting.PriceGuacaole) + GameSetting.PriceChilli) + GameSetting.PriceYorgurt;
                break;
            case 12:
                this.PriceFood = GameSetting.PriceSoda2;
                break;
            case 13:
                this.PriceFood = GameSetting.PriceNacho;
                break;
        }
        // The inner break adds each customer at most once, even when several of its slots hold
        // this dish.
        GameObject[] objArray = GameObject.FindGameObjectsWithTag("Player");
        for (int i = 0; i < objArray.Length; i++)
        {
            PlayerController component = objArray[i].GetComponent<PlayerController>();
            for (int j = 0; j < component.idFood.Length; j++)
            {
                if (component.idFood[j] == this.idFood)
                {
                    this._listObjet.Add(objArray[i]);
                    break;
                }
            }
        }
        if (this._listObjet.Count > 0)
        {
            // Strict comparison from 0 picks the largest _timeLeft and the first on ties: times 4,
            // 9, 9 give idCus 1. Null entries are skipped, and if every time is 0 or less idCus
            // stays 0.
            this.min = 0f;
            this.idCus = 0;
            for (int k = 0; k < this._listObjet.Count; k++)
            {
                if (this._listObjet[k] != null && this.min < this._listObjet[k].GetComponent<PlayerController>()._timeLeft)
                {
                    this.min = this._listObjet[k].GetComponent<PlayerController>()._timeLeft;
                    this.idCus = k;
                }
            }
            // Only the first slot holding this dish is served; the break at the end of this block
            // stops the loop, so one tap fills one slot.
            for (int l = 0; l < this._listObjet[this.idCus].GetComponent<PlayerController>().idFood.Length; l++)
            {
                if (this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[l] == this.idFood)
                {
                    // The slot is zeroed before OrderSussuce and before the completion check
                    // below, which reads these values.
                    this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[l] = 0;
                    this._listObjet[this.idCus].GetComponent<PlayerController>().OrderSussuce(l);
                    Vector3 vector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    // The effect prefab is chosen by idFood, so ids 1 to 13 each need a matching
                    // "OrderEffect2/Food" resource.
                    GameObject obj2 = UnityEngine.Object.Instantiate(Resources.Load("OrderEffect2/Food" + this.idFood), new Vector3(vector.x, vector.y, 0f), Quaternion.identity) as GameObject;
                    obj2.transform.SetParent(base.transform);
                    // Reparenting happens before the scale reset so the scale is one relative to
                    // the final parent; nacho then overrides the parent and takes this slot's
                    // position.
                    if (TutorialRes2.isTutorial)
                    {
                        obj2.transform.SetParent(base.transform.parent.parent.parent);
                    }
                    obj2.transform.localScale = Vector3.one;
                    if (this.idFood == 13)
                    {
                        obj2.transform.SetParent(base.transform.parent);
                        obj2.transform.localPosition = base.transform.localPosition;
                    }
                    obj2.GetComponent<MoveOrder>()._target = this._listObjet[this.idCus].transform;
                    // Only the first child found is handled: a burrito or taco is hidden, a glass
                    // is refilled.
                    if (base.transform.FindChild("Burrito") != null)
                    {
                        base.transform.FindChild("Burrito").gameObject.SetActive(false);
                    }
                    else if (base.transform.FindChild("Taco") != null)
                    {
                        base.transform.FindChild("Taco").gameObject.SetActive(false);
                    }
                    else if (base.transform.FindChild("Glass") != null)
                    {
                        Image component = base.transform.FindChild("Glass").GetComponent<Image>();
                        // The empty glass sprite is picked by GameSetting.SodaUp, and the clock
                        // restarts with TimeSoda, halved under fastCooking.
                        component.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.SodaUp.ToString() + "/tea0");
                        GameObject gameObject = base.transform.FindChild("Clock").gameObject;
                        gameObject.SetActive(true);
                        gameObject.GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                        {
                            gameObject.GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeSoda / 2f;
                        }
                    }
                    else if (this.idFood == 13)
                    {
                        // Reached only when no Burrito, Taco or Glass child exists; it frees this
                        // slot's "Fried" entry in GameManage and hides the slot.
                        int index = base.gameObject.GetComponent<Fried>().index;
                        this.Manage.List_Fried["Fried" + index.ToString()] = 0;
                        base.gameObject.GetComponent<Image>().enabled = false;
                        this.idFood = 0;
                    }
                    // An order counts as complete when its first three slots are 0. Retagging to
                    // "PlayerDone" drops the customer from later "Player" searches.
                    if ((this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[0] == 0) && (this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[1] == 0))
                    {
                        if (this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[2] == 0)
                        {
                            this._listObjet[this.idCus].GetComponent<PlayerController>().OrderDone();
                            this._listObjet[this.idCus].tag = "PlayerDone";
                            if (this._listObjet[this.idCus].GetComponent<PlayerController>().isHeart)
                            {
                                this.CaculatorHeart();
                            }
                            else
                            {
                                this.CaculatorGameEnd();
                            }
                        }
                    }
                    // For isFinish 3, 10, 13 and 15 CaculatorCoins credits nothing, so in those
                    // modes coins come only from CaculatorHeart or CaculatorGameEnd above, and
                    // only for the item that completes the order.
                    switch (this._listFoodOrder)
                    {
                        case DragOderFood1.ListFood.BurritoOrder:
                            this.Manage.SetState_ListDish_Bugger["Bugger" + this.PanMeatID.ToString()] = 0;
                            this.CaculatorCoins();
                            this.idFood = 0;
                            break;

                        case DragOderFood1.ListFood.TacoOrder:
                            this.Manage.SetState_ListDish_Hotdog["Hotdog" + this.PanSucsageID.ToString()] = 0;
                            this.CaculatorCoins();
                            this.idFood = 0;
                            break;

                        case DragOderFood1.ListFood.Coke:
                            this.CaculatorCoins();
                            this.idFood = 0;
                            break;

                        case DragOderFood1.ListFood.Nacho:
                            this.CaculatorCoins();
                            this.idFood = 0;
                            break;
                    }
                    if (TutorialRes2.isTutorial)
                    {
                        // The range check holds only when Num_Levels is 31.
                        if ((GameSetting.Num_Levels >= 0x1f) && (GameSetting.Num_Levels < 0x20))
                        {
                            TutorialRes2.instance.FinishTutorial("TutorialRes2Day1");
                            TutorialRes2.instance.btnDish1.transform.FindChild("Burrito").gameObject.SetActive(false);
                        }
                        else
                        {
                            TutorialRes2.instance.FinishTutorial("TutorialRes2Day2");
                            TutorialRes2.instance.btnDish2.transform.FindChild("Taco").gameObject.SetActive(false);
                        }
                    }
                    break;
                }
            }
            // coutTimeCombo is the gap since the previous serve. A gap over 1 second with a live
            // streak restarts the count at 1; a shorter gap increments it, e.g. 2 becomes 3 and
            // spawns combo 3, and 5 spawns combo 5 and resets to 0. The last else runs only when
            // the count is negative and the gap is over 1 second.
            if ((GameManage.coutTimeCombo > 1f) && (GameManage.coutCombo > 0))
            {
                GameManage.coutCombo = 1;
            }
            else if ((GameManage.coutTimeCombo <= 1f) || (GameManage.coutCombo == 0))
            {
                GameManage.coutCombo++;
                if (GameManage.coutCombo == 3)
                {
                    this.CallCombo(this._listObjet[this.idCus], 3);
                }
                else if (GameManage.coutCombo == 4)
                {
                    // Combo 4 zeroes the first ComboController found, and combo 5 zeroes all of
                    // them, before a new one is spawned.
                    ComboController controller3 = UnityEngine.Object.FindObjectOfType<ComboController>();
                    if (controller3)
                    {
                        controller3.numberCombo = 0;
                    }
                    this.CallCombo(this._listObjet[this.idCus], 4);
                }
                else if (GameManage.coutCombo == 5)
                {
                    GameManage.coutCombo = 0;
                    ComboController[] controllerArray = UnityEngine.Object.FindObjectsOfType<ComboController>();
                    if (controllerArray.Length > 0)
                    {
                        for (int m = 0; m < controllerArray.Length; m++)
                        {
                            controllerArray[m].numberCombo = 0;
                        }
                    }
                    this.CallCombo(this._listObjet[this.idCus], 5);
                }
            }
            else
            {
                GameManage.coutCombo = 0;
            }
            // Resetting here starts the gap measured for the next serve.
            GameManage.coutTimeCombo = 0f;
            this._listObjet.Clear();
        }
        else if (this.timeTap >= 0.5f)
        {
            this.timeTap = 0f;
        }
        else if (base.transform.FindChild("Burrito") != null)
        {
            // The timer is not reset here, so once the dish is gone the emptied slot ignores
            // further taps.
            this.idFood = 0;
            this.Manage.SetState_ListDish_Bugger["Bugger" + this.PanMeatID.ToString()] = 0;
            base.transform.FindChild("Burrito").gameObject.SetActive(false);
            this.Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
            SoundManager.instance.SoundRecycleBin();
        }
        else if (base.transform.FindChild("Taco") != null)
        {
            this.idFood = 0;
            this.Manage.SetState_ListDish_Hotdog["Hotdog" + this.PanSucsageID.ToString()] = 0;
            base.transform.FindChild("Taco").gameObject.SetActive(false);
            this.Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
            SoundManager.instance.SoundRecycleBin();
        }
        // Plays for every tap on a non-empty slot, whether it served, discarded or only restarted
        // the timer.
        SoundManager.instance.Sound_TapFood();
    }

    /// <summary>
    /// isFinish values 1, 2, 5 to 9 and 11 credit coins only; 4, 12 and 14 also add one gem; any
    /// other value credits nothing.
    /// </summary>
    private void CaculatorCoins()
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
                GameSetting.Current_Coins += this.PriceFood;
                TopBar.instance.updateProgressCoin();
                TopBar.instance.updateProcessXP(this.PriceFood);
                break;

            case 4:
            case 12:
            case 14:
                GameSetting.Current_Gems++;
                GameSetting.Current_Coins += this.PriceFood;
                TopBar.instance.updateProcessXP(this.PriceFood);
                TopBar.instance.updateProgressGem();
                break;
        }
    }

    /// <summary>
    /// Called only when the completed customer has isHeart set; adds one heart plus the coins for
    /// the listed isFinish values.
    /// </summary>
    private void CaculatorHeart()
    {
        switch (GameSetting.isFinish)
        {
            case 3:
            case 10:
            case 13:
            case 15:
                GameSetting.Current_Heart++;
                GameSetting.Current_Coins += this.PriceFood;
                TopBar.instance.updateProcessXP(this.PriceFood);
                TopBar.instance.updateProgressHeart();
                break;
        }
    }

    /// <summary>
    /// Credits the completing item's coins and XP in the modes where CaculatorCoins credits
    /// nothing.
    /// </summary>
    private void CaculatorGameEnd()
    {
        switch (GameSetting.isFinish)
        {
            case 3:
            case 10:
            case 13:
            case 15:
                GameSetting.Current_Coins += this.PriceFood;
                TopBar.instance.updateProcessXP(this.PriceFood);
                break;
        }
    }

    /// <summary>
    /// Waits, then spawns a combo only if coutCombo still equals number, so a streak that moved on
    /// in the meantime shows nothing.
    /// </summary>
    private IEnumerator comboStar(GameObject g, float time, int number)
    {
        yield return new WaitForSeconds(time);
        print(g.name);
        if (GameManage.coutCombo == number)
        {
            GameObject obj2 = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
            obj2.transform.parent = g.transform.parent;
            obj2.transform.localScale = Vector3.one;
            obj2.transform.localPosition = g.transform.localPosition;
            obj2.GetComponent<ComboController>().numberCombo = number;
            obj2.SetActive(true);
        }
    }

    /// <summary>
    /// The prefab is spawned at an arbitrary point, then moved under the customer's parent at the
    /// customer's local position so it appears beside that customer.
    /// </summary>
    private void CallCombo(GameObject g, int number)
    {
        GameObject obj2 = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
        obj2.transform.SetParent(g.transform.parent);
        obj2.transform.localScale = Vector3.one;
        obj2.transform.localPosition = g.transform.localPosition;
        obj2.GetComponent<ComboController>().numberCombo = number;
        obj2.SetActive(true);
    }
}
