/*
 * Lets the player serve a prepared food item by clicking its station. A click works out the item's
 * price, finds the waiting customers tagged "Player" who ordered that food id, and serves the one
 * with the most time left. Serving clears the customer's order slot, sends an effect toward them,
 * empties or resets the station, pays out coins, gems or hearts depending on the game mode, and
 * advances a combo counter. When nobody wants the item, a second tap within half a second throws a
 * burger or hotdog in the bin for a three-coin penalty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Click and exit handlers are called by the EventSystem, so the object needs a raycastable UI
/// graphic under a scene that has an EventSystem.
/// </summary>
public class DragOderFood : MonoBehaviour, IPointerClickHandler, IPointerExitHandler
{
    /// <summary>
    /// Chooses which dish dictionary gets its slot freed after a delivery; Coke and Fried free
    /// nothing there.
    /// </summary>
    public enum ListFood
    {
        BurgerOrder,
        HotdogOrder,
        Coke,
        Fried
    }

    /// <summary>
    /// Set per station in the Inspector.
    /// </summary>
    public DragOderFood.ListFood _listFoodOrder;
    /// <summary>
    /// Food id held by this station: 0 means empty, 1 to 5 are burger variants, 6 and 7 hotdogs, 8
    /// soda, 9 fries, matching the price switch in OnPointerClick.
    /// </summary>
    public int idFood;
    /// <summary>
    /// Suffix for the "Hotdog" key in SetState_ListDish_Hotdog, cleared when the hotdog leaves the
    /// station.
    /// </summary>
    public int PanSucsageID;
    /// <summary>
    /// Suffix for the "Bugger" key in SetState_ListDish_Bugger, cleared when the burger leaves the
    /// station.
    /// </summary>
    public int PanMeatID;

    /// <summary>
    /// Despite its name, holds the largest _timeLeft seen while choosing a customer.
    /// </summary>
    private float min;

    /// <summary>
    /// Scratch list of candidate customers for one click; it is filled and cleared within
    /// OnPointerClick.
    /// </summary>
    public List<GameObject> _listObjet;
    private int idCus;

    private void Start()
    {
        // Replaces any list assigned in the Inspector.
        this._listObjet = new List<GameObject>();
    }

    #region Manage
    protected GameManage _manage;
    /// <summary>
    /// Looked up lazily by the "GameController" tag on first use and cached, so a missing tagged
    /// object only fails when the property is read.
    /// </summary>
    protected GameManage Manage
    {
        get {
            if (_manage == null)
            {
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            }
            return _manage;
        }
    }
    #endregion

    /// <summary>
    /// Seconds since the last accepted first tap; drives the double-tap discard.
    /// </summary>
    private float timeTap;

    private void Update()
    {
        this.timeTap += Time.deltaTime;
    }

    #region PointerClick
    protected int PriceFood;

    public void OnPointerClick(PointerEventData eventData)
    {
        // An empty station ignores clicks and plays no sound.
        if (idFood == 0) return;
        // An id outside 1 to 9 leaves PriceFood at the value from the previous click.
        switch(idFood)
        {
            case 1:
                PriceFood = GameSetting.PriceMeat + GameSetting.PriceBurger;
                break;
            case 2:
                PriceFood = GameSetting.PriceMeat + GameSetting.PriceBurger + GameSetting.PriceTomato;
                break;
            case 3:
                PriceFood = GameSetting.PriceMeat + GameSetting.PriceBurger + GameSetting.PriceLettuce + GameSetting.PriceTomato;
                break;
            case 4:
                PriceFood = GameSetting.PriceMeat + GameSetting.PriceBurger + GameSetting.PriceTomato + GameSetting.PriceChesse;
                break;
            case 5:
                PriceFood = GameSetting.PriceMeat + GameSetting.PriceBurger + GameSetting.PriceLettuce + GameSetting.PriceTomato + GameSetting.PriceChesse;
                break;
            case 6:
                PriceFood = GameSetting.PriceSausage + GameSetting.PriceHotdog;
                break;
            case 7:
                PriceFood = GameSetting.PriceSausage + GameSetting.PriceHotdog + GameSetting.PriceKetchup;
                break;
            case 8:
                PriceFood = GameSetting.PriceSoda;
                break;
            case 9:
                PriceFood = GameSetting.PricePotato;
                break;
        }
        // Each customer is added at most once, because the inner loop breaks on the first matching
        // slot.
        GameObject[] cus = GameObject.FindGameObjectsWithTag("Player");
        for(int i = 0; i < cus.Length; i++)
        {
            for(int j = 0; j < cus[i].GetComponent<PlayerController>().idFood.Length; j++)
            {
                if(cus[i].GetComponent<PlayerController>().idFood[j] == idFood)
                {
                    this._listObjet.Add(cus[i]);
                    break;
                }
            }
        }
        // The chosen customer is the candidate with the largest positive _timeLeft. If every
        // candidate has 0 or less, idCus stays 0 and the first candidate is served.
        if(this._listObjet.Count > 0)
        {
            this.min = 0;
            this.idCus = 0;
            for(int i = 0; i < this._listObjet.Count; i++)
            {
                if (this._listObjet[i] != null)
                {
                    if (this.min < this._listObjet[i].GetComponent<PlayerController>()._timeLeft)
                    {
                        this.min = this._listObjet[i].GetComponent<PlayerController>()._timeLeft;
                        this.idCus = i;
                    }
                }
            }
            // Only the first matching slot is served; the break at the end of this block stops a
            // second identical slot being filled by the same click.
            for (int i = 0; i < this._listObjet[idCus].GetComponent<PlayerController>().idFood.Length; i++)
            {
                if (this._listObjet[idCus].GetComponent<PlayerController>().idFood[i] == idFood)
                {
                    this._listObjet[idCus].GetComponent<PlayerController>().idFood[i] = 0;
                    this._listObjet[idCus].GetComponent<PlayerController>().OrderSussuce(i);
                    // The effect spawns at the mouse position in world space with z forced to 0,
                    // so it sits on the UI plane. MoveOrder then flies it toward the customer.
                    Vector3 posFood = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    GameObject orderEffect = Instantiate(Resources.Load("OrderEffect/Food" + idFood), new Vector3(posFood.x, posFood.y, 0),
                            Quaternion.identity) as GameObject;
                    orderEffect.transform.SetParent(transform);
                    if (TutorialController.isTutorial)
                    {
                        // In the tutorial the effect is parented to the grandparent instead.
                        orderEffect.transform.SetParent(transform.parent.parent);
                    }
                    orderEffect.transform.localScale = Vector3.one;
                    if (idFood == 9)
                    {
                        // Fries reparent to the station's parent and take the station's local
                        // position, overriding the mouse position.
                        orderEffect.transform.SetParent(transform.parent);
                        orderEffect.transform.localPosition = transform.localPosition;
                    }
                    orderEffect.GetComponent<MoveOrder>()._target = this._listObjet[idCus].transform;
                    // Only the first child found is handled. A burger or hotdog is hidden. A glass
                    // is refilled with the sprite for the current soda upgrade and its clock
                    // restarted, at half time when fast cooking is on. A fries station with none
                    // of these children clears its Manage.List_Fried entry and hides itself.
                    if (transform.FindChild("Burger") != null)
                    {
                        transform.FindChild("Burger").gameObject.SetActive(false);
                    }
                    else if (transform.FindChild("Hotdog") != null)
                    {
                        transform.FindChild("Hotdog").gameObject.SetActive(false);
                    }
                    else if (transform.FindChild("Glass") != null)
                    {
                        transform.FindChild("Glass").GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.SodaUp + "/glass0");
                        GameObject clock = transform.FindChild("Clock").gameObject;
                        clock.SetActive(true);
                        clock.GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                        {
                            clock.GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSoda / 2f;
                        }
                    }
                    else if (idFood == 9)
                    {
                        int friedIndex = GetComponent<Fried>().index;

                        Manage.List_Fried["Fried" + friedIndex] = 0;
                        GetComponent<Image>().enabled = false;
                        idFood = 0;
                    }
                    // Reads slots 0 to 2, so the customer's idFood array must hold at least three
                    // entries. Once all are 0, the customer is completed and retagged
                    // "PlayerDone", which keeps later clicks from finding them under "Player".
                    if (this._listObjet[idCus].GetComponent<PlayerController>().idFood[0] == 0 && 
                        this._listObjet[idCus].GetComponent<PlayerController>().idFood[1] == 0 && 
                        this._listObjet[idCus].GetComponent<PlayerController>().idFood[2] == 0)
                    {
                        this._listObjet[idCus].GetComponent<PlayerController>().OrderDone();
                        this._listObjet[idCus].tag = "PlayerDone";
                        if (this._listObjet[idCus].GetComponent<PlayerController>().isHeart)
                        {
                            // Heart customers award a heart plus coins; others award coins only.
                            // Both apply only in modes 3, 10, 13 and 15, and both use the price of
                            // the last item served.
                            CaculatorHeart();
                        }
                        else
                        {
                            CaculatorGameEnd();
                        }
                    }

                    // Frees the station's dish slot for burgers and hotdogs, pays per item through
                    // CaculatorCoins and marks the station empty.
                    switch(this._listFoodOrder)
                    {
                        case ListFood.BurgerOrder:
                            this.Manage.SetState_ListDish_Bugger["Bugger" + PanMeatID] = 0;
                            CaculatorCoins();
                            idFood = 0;
                            break;
                        case ListFood.HotdogOrder:
                            this.Manage.SetState_ListDish_Hotdog["Hotdog" + PanSucsageID] = 0;
                            CaculatorCoins();
                            idFood = 0;
                            break;
                        case ListFood.Coke:
                            CaculatorCoins();
                            idFood = 0;
                            break;
                        case ListFood.Fried:
                            CaculatorCoins();
                            idFood = 0;
                            break;

                    }
                    if (TutorialController.isTutorial)
                    {
                        // In the tutorial, a delivery at step 4 moves to step 5; any other
                        // delivery jumps to step 8.
                        if (TutorialController.CurrentStep == 4)
                        {
                            TutorialController.instance.SetStep(5);
                        }
                        else
                        {
                            TutorialController.instance.SetStep(8);
                        }
                    }
                    break;
                }
            }

            // coutTimeCombo is zeroed after every delivery, so this compares the time since the
            // previous delivery against one second. A slow delivery restarts the chain at 1. Fast
            // deliveries step the counter 1, 2, 3, 4, 5, showing combo badges at 3, 4 and 5; at 5
            // the counter wraps to 0.
            if (GameManage.coutTimeCombo > 1f && GameManage.coutCombo > 0)
            {
                GameManage.coutCombo = 1;
            }
            else if (GameManage.coutTimeCombo <= 1f || GameManage.coutCombo == 0)
            {
                GameManage.coutCombo += 1;
                if (GameManage.coutCombo == 3)
                {
                    CallCombo(_listObjet[idCus], 3);
                }
                else if (GameManage.coutCombo == 4)
                {
                    // Before the 4-badge, numberCombo is zeroed on one existing ComboController
                    // found in the scene; before the 5-badge, on all of them.
                    ComboController combo = FindObjectOfType<ComboController>();
                    if (combo)
                    {
                        combo.numberCombo = 0;
                    }
                    CallCombo(_listObjet[idCus], 4);
                }
                else if (GameManage.coutCombo == 5)
                {
                    GameManage.coutCombo = 0;
                    ComboController[] combos = FindObjectsOfType<ComboController>();
                    for (int i = 0; i < combos.Length; i++)
                    {
                        combos[i].numberCombo = 0;
                    }
                    CallCombo(_listObjet[idCus], 5);
                }
            }
            else
            {
                GameManage.coutCombo = 0;
            }
            GameManage.coutTimeCombo = 0;
            // Cleared so the next click rebuilds the candidate list from scratch.
            this._listObjet.Clear();
        }
        else
        {
            // No customer wants this food. A tap at least 0.5 s after the last reset only restarts
            // the timer. A tap within 0.5 s of that reset discards the item. Example: tap, then
            // tap again 0.3 s later, and the burger goes to the bin.
            if (timeTap >= .5f)
            {
                timeTap = 0;
            }
            else
            {
                    if (transform.FindChild("Burger") != null)
                    {
                        // During tutorial step 4 the burger cannot be discarded, and the return
                        // also skips the tap sound.
                        if (TutorialController.isTutorial && TutorialController.CurrentStep == 4)
                        {
                            return;
                        }
                        else
                        {
                            idFood = 0;
                            this.Manage.SetState_ListDish_Bugger["Bugger" + PanMeatID] = 0;
                            transform.FindChild("Burger").gameObject.SetActive(false);
                            Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");

                            SoundManager.instance.SoundRecycleBin();

                            // The penalty is 3 coins, with the balance floored at 0, and XP drops
                            // by 3. In mode 12 a discard also shows the lose screen with errorPlay
                            // set.
                            GameSetting.Current_Coins -= 3;
                            if(GameSetting.Current_Coins <= 0)
                            {
                                GameSetting.Current_Coins = 0;
                            }
                            TopBar.instance.updateProcessXP(-3);
                            if (GameSetting.isFinish == 12)
                            {
                                GameLost.errorPlay = true;
                                Manage._gameLose.SetActive(true);
                            }
                            if (TutorialController.isTutorial)
                            {
                                // Only the burger branch advances the tutorial, to step 13.
                                TutorialController.instance.SetStep(13);
                            }
                        }
                    }
                    else if (transform.FindChild("Hotdog") != null)
                    {
                        idFood = 0;
                        this.Manage.SetState_ListDish_Hotdog["Hotdog" + PanSucsageID] = 0;
                        transform.FindChild("Hotdog").gameObject.SetActive(false);
                        Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");

                        SoundManager.instance.SoundRecycleBin();

                        GameSetting.Current_Coins -= 3;
                        if (GameSetting.Current_Coins <= 0)
                        {
                            GameSetting.Current_Coins = 0;
                        }
                        TopBar.instance.updateProcessXP(-3);
                        if (GameSetting.isFinish == 12)
                        {
                            GameLost.errorPlay = true;
                            Manage._gameLose.SetActive(true);
                        }
                    }

            }
        }
        // Plays for every click that gets past the early returns, whether the item was served,
        // discarded or left alone.
        SoundManager.instance.Sound_TapFood();
    }

    /// <summary>
    /// Per-item payout that depends on the game mode. Modes 4, 12 and 14 also add one gem and
    /// refresh the gem bar instead of the coin bar. Modes outside both lists, including 3, 10, 13
    /// and 15, pay nothing per item; those pay through CaculatorHeart or CaculatorGameEnd when a
    /// customer is completed.
    /// </summary>
    void CaculatorCoins()
    {
        switch(GameSetting.isFinish)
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
    /// Covers the same modes as CaculatorGameEnd, with an extra heart and a heart-bar refresh.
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
    /// Required by IPointerExitHandler; does nothing.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
    }
    #endregion

    /// <summary>
    /// Spawns the combo badge as a sibling of the customer, at the customer's local position,
    /// showing the given combo number.
    /// </summary>
    private void CallCombo(GameObject g, int number)
    {
        GameObject eCombo = Instantiate(Resources.Load("Prefab/Combo"), Vector3.one,
            Quaternion.identity) as GameObject;
        eCombo.transform.SetParent(g.transform.parent);
        eCombo.transform.localScale = Vector3.one;
        eCombo.transform.localPosition = g.transform.localPosition;
        eCombo.GetComponent<ComboController>().numberCombo = number;
        eCombo.SetActive(true);
    }

    /// <summary>
    /// After the delay, spawns the badge only if the combo counter still equals number, so a chain
    /// that moved on or reset in the meantime shows nothing.
    /// </summary>
    private IEnumerator comboStar(GameObject g, float time, int number)
    {
        yield return new WaitForSeconds(time);
            print(g.name);
            if (GameManage.coutCombo == number)
            {
                GameObject eCombo = Instantiate(Resources.Load("Prefab/Combo"), Vector3.one,
                Quaternion.identity) as GameObject;
                eCombo.transform.SetParent(g.transform.parent);
                eCombo.transform.localScale = Vector3.one;
                eCombo.transform.localPosition = g.transform.localPosition;
                eCombo.GetComponent<ComboController>().numberCombo = number;
                eCombo.SetActive(true);
            }
    }
}
