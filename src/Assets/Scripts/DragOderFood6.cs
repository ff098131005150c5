/*
 * Serves a prepared dish, drink or nacho to a waiting customer when its tray slot is clicked, or
 * throws a burrito or taco away on a quick second click. OnPointerClick prices the item from
 * idFood, gathers every customer tagged "Player" whose order contains that id, and serves the one
 * with the largest _timeLeft. Serving clears the customer's order slot, launches a flying effect
 * toward them, empties the slot, and credits rewards through the Caculator methods according to
 * GameSetting.isFinish. It also resets pan state in GameManage and advances the shared static
 * combo counters, spawning combo prefabs at chain lengths 3, 4 and 5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class DragOderFood6 : MonoBehaviour, IPointerClickHandler {

    /// <summary>
    /// Chooses which GameManage pan dictionary is reset after a serve; PanMeatID and PanSucsageID
    /// give the key suffix for burrito and taco slots.
    /// </summary>
    public ListFood _listFoodOrder;
    /// <summary>
    /// Id of the item currently held in this slot, in the range 40001..40013; zero means the slot
    /// is empty and clicks are ignored.
    /// </summary>
    public int idFood;
    public int PanSucsageID;
    public int PanMeatID;
    float min = 0f;
    /// <summary>
    /// Holds the matching customers for one click only and is cleared at the end of each successful
    /// serve; Start replaces any list assigned in the Inspector.
    /// </summary>
    public List<GameObject> _listObjet;
    int idCus;
    protected GameManage _manage;
    protected int PriceFood;
    public enum ListFood
    {
        BurritoOrder = 0,
        TacoOrder = 1,
        Coke = 2,
        Nacho = 3
    };
    void Start()
    {
        _listObjet = new List<GameObject>();
    }
    //tao handle de tim game manage
    protected GameManage Manage
    {
        // Looks up the GameManage on the object tagged "GameController" on first use and caches it
        // for later calls.
        get
        {
            if (_manage == null)
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            return _manage;
        }
    }
    /// <summary>
    /// Seconds since the last reset; the no-customer branch uses it to tell a single click from a
    /// double click.
    /// </summary>
    float timeTap;
    void Update()
    {
        timeTap += Time.deltaTime;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (idFood == 0)
        {
            return;
        }
        // Ids 40001..40006 are burrito builds, 40007..40011 taco builds, 40012 soda and 40013
        // nacho. For example, 40003 costs Burrito + Cheese + Salad + Guacaole. An unlisted id
        // keeps the previous PriceFood.
        switch (idFood)
        {
            case 40001:
                PriceFood = GameSetting.R6_PriceBurrito + GameSetting.R6_PriceCheese;
                break;
            case 40002:
                PriceFood = GameSetting.R6_PriceBurrito + GameSetting.R6_PriceCheese + GameSetting.R6_PriceSalad;
                break;
            case 40003:
                PriceFood = GameSetting.R6_PriceBurrito + GameSetting.R6_PriceCheese + GameSetting.R6_PriceSalad + GameSetting.R6_PriceGuacaole;
                break;
            case 40004:
                PriceFood = GameSetting.R6_PriceBurrito + GameSetting.R6_PriceCheese + GameSetting.R6_PriceSalad + GameSetting.R6_PriceGuacaole + GameSetting.R6_PriceChilli;
                break;
            case 40005:
                PriceFood = GameSetting.R6_PriceBurrito + GameSetting.R6_PriceCheese + GameSetting.R6_PriceSalad + GameSetting.R6_PriceGuacaole + GameSetting.R6_PriceChilli + GameSetting.R6_PriceYorgurt;
                break;
            case 40006:
                PriceFood = GameSetting.R6_PriceBurrito + GameSetting.R6_PriceCheese + GameSetting.R6_PriceSalad + GameSetting.R6_PriceYorgurt;
                break;
            case 40007:
                PriceFood = GameSetting.R6_PriceTaco + GameSetting.R6_PriceMeat2;
                break;
            case 40008:
                PriceFood = GameSetting.R6_PriceTaco + GameSetting.R6_PriceMeat2 + GameSetting.R6_PriceSalad;
                break;
            case 40009:
                PriceFood = GameSetting.R6_PriceTaco + GameSetting.R6_PriceMeat2 + GameSetting.R6_PriceSalad + GameSetting.R6_PriceGuacaole;
                break;
            case 40010:
                PriceFood = GameSetting.R6_PriceTaco + GameSetting.R6_PriceMeat2 + GameSetting.R6_PriceSalad + GameSetting.R6_PriceGuacaole + GameSetting.R6_PriceChilli;
                break;
            case 40011:
                PriceFood = GameSetting.R6_PriceTaco + GameSetting.R6_PriceMeat2 + GameSetting.R6_PriceSalad + GameSetting.R6_PriceGuacaole + GameSetting.R6_PriceChilli + GameSetting.R6_PriceYorgurt;
                break;
            case 40012:
                PriceFood = GameSetting.R6_PriceSoda2;
                break;
            case 40013:
                PriceFood = GameSetting.R6_PriceNacho;
                break;
        }
        GameObject[] _customer = GameObject.FindGameObjectsWithTag("Player");
        for (int i = 0; i < _customer.Length; i++)
        {
            // Adds each customer at most once, even if several of its slots ask for this id.
            for (int j = 0; j < _customer[i].GetComponent<PlayerController>().idFood.Length; j++)
            {
                if (_customer[i].GetComponent<PlayerController>().idFood[j] == idFood)
                {
                    _listObjet.Add(_customer[i]);
                    break;
                }
            }
        }
        if (_listObjet.Count > 0)
        {
            // Keeps the customer with the greatest _timeLeft. If every candidate has _timeLeft of
            // zero or less, or is null, idCus stays 0.
            min = 0f;
            idCus = 0;
            for (int i = 0; i < _listObjet.Count; i++)
            {
                if (_listObjet[i] != null)
                {
                    if (min < _listObjet[i].GetComponent<PlayerController>()._timeLeft)
                    {
                        min = _listObjet[i].GetComponent<PlayerController>()._timeLeft;
                        idCus = i;
                    }
                }
            }

            // Serves only the first slot of the chosen customer that matches, because of the break
            // at the end of this block.
            for (int i = 0; i < _listObjet[idCus].GetComponent<PlayerController>().idFood.Length; i++)
            {
                if (_listObjet[idCus].GetComponent<PlayerController>().idFood[i] == idFood)
                {
                    _listObjet[idCus].GetComponent<PlayerController>().idFood[i] = 0;
                    _listObjet[idCus].GetComponent<PlayerController>().OrderSussuce(i);
                    Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    // Maps the id to a resource name, for example 40009 gives idFoodTemp 9 and
                    // loads "Food9".
                    int idFoodTemp = idFood - 40000;
                    GameObject burrito = Instantiate(Resources.Load("Downloaded Map2/OrderEffect6/Food" + idFoodTemp), new Vector3(p.x, p.y, 0f), Quaternion.identity) as GameObject;
                    burrito.transform.SetParent(this.transform);
                    // In the tutorial the effect is parented three levels up instead of to this
                    // slot.
                    if (TutorialRes6.isTutorial)
                    {
                        burrito.transform.SetParent(this.transform.parent.parent.parent);
                    }
                    burrito.transform.localScale = Vector3.one;
                    // The nacho effect is moved to this slot's parent and starts at the slot's own
                    // local position rather than at the pointer.
                    if (idFood == 40013)
                    {
                        burrito.transform.SetParent(this.transform.parent);
                        burrito.transform.localPosition = this.transform.localPosition;
                    }

                    burrito.GetComponent<MoveOrder>()._target = _listObjet[idCus].transform;
                    // Only the first child found is handled: a burrito or taco is hidden, a glass
                    // is reset to its empty sprite with the refill clock started (half the time
                    // under fast cooking), and the nacho branch runs only when none of these
                    // children exist.
                    if (this.transform.FindChild("Burrito") != null)
                    {
                        this.transform.FindChild("Burrito").gameObject.SetActive(false);
                    }
                    else if (this.transform.FindChild("Taco") != null)
                    {
                        this.transform.FindChild("Taco").gameObject.SetActive(false);
                    }
                    else if (this.transform.FindChild("Glass") != null)
                    {
                        this.transform.FindChild("Glass").GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_Soda2Up+ "/tea0");
                        GameObject clock = this.transform.FindChild("Clock").gameObject;
                        clock.SetActive(true);
                        clock.GetComponent<TimeCooking6>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking == true)
                            clock.GetComponent<TimeCooking6>()._timeNum = GameSetting.TimeSoda / 2f;
                    }
                    else if (idFood == 40013)
                    {
                        // Frees this fryer slot in GameManage and hides the slot image.
                        int index = this.gameObject.GetComponent<Fried>().index;
                        Manage.List_Fried["Fried" + index] = 0;
                        this.gameObject.GetComponent<Image>().enabled = false;
                        idFood = 0;
                    }
                    // Assumes every order has at least three slots. Once all are zero, the retag
                    // to "PlayerDone" keeps the customer out of later
                    // FindGameObjectsWithTag("Player") searches.
                    if (_listObjet[idCus].GetComponent<PlayerController>().idFood[0] == 0 && _listObjet[idCus].GetComponent<PlayerController>().idFood[1] == 0 && _listObjet[idCus].GetComponent<PlayerController>().idFood[2] == 0)
                    {
                        _listObjet[idCus].GetComponent<PlayerController>().OrderDone();
                        _listObjet[idCus].tag = "PlayerDone";
                        // Completion rewards use PriceFood of the last item served, not the order
                        // total.
                        if (_listObjet[idCus].GetComponent<PlayerController>().isHeart == true)
                        {
                            CaculatorHeart();
                        }
                        else
                        {
                            CaculatorGameEnd();
                        }
                    }
                    // CaculatorCoins pays per item, but only for its own isFinish values. For 3,
                    // 10, 13 and 15 it adds nothing, so those modes pay only on completion through
                    // CaculatorHeart or CaculatorGameEnd.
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

                    if (TutorialRes6.isTutorial)
                    {
                        // Level 201 finishes the day-one tutorial and hides the burrito on the
                        // first tutorial dish; any other level finishes day two and hides the
                        // taco.
                        if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 202)
                        {
                            TutorialRes6.instance.FinishTutorial("TutorialRes6Day1");
                            TutorialRes6.instance.btnDish1.transform.FindChild("Burrito").gameObject.SetActive(false);
                        }
                        else 
                        {
                            TutorialRes6.instance.FinishTutorial("TutorialRes6Day2");
                            TutorialRes6.instance.btnDish2.transform.FindChild("Taco").gameObject.SetActive(false);
                        }
                    }
                    break;
                }
            }
            //combo effect
            if (GameManage.coutTimeCombo > 1 && GameManage.coutCombo > 0)
            {
                GameManage.coutCombo = 1;
            }
            else if (GameManage.coutTimeCombo <= 1 || GameManage.coutCombo == 0)
            {
                GameManage.coutCombo += 1;
                if (GameManage.coutCombo == 3)
                {
                    CallCombo(_listObjet[idCus], 3);
                }
                else if (GameManage.coutCombo == 4)
                {
                    // At chain 4, sets numberCombo to zero on one existing ComboController before
                    // spawning the new one; at chain 5, all of them are zeroed.
                    ComboController checkCombo = FindObjectOfType<ComboController>();
                    if (checkCombo)
                    {
                        checkCombo.numberCombo = 0;
                    }
                    CallCombo(_listObjet[idCus], 4);
                }
                else if (GameManage.coutCombo == 5)
                {
                    GameManage.coutCombo = 0;
                    ComboController[] listCombo = FindObjectsOfType<ComboController>();
                    if (listCombo.Length > 0)
                    {
                        for (int i = 0; i < listCombo.Length; i++)
                        {
                            listCombo[i].numberCombo = 0;
                        }
                    }
                    CallCombo(_listObjet[idCus], 5);
                }
            }
            else
            {
                GameManage.coutCombo = 0;
            }
            // Restarts the combo timer after every successful serve, even when no effect was
            // shown.
            GameManage.coutTimeCombo = 0f;
            _listObjet.Clear();
        }
        else if (timeTap >= 0.5f)
        {
            timeTap = 0f;
        }
        else
        {
            if (this.transform.FindChild("Burrito") != null)
            {
                idFood = 0;
                // Frees the pan and clears idFood so the slot can take a new dish.
                Manage.SetState_ListDish_Bugger["Bugger" + PanMeatID] = 0;
                this.transform.FindChild("Burrito").gameObject.SetActive(false);
                Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                SoundManager.instance.SoundRecycleBin();
            }
            else if (this.transform.FindChild("Taco") != null)
            {
                idFood = 0;
                Manage.SetState_ListDish_Hotdog["Hotdog" + PanSucsageID] = 0;
                this.transform.FindChild("Taco").gameObject.SetActive(false);
                Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                SoundManager.instance.SoundRecycleBin();
            }
        }

        // Plays on every click that gets past the empty-slot check, whether it served, discarded
        // or did nothing.
        SoundManager.instance.Sound_TapFood();
    }
    void CaculatorCoins()
    {
        // For values 1, 2, 5, 6, 7, 8, 9 and 11, adds coins and XP. For 4, 12 and 14, also adds
        // one gem but does not refresh the coin bar. Other values credit nothing.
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
    void CaculatorHeart()
    {
        // Runs only when a customer with isHeart finishes. For values 3, 10, 13 and 15 it adds one
        // heart plus coins and XP.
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
        // Same values as CaculatorHeart, crediting coins and XP without a heart.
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
    /// Waits the given time, then spawns the combo only if the shared coutCombo still equals
    /// number, so a chain that changed in the meantime shows nothing.
    /// </summary>
    IEnumerator comboStar(GameObject g, float time, int number)
    {
        yield return new WaitForSeconds(time);
        print(g.name);
        if (GameManage.coutCombo == number)
        {
            GameObject combo = Instantiate(Resources.Load("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
            combo.transform.parent = g.transform.parent;
            combo.transform.localScale = Vector3.one;
            combo.transform.localPosition = g.transform.localPosition;
            combo.GetComponent<ComboController>().numberCombo = number;
            combo.SetActive(true);
        }
    }
    /// <summary>
    /// Spawns the Combo prefab right away under the customer's parent at the customer's local
    /// position, labelled with the chain length.
    /// </summary>
    void CallCombo(GameObject g, int number)
    {
        GameObject combo = Instantiate(Resources.Load("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
        combo.transform.SetParent(g.transform.parent);
        combo.transform.localScale = Vector3.one;
        combo.transform.localPosition = g.transform.localPosition;
        combo.GetComponent<ComboController>().numberCombo = number;
        combo.SetActive(true);
    }
}
