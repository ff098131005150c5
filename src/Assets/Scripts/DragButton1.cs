/*
 * Drives the tap interactions of one restaurant station: each component's FoodID chooses what a
 * pointer press does, and the shared GameManage object holds the state dictionaries, sprites,
 * clocks and dishes that every station reads and updates. Taps move items through numbered stages:
 * pans go from empty to cooking, and dishes go from empty to filled. The same dictionary entries
 * are read by other stations' taps, so the order in which the player taps stations matters. On
 * enable, a station loads its upgrade-dependent price from a bundled SQLite database into
 * GameSetting, and the soda station switches on as many soda clocks as its upgrade level allows.
 * Burnt food tapped on a pan is thrown away for a coin and XP penalty, which can end some levels.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One instance sits on each tappable object, and FoodID picks its role. Other stations reach into
/// instances found on the pan objects to read their completion flags.
/// </summary>
public class DragButton1 : MonoBehaviour, IPointerExitHandler, IPointerDownHandler
{
    /// <summary>
    /// The connection, command and reader are kept in fields and replaced on every LoadPrice call,
    /// so only the most recent query's objects stay referenced.
    /// </summary>
    public SqliteConnection _conn;
    public SqliteCommand _cmd;
    public SqliteDataReader _reader;
    /// <summary>
    /// Filled in by ConnectDB with the platform-specific location of the database copy.
    /// </summary>
    private string path = string.Empty;
    /// <summary>
    /// MeatCompletel, BurritoComplete, CheeseComplete and burn are only read and cleared in this
    /// class, never set to true here. A pan's tap handler checks them to choose between serving and
    /// discarding.
    /// </summary>
    public bool MeatCompletel;
    public bool BurritoComplete;
    public bool CheeseComplete;


    //Drag Backet "Function PanMeat" burn
    public static bool isBurnt;
    /// <summary>
    /// Both statics are shared by every instance. A discard sets isBurnt to false and
    /// ItemsRecycleBin to true. Nothing here sets ItemsRecycleBin back to false.
    /// </summary>
    public static bool ItemsRecycleBin = false;
    /// <summary>
    /// burn is per pan instance. It is checked only when the matching Complete flag is false, so a
    /// finished item is served even if burn is also set.
    /// </summary>
    public bool burn;

    // Current SquarePan
    public int PanSucsageID;
    // Current RoundPan
    public int PanMeatID;

    //State of Coke
    public Dictionary<string, int> StateCoke;
    /// <summary>
    /// Enum members with no case in OnPointerDown do nothing on tap. Members with no case in
    /// OnEnable load no price.
    /// </summary>
    public enum Function
    {
        FoodOder,
        Potato,
        Coke,
        MachineNacho,
        Burrito,
        Taco,
        Cheese,
        Meat,
        Soda,
        Guacaole,
        Chilli,
        Yorgurt,
        Salad,
        Nacho,
        PanMeat,
        PanBurrito,
        Dish,
        Dish2,
    }
    /// <summary>
    /// Set per object, usually in the Unity inspector. It drives both the OnEnable price lookup and
    /// the OnPointerDown behaviour.
    /// </summary>
    public Function FoodID;
    /// <summary>
    /// Opens _conn on the game database. A download location saved in PlayerPrefs is preferred over
    /// the copy shipped with the build. Any exception is logged and swallowed, so callers get no
    /// signal and may go on with a connection that is null or not open.
    /// </summary>
    public void ConnectDB()
    {
        try
        {
            // Android builds cannot write beside the app data, so the working copy lives under
            // persistentDataPath there. Other platforms use dataPath directly.
            if (Application.platform != RuntimePlatform.Android)
            {
                path = Application.dataPath + "/" + GameConstan.dataName;
            }
            else
            {
                path = Application.persistentDataPath + "/" + GameConstan.dataName;
            }

            // On first run the database is unpacked from the APK using a jar:file URL, because on
            // Android packaged assets cannot be reached as plain files.
            if (!File.Exists(path))
            {
                WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);

                // Blocks the calling frame until the whole asset has been read, so that the write
                // below receives complete bytes.
                while (!loadDB.isDone)
                {

                }
                File.WriteAllBytes(path, loadDB.bytes);
            }
            // The stored path is used only if that file still exists. Otherwise the code falls
            // back to the asset copy, so a stale preference does no harm.
            if (PlayerPrefs.HasKey("PATH_DATABASE") && File.Exists(PlayerPrefs.GetString("PATH_DATABASE")))
            {
                Debug.Log("READ DB FROM DOWNLOAD LOCALTION");
                _conn = new SqliteConnection("URI=file:" + PlayerPrefs.GetString("PATH_DATABASE"));
            }
            else
            {
                Debug.Log("READ DB FROM ASSET");
                _conn = new SqliteConnection("URI=file:" + path);
            }
            // The caller must close the connection. LoadPrice does this after reading.
            _conn.Open();
        }
        catch (Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }

    /// <summary>
    /// Holds the result of the last LoadPrice call. If no row matches, it keeps the value from an
    /// earlier call, or 0 on a fresh instance.
    /// </summary>
    protected int Price;
    /// <summary>
    /// Looks up the price for product id and upgrade rank index in UpgradeRestaurant2 and stores it
    /// in Price. It reads column 2 of the row.
    /// </summary>
    protected void LoadPrice(int id, int index)
    {
        // Each call opens a new connection, so every enabled station with a price runs its own
        // open, query and close.
        ConnectDB();
        string sql = "select * from UpgradeRestaurant2 where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(sql, _conn);
        _cmd.Parameters.AddWithValue("@id", id.ToString());
        _cmd.Parameters.AddWithValue("@rank", index.ToString());
        _reader = _cmd.ExecuteReader();
        // If several rows match, the loop keeps overwriting Price, so the last row read wins.
        while (_reader.Read())
        {
            Price = _reader.GetInt32(2);
            // The double-coin bonus is applied per row read. For example, a stored price of 40
            // becomes 80.
            if (GameConstan.doubleCoin)
            {
                Price = 2 * Price;
            }
        }
        // The connection is closed without disposing the reader or the command first.
        _conn.Close();
    }

    /// <summary>
    /// Runs each time the object is enabled, so prices are re-read from the database and
    /// re-published to GameSetting after every re-enable.
    /// </summary>
    private void OnEnable()
    {
        // A fresh dictionary on every enable resets the soda state to 0 under the "Coke" key. The
        // key check cannot find an existing entry in a new dictionary.
        StateCoke = new Dictionary<string, int>();
        if (!StateCoke.ContainsKey("Coke"))
        {
            StateCoke.Add("Coke", 0);
        }
        else
            StateCoke.Add("Coke", 0);

        // Must come before the price switch. It only acts when FoodID is Coke, which has no price
        // case below.
        CokeUpgrade();

        // Each case passes a fixed product id and the station's current upgrade rank from
        // GameSetting. It then copies the loaded Price into the matching global price, which other
        // code reads.
        switch (FoodID)
        {
            case Function.Burrito:
                LoadPrice(5, GameSetting.BurritoUp);
                GameSetting.PriceBurrito = Price;
                break;
            case Function.Taco:
                LoadPrice(6, GameSetting.TacoUp);
                GameSetting.PriceTaco = Price;
                break;
            case Function.Meat:
                LoadPrice(8, GameSetting.Meat2Up);
                GameSetting.PriceMeat2 = Price;
                break;
            case Function.Cheese:
                LoadPrice(7, GameSetting.Cheese2Up);
                GameSetting.PriceCheese = Price;
                break;
            case Function.Salad:
                LoadPrice(9, GameSetting.SaladUp);
                GameSetting.PriceSalad = Price;
                break;
            case Function.Guacaole:
                LoadPrice(10, GameSetting.GuacaoleUp);
                GameSetting.PriceGuacaole = Price;
                break;
            case Function.Chilli:
                LoadPrice(11, GameSetting.ChilliUp);
                GameSetting.PriceChilli = Price;
                break;
            case Function.Yorgurt:
                LoadPrice(12, GameSetting.YorgurtUp);
                GameSetting.PriceYorgurt = Price;
                break;
            case Function.Soda:
                LoadPrice(13, GameSetting.Soda2Up);
                GameSetting.PriceSoda2 = Price;
                break;
            case Function.Nacho:
                LoadPrice(14, GameSetting.NachoUp);
                GameSetting.PriceNacho = Price;
                break;
        }
    }


    protected GameManage _manage;
    /// <summary>
    /// Lazily finds the GameManage component on the object tagged GameController and caches it. The
    /// first access before that object exists would throw.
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
    /// <summary>
    /// Handles a tap according to FoodID. Most cases scan slots from index 0 and act on the first
    /// slot in the required stage, then break. A tap with no free or ready slot changes nothing,
    /// although tutorial steps may still advance.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        switch (FoodID)
        {
            //NachoMachine
            case Function.MachineNacho:
                // The upgrade level sets how many fryer slots are checked: level 1 only Fried0,
                // level 2 Fried0 or Fried1, level 3 up to Fried2. The machine starts only if it is
                // idle, meaning its state is 0, and at least one checked slot is 0.
                if (GameSetting.MachineNachoUp == 1)
                {
                    if (Manage.StateMachine["Machine"] == 0 && Manage.List_Fried["Fried0"] == 0)
                    {
                        ClickPotato();
                    }
                }
                else if (GameSetting.MachineNachoUp == 2)
                {
                    if (Manage.StateMachine["Machine"] == 0)
                    {
                        if (Manage.List_Fried["Fried0"] == 0 || Manage.List_Fried["Fried1"] == 0)
                        {
                            ClickPotato();
                        }
                    }
                }
                else if (GameSetting.MachineNachoUp == 3)
                {
                    if (Manage.StateMachine["Machine"] == 0)
                    {
                        if (Manage.List_Fried["Fried0"] == 0 || Manage.List_Fried["Fried1"] == 0 || Manage.List_Fried["Fried2"] == 0)
                        {
                            ClickPotato();
                        }
                    }
                }
                // The tap sound plays even when the machine did not start.
                SoundManager.instance.Sound_TapFood();
                break;
            case Function.Dish:
                int check3 = 0;
                if (check3 == 0)
                {
                    // Hotdog dishes are only handed out while GameSetting.FoodID2 is positive. The
                    // first dish in state 0 becomes 1, an empty plate, which the Taco tap later
                    // fills.
                    if (GameSetting.FoodID2 > 0)
                    {
                        // Dish stages for hotdog dishes: 0 empty, 1 plate, 2 taco shell, 3 taco
                        // with meat. The Dish, Taco and PanMeat taps each move a dish one step, in
                        // that order.
                        for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++)
                        {
                            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 0)
                            {
                                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 1;
                                Manage.Hotdog[i].gameObject.SetActive(true);
                                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant2/dish");
                                LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
                                    LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1, 1, 1), 0.3f).setEase(LeanTweenType.easeOutBack);
                                });
                                SoundManager.instance.Sound_Dish();
                                break;
                            }
                        }
                    }
                }
                // Tutorial steps 0 and 8 both advance here, whether or not a dish was actually
                // placed.
                if (TutorialRes2.isTutorial && TutorialRes2.CurrentStep == 0)
                {
                    TutorialRes2.instance.SetStep(1);
                }
                else if (TutorialRes2.isTutorial && TutorialRes2.CurrentStep == 8)
                {
                    TutorialRes2.instance.SetStep(9);
                }
                break;
            case Function.Dish2:
                int check2 = 0;
                // Burrito dishes go from state 0 to 1 here. PanBurrito later moves them from 1 to
                // 2.
                for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++)
                {
                    // At tutorial step 8 the loop exits before placing anything, yet the step
                    // below still moves to 9.
                    if (TutorialRes2.isTutorial && TutorialRes2.CurrentStep == 8)
                    {
                        break;
                    }
                    else
                    {
                        if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 0)
                        {
                            Manage.SetState_ListDish_Bugger["Bugger" + i] = 1;
                            Manage.Bugger[i].gameObject.SetActive(true);
                            Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant2/dish_burrito");

                            LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
                                LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, new Vector3(1, 1, 1), 0.3f).setEase(LeanTweenType.easeOutBack);
                            });
                            check2 = 1;
                            SoundManager.instance.Sound_Dish();
                            break;
                        }
                    }

                }
                if (TutorialRes2.isTutorial && TutorialRes2.CurrentStep == 0)
                {
                    TutorialRes2.instance.SetStep(1);
                }
                else if (TutorialRes2.isTutorial && TutorialRes2.CurrentStep == 8)
                {
                    TutorialRes2.instance.SetStep(9);
                }
                break;
            case Function.Burrito:


                // Round pan stages: 0 free, 1 burrito cooking, 2 cheese added. The first free pan
                // gets a burrito, a smoke effect parented to it, and a clock with the burrito
                // cooking time.
                for (int i = 0; i < GameSetting.Round_Pan_Num; i++)
                {
                    if (Manage.SetState_Round_Pan["Meat" + i] == 0)
                    {
                        Manage.SetState_Round_Pan["Meat" + i] = 1;
                        Manage.Meat[i].gameObject.SetActive(true);
                        GameObject cookingSMoke = Instantiate(Resources.Load("cookingSmoke")) as GameObject;
                        cookingSMoke.transform.SetParent(Manage.Meat[i].transform);
                        cookingSMoke.transform.localPosition = Vector3.zero;
                        cookingSMoke.transform.localScale = Vector3.one;
                        Manage.Meat[i].sprite = Resources.Load<Sprite>("Restaurant2/burrito_1");
                        Manage.Clock_Round[i].SetActive(true);
                        // Outside the tutorial the clock starts at scale zero, so the tween below
                        // makes it pop in. During the tutorial it keeps its current scale.
                        if (!TutorialRes2.isTutorial)
                        {
                            Manage.Clock_Round[i].transform.localScale = Vector3.zero;
                        }
                        SoundManager.instance.Sound_TapFood();
                        LeanTween.scale(Manage.Clock_Round[i], new Vector3(1, 1, 1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                        {

                        });
                        Manage.Clock_Round[i].GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeBurrito;

                        // Fast cooking halves the timer that was just set. For example, a burrito
                        // time of 10 becomes 5.
                        if (GameConstan.fastCooking)
                        {
                            Manage.Clock_Round[i].GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeBurrito / 2;
                        }
                        break;
                    }
                }
                if (TutorialRes2.isTutorial)
                {
                    TutorialRes2.instance.SetStep(2);
                }
                break;
            case Function.Taco:

                for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++)
                {
                    if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 1)
                    {
                        Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 2;
                        Manage.Hotdog[i].gameObject.SetActive(true);
                        Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_0");
                        LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                        {
                            LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1, 1, 1), 0.3f).setEase(LeanTweenType.easeOutBack);
                        });
                        SoundManager.instance.Sound_TapFood();
                        break;
                    }
                }
                if (TutorialRes2.isTutorial)
                {
                    TutorialRes2.instance.SetStep(10);
                }
                break;
            case Function.Cheese:
                for (int i = 0; i < GameSetting.Round_Pan_Num; i++)
                {
                    // Cheese can only go on a round pan in stage 1 whose own DragButton1 reports
                    // BurritoComplete. The flag is read from the pan object, not from this cheese
                    // station.
                    if (Manage.SetState_Round_Pan["Meat" + i] == 1 && Manage.Round_Pan[i].GetComponent<DragButton1>().BurritoComplete == true)
                    {
                        Manage.SetState_Round_Pan["Meat" + i] = 2;
                        Manage.Meat[i].gameObject.SetActive(true);
                        Manage.Meat[i].GetComponent<Animator>().enabled = true;
                        Manage.Meat[i].GetComponent<Animator>().SetTrigger("CookBurrito");
                        // Turning the clock off and on again re-fires Unity's OnDisable and
                        // OnEnable on its components before the new 3-unit timer is assigned.
                        Manage.Clock_Round[i].SetActive(false);
                        Manage.Clock_Round[i].SetActive(true);
                        SoundManager.instance.Sound_Cheese();
                        LeanTween.scale(Manage.Clock_Round[i], new Vector3(1, 1, 1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                        {

                        });
                        Manage.Clock_Round[i].GetComponent<TimeCooking1>()._timeNum = 3;
                        break;
                    }
                }
                if (TutorialRes2.isTutorial)
                {
                    TutorialRes2.instance.SetStep(4);
                }
                break;

            case Function.Meat:
                // Square pans work like round pans. A free pan, state 0, becomes 1 with meat,
                // smoke and a clock set to GameSetting.TimeTaco, which fast cooking halves.
                for (int i = 0; i < GameSetting.Square_Pan_Num; i++)
                {
                    if (Manage.SetState_Square_Pan["Sausage" + i] == 0)
                    {
                        Manage.SetState_Square_Pan["Sausage" + i] = 1;
                        Manage.Sausage[i].gameObject.SetActive(true);
                        GameObject cookingSMoke = Instantiate(Resources.Load("cookingSmoke")) as GameObject;
                        cookingSMoke.transform.SetParent(Manage.Sausage[i].transform);
                        cookingSMoke.transform.localPosition = Vector3.zero;
                        cookingSMoke.transform.localScale = Vector3.one;
                        Manage.Sausage[i].sprite = Resources.Load<Sprite>("Restaurant2/meat_1");
                        Manage.Clock_Square[i].SetActive(true);
                        if (!TutorialRes2.isTutorial)
                        {
                            Manage.Clock_Square[i].transform.localScale = Vector3.zero;
                        }
                        LeanTween.scale(Manage.Clock_Square[i], new Vector3(1, 1, 1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                        {

                        });
                        SoundManager.instance.Sound_Meat();
                        Manage.Clock_Square[i].GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeTaco;

                        if (GameConstan.fastCooking)
                        {
                            Manage.Clock_Square[i].GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeTaco / 2;
                        }
                        break;
                    }
                }
                if (TutorialRes2.isTutorial)
                {
                    TutorialRes2.instance.SetStep(11);
                }
                break;

            case Function.PanMeat:
                // MeatCompletel is read on this pan instance. PanSucsageID must name the square
                // pan this object represents, because the cleanup below uses that index.
                if (MeatCompletel)
                {
                    for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++)
                    {
                        if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 2)
                        {
                            // The first taco-shell dish, state 2, gets its order id set and
                            // advances to 3. The pan is then freed: its smoke child is destroyed,
                            // its clock is hidden and its state is set back to 0.
                            Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 7;
                            Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 3;
                            Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_1");
                            MeatCompletel = false;
                            // FindChild looks for the instantiated smoke by its clone name. If no
                            // such child exists, accessing gameObject throws.
                            Destroy((Manage.Sausage[PanSucsageID].transform.FindChild("cookingSmoke(Clone)")).gameObject);
                            Manage.Clock_Square[PanSucsageID].SetActive(false);
                            Manage.SetState_Square_Pan["Sausage" + PanSucsageID] = 0;
                            Manage.Sausage[PanSucsageID].gameObject.SetActive(false);
                            LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                            {
                                LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1, 1, 1), 0.3f).setEase(LeanTweenType.easeOutBack);
                            });
                            SoundManager.instance.Sound_TapFood();
                            break;
                        }
                    }
                    if (TutorialRes2.isTutorial)
                    {
                        TutorialRes2.instance.SetStep(13);
                    }
                }
                else
                {
                    if (burn)
                    {
                        // The burnt-food penalty takes 3 coins and clamps the result at 0. For
                        // example, 2 coins becomes -1 and then 0. XP is also reduced by 3.
                        GameSetting.Current_Coins -= 3;
                        if (GameSetting.Current_Coins <= 0)
                        {
                            GameSetting.Current_Coins = 0;
                        }
                        TopBar.instance.updateProcessXP(-3);

                        // The coins-out-of-target label is refreshed only on the listed level
                        // numbers. On other levels the text is left as it was.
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
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins + "/" + GameSetting.STAR1;
                                break;

                        }
                        Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                        SoundManager.instance.SoundRecycleBin();
                        SoundManager.instance.Sound_TapFood();
                        Destroy((Manage.Sausage[PanSucsageID].transform.FindChild("burnSmoke(Clone)")).gameObject);
                        transform.FindChild("Meat").gameObject.SetActive(false);
                        Manage.SetState_Square_Pan["Sausage" + PanSucsageID] = 0;
                        burn = false;
                        isBurnt = false;
                        ItemsRecycleBin = true;
                        // On these levels a discard counts as a mistake and opens the lose screen.
                        // Levels 12 and 15 trigger the loss but are not in the label list above.
                        if (GameSetting.isFinish == 7 || GameSetting.isFinish == 9 || GameSetting.isFinish == 12 || GameSetting.isFinish == 15)
                        {
                            GameLost.errorPlay = true;
                            Manage._gameLose.SetActive(true);
                        }

                    }
                }
                break;
            case Function.PanBurrito:
                // Serving from the round pan needs CheeseComplete. It fills the first burrito dish
                // in state 1, moving it to 2, and frees the pan at index PanMeatID by clearing
                // both completion flags.
                if (CheeseComplete)
                {
                    for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++)
                    {
                        if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 1)
                        {
                            Manage.SetState_ListDish_Bugger["Bugger" + i] = 2;
                            Manage.Bugger[i].gameObject.SetActive(true);
                            Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 1;
                            Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_1");
                            CheeseComplete = false;
                            BurritoComplete = false;
                            // The clock is hidden before the smoke is destroyed and the pan state
                            // is reset, so the pan can take a new burrito on the next Burrito tap.
                            Manage.Clock_Round[PanMeatID].SetActive(false);
                            Destroy((Manage.Meat[PanMeatID].transform.FindChild("cookingSmoke(Clone)")).gameObject);
                            Manage.SetState_Round_Pan["Meat" + PanMeatID] = 0;
                            Manage.Meat[PanMeatID].gameObject.SetActive(false);
                            LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                            {
                                LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, new Vector3(1, 1, 1), 0.3f).setEase(LeanTweenType.easeOutBack);
                            });
                            SoundManager.instance.Sound_TapFood();
                            break;
                        }

                    }
                    if (TutorialRes2.isTutorial)
                    {
                        TutorialRes2.instance.SetStep(6);
                    }
                }
                else
                {
                    // The discard path matches the PanMeat one, with the same coin clamp, label
                    // levels and lose levels. Here it removes burnSmoke from the round pan and
                    // hides this object's Burrito child.
                    if (burn)
                    {
                        Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                        SoundManager.instance.SoundRecycleBin();
                        SoundManager.instance.Sound_TapFood();
                        Destroy((Manage.Meat[PanMeatID].transform.FindChild("burnSmoke(Clone)")).gameObject);
                        GameSetting.Current_Coins -= 3;
                        if (GameSetting.Current_Coins <= 0)
                        {
                            GameSetting.Current_Coins = 0;
                        }
                        TopBar.instance.updateProcessXP(-3);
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
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins + "/" + GameSetting.STAR1;
                                break;

                        }
                        transform.FindChild("Burrito").gameObject.SetActive(false);
                        Manage.SetState_Round_Pan["Meat" + PanMeatID] = 0;
                        isBurnt = false;
                        burn = false;
                        ItemsRecycleBin = true;
                        if (GameSetting.isFinish == 7 || GameSetting.isFinish == 9 || GameSetting.isFinish == 12 || GameSetting.isFinish == 15)
                        {
                            GameLost.errorPlay = true;
                            Manage._gameLose.SetActive(true);
                        }
                    }

                }
                break;
        }

    }
    /// <summary>
    /// Only the Coke station acts. Upgrade level 1 shows one soda and one clock, level 2 enables
    /// two clocks from ClockCokeUp1, and level 3 enables three from ClockCokeUp2. Any other level
    /// enables nothing.
    /// </summary>
    private void CokeUpgrade()
    {
        if (FoodID == Function.Coke)
        {
            switch (GameSetting.CokeUp)
            {
                case 1:
                    Manage.Soda.SetActive(true);
                    Manage.ClockCoke.SetActive(true);
                    Manage.ClockCoke.GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeSoda;
                    if (GameConstan.fastCooking)
                    {
                        // Here the halving uses float division, so an odd soda time keeps its
                        // half. For example, 7 becomes 3.5.
                        Manage.ClockCoke.GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeSoda / 2f;
                    }
                    break;
                case 2:
                    for (int i = 0; i < 2; i++)
                    {
                        Manage.ClockCokeUp1[i].SetActive(true);
                        Manage.ClockCokeUp1[i].GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                        {
                            Manage.ClockCokeUp1[i].GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeSoda / 2f;
                        }
                    }
                    break;
                case 3:
                    for (int i = 0; i < 3; i++)
                    {
                        Manage.ClockCokeUp2[i].SetActive(true);
                        Manage.ClockCokeUp2[i].GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                        {
                            Manage.ClockCokeUp2[i].GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeSoda / 2f;
                        }
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Marks the machine busy with state 1, so later MachineNacho taps are ignored until other code
    /// sets it back to 0. It also shows the clock and the machine's smoke and sets the frying time,
    /// halved under fast cooking.
    /// </summary>
    private void ClickPotato()
    {
        Manage.StateMachine["Machine"] = 1;
        Manage.ClockMachine.SetActive(true);
        Manage.ClockMachine.transform.parent.FindChild("Machine/cookingSmoke").gameObject.SetActive(true);
        Manage.ClockMachine.GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeMachineNacho;
        if (GameConstan.fastCooking)
        {
            Manage.ClockMachine.GetComponent<TimeCooking1>()._timeNum = GameSetting.TimeMachineNacho / 2;
        }
    }
    /// <summary>
    /// Required by IPointerExitHandler. Leaving the object with the pointer has no effect.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {

    }

}
