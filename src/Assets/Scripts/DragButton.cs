/*
 * A kitchen-station button for a cooking game: when enabled, it reads the item's price for the
 * current upgrade rank from a SQLite table and publishes it to GameSetting, and on tap it acts
 * according to its FoodID. Taps put buns on free dishes, start meat, sausage or fryer timers on
 * free pans, move cooked fillings onto dishes, or discard burnt food for a coin penalty. All
 * kitchen state lives in string-keyed dictionaries on the GameManage found through Manage. In
 * those dictionaries dishes go 0 (empty) to 1 (bun) to 2 (filled), and pans go 0 (free) to 1
 * (busy).
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Mono.Data.Sqlite;
using System.IO;

public class DragButton : MonoBehaviour, IPointerDownHandler, IPointerExitHandler
{

    /// <summary>
    /// Database file path chosen by ConnectDB; empty until ConnectDB first runs.
    /// </summary>
    private string path = string.Empty;
    /// <summary>
    /// Connection, command and reader are reassigned on every LoadPrice call; LoadPrice closes the
    /// connection but leaves the reader and command as they are.
    /// </summary>
    public SqliteConnection _conn;
    public SqliteCommand _cmd;
    public SqliteDataReader _reader;

    /// <summary>
    /// Read only when this button is a pan: when true, the next tap moves the cooked meat or
    /// sausage onto a dish instead of checking for burning.
    /// </summary>
    public bool MeatCompletel;
    public bool SucsageComplete;
    /// <summary>
    /// Static, so every DragButton sees the same value; discarding a burnt item clears isBurnt and
    /// sets ItemsRecycleBin.
    /// </summary>
    public static bool isBurnt;
    public static bool ItemsRecycleBin;
    /// <summary>
    /// Per-instance burnt flag. It gates the discard branch on pans and the transfer of fries on
    /// the Machine button.
    /// </summary>
    public bool burn;
    /// <summary>
    /// Index into Manage.Sausage, Clock_Square and SetState_Square_Pan for the pan this button
    /// represents; PanMeatID does the same for the round-pan arrays.
    /// </summary>
    public int PanSucsageID;
    public int PanMeatID;
    /// <summary>
    /// Rebuilt fresh on every enable, so it always ends up holding a single "Coke" entry set to 0.
    /// </summary>
    public Dictionary<string, int> StateCoke;
    /// <summary>
    /// FoodID selects the branch taken both in OnEnable (price loading) and in OnPointerDown (tap
    /// behaviour).
    /// </summary>
    public enum Function
    {
        Lectuce,
        Tomato,
        TuongCa,
        Sausage,
        Chesse,
        Meat,
        Bun1,
        Bun2,
        FoodOder,
        PanSucsage,
        PanMeat,
        Potato,
        Coke,
        Machine
    }
    public Function FoodID;
    /// <summary>
    /// Last price read by LoadPrice. If the query returns no row it keeps its previous value, which
    /// starts at 0.
    /// </summary>
    protected int Price;
    /// <summary>
    /// Builds the database path, copies the bundled database file there if it is absent, then opens
    /// a connection. A path saved under the PlayerPrefs key PATH_DATABASE takes priority, but only
    /// if that file exists.
    /// </summary>
    public void ConnectDB()
    {
        try
        {
            if (Application.platform != RuntimePlatform.Android)
            {
                path = Application.dataPath + "/" + GameConstan.dataName;
            }
            else
            {
                path = Application.persistentDataPath + "/" + GameConstan.dataName;
            }
            // First run: the file is read out of the app package through a jar URL, blocking until
            // the load finishes, and its bytes are written to the path.
            if (!File.Exists(path))
            {
                WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
                while (!load.isDone) { }
                File.WriteAllBytes(path, load.bytes);
            }
            if (PlayerPrefs.HasKey("PATH_DATABASE") && File.Exists(PlayerPrefs.GetString("PATH_DATABASE")))
            {
                _conn = new SqliteConnection("URI=file:" + PlayerPrefs.GetString("PATH_DATABASE"));
            }
            else
            {
                _conn = new SqliteConnection("URI=file:" + path);
            }
            _conn.Open();
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }

    }
    /// <summary>
    /// Looks up the Upgrade row for product id and rank and stores its third column in Price. It
    /// opens the connection itself and closes it afterwards. Both parameters are bound as strings.
    /// </summary>
    protected void LoadPrice(int id,int index)
    {
        ConnectDB();
        string SQLCheck = "select * from Upgrade where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(SQLCheck, _conn);
        _cmd.Parameters.AddWithValue("@id", id.ToString());
        _cmd.Parameters.AddWithValue("@rank", index.ToString());
        _reader = _cmd.ExecuteReader();
        // If several rows match, each one overwrites Price, so the last row read wins.
        while (_reader.Read())
        {
            Price = _reader.GetInt32(2);
            // The doubling happens per row after the read. For example, a stored 15 becomes a
            // Price of 30 while doubleCoin is set.
            if (GameConstan.doubleCoin)
            {
                Price = 2 * Price;
            }

        }
        _conn.Close();

    }
    /// <summary>
    /// Runs every time the button is enabled. It sets up the Coke clocks, then, for ingredient
    /// buttons, loads the price for the current upgrade rank and copies it into the matching
    /// GameSetting price field.
    /// </summary>
    void OnEnable()
    {
        StateCoke = new Dictionary<string, int>();
        if (!StateCoke.ContainsKey("Coke"))
        {
            StateCoke.Add("Coke", 0);
        }
        else
        {
            StateCoke.Add("Coke", 0);
        }
        // Runs before the price switch and touches Manage, so the GameController-tagged object
        // must already exist when any DragButton is enabled.
        CokeUpgrade();
        // Each case pairs a fixed Upgrade product id with that item's upgrade rank. FoodOder,
        // PanSucsage, PanMeat and Machine load no price.
        switch (FoodID)
        {
            
            case Function.Bun1:
                LoadPrice(6, GameSetting.BurgerUp);
                GameSetting.PriceBurger = Price;
                break;
            case Function.Bun2:
                LoadPrice(5, GameSetting.HotdogUp);
                GameSetting.PriceHotdog = Price;
                break;
            case Function.Meat:
                LoadPrice(8, GameSetting.MeatUp);
                GameSetting.PriceMeat = Price;
                break;
            case Function.Sausage:
                LoadPrice(7, GameSetting.SausageUp);
                GameSetting.PriceSausage = Price;
                break;
            case Function.Tomato:
                LoadPrice(9, GameSetting.TomatoUp);
                GameSetting.PriceTomato = Price;
                break;
            case Function.Lectuce:
                LoadPrice(13, GameSetting.LettuceUp);
                GameSetting.PriceLettuce = Price;
                break;
            case Function.Chesse:
                LoadPrice(12, GameSetting.CheeseUp);
                GameSetting.PriceChesse = Price;
                break;
            case Function.TuongCa:
                LoadPrice(10, GameSetting.ChetkupUp);
                GameSetting.PriceKetchup = Price;
                break;
            case Function.Potato:
                LoadPrice(15, GameSetting.FriedUp);
                GameSetting.PricePotato = Price;
                break;
            case Function.Coke:
                LoadPrice(11, GameSetting.SodaUp);
                GameSetting.PriceSoda = Price;
                break;
        }

    }
    protected GameManage _manage;
    /// <summary>
    /// Lazily finds the GameManage on the object tagged GameController and caches it, so the tag
    /// search runs only until a component is found.
    /// </summary>
    protected GameManage Manage {
        get {
            if (_manage == null) {
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            }

            return _manage;
        }
    }
    /// <summary>
    /// Dispatches on FoodID. Every slot search takes the first index whose dictionary value
    /// matches, so slots fill from 0 upward and a tap with no free slot changes nothing.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        switch (FoodID)
        {
            case Function.Coke:
                break;
            // Collecting fries: only when the fryer is running (state 1) and this button's burn
            // flag is set, the first empty Fried slot among 0 to 2 is filled and shown.
            case Function.Machine:
                Debug.Log("Vao day");
                if (Manage.StateMachine["Machine"] == 1)
                {
                    Debug.Log("Vao day11");
                    if (burn)
                    {
                        Debug.Log("Vao day22");
                        for (int i = 0; i < 3; i++)
                        {
                            if (Manage.List_Fried["Fried" + i] == 0)
                            {
                                transform.FindChild("Machine").GetComponent<Image>().sprite = Resources.Load<Sprite>("Machine0");
                                Manage.List_Fried["Fried" + i] = 1;
                                Manage.Fried[i].SetActive(true);
                                break;
                            }
                        }
                    }
                }
                // Runs even when nothing was collected, so any tap on the machine returns it to
                // idle (0).
                Manage.StateMachine["Machine"] = 0;
                break;
            // MachineUp sets how many fry slots count. At level 2, for example, frying starts if
            // Fried0 or Fried1 is 0 and the machine is idle. Any other MachineUp value never
            // starts frying.
            case Function.Potato:
                if (GameSetting.MachineUp == 1)
                {
                    if (Manage.StateMachine["Machine"] == 0)
                    {
                        if (Manage.List_Fried["Fried0"] == 0)
                        {
                            ClickPotato();
                        }
                    }
                }
                else if (GameSetting.MachineUp == 2)
                {
                    if (Manage.StateMachine["Machine"] == 0)
                    {
                        if (Manage.List_Fried["Fried0"] == 0 || Manage.List_Fried["Fried1"] == 0)
                        {
                            ClickPotato();
                        }
                    }
                }
                else if (GameSetting.MachineUp == 3)
                {
                    if (Manage.StateMachine["Machine"] == 0)
                    {
                        if (Manage.List_Fried["Fried0"] == 0 || Manage.List_Fried["Fried1"] == 0 || Manage.List_Fried["Fried2"] == 0)
                        {
                            ClickPotato();
                        }
                    }
                }
                // Plays on every potato tap, whether or not frying started.
                SoundManager.instance.Sound_TapFood();
                break;
            // Puts a bun on the first empty burger dish, marks it 1 so PanMeat can later fill it,
            // and uses the sprite folder for the current BurgerUp rank.
            case Function.Bun1:              
                    for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++)
                    {
                        if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 0)
                        {
                            Manage.SetState_ListDish_Bugger["Bugger" + i] = 1;

                            Manage.Bugger[i].gameObject.SetActive(true);
                            Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger1");
                            SoundManager.instance.Sound_TapFood();
                            // Squash-and-restore bounce: scale to 1.2 by 1.1 over 0.3 s, then back
                            // to 1 with an overshoot ease.
                            LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, new Vector3(1.2f, 1.1f, 1), 0.3f).setOnComplete(() => {
                                LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
                            }).setEase(LeanTweenType.easeInBack);
							break;
                        }

                    }
                // Advances the tutorial even if no dish was free.
                if (TutorialController.isTutorial)
                {
                    TutorialController.instance.SetStep(1);
                }

                break;
            case Function.Bun2:
                for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++)
                {
                    if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 0)
                    {
                        Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 1;

                        Manage.Hotdog[i].gameObject.SetActive(true);
                        Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.HotdogUp + "/hd1");
                        SoundManager.instance.Sound_TapFood();
                        LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1.2f, 1.1f, 1), 0.3f).setOnComplete(()=> {
                            LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
                        }).setEase(LeanTweenType.easeInBack);
						break;
                    }

                }
                break;
            // Occupies the first free round pan: it shows raw meat, attaches a smoke effect and
            // starts that pan's cooking clock.
            case Function.Meat:
                for (int i = 0; i < GameSetting.Round_Pan_Num; i++)
                {
                    if (Manage.SetState_Round_Pan["Meat" + i] == 0)
                    {
                        Manage.SetState_Round_Pan["Meat" + i] = 1;
                        Manage.Meat[i].gameObject.SetActive(true);
                        // Instantiate names the copy "cookingSmoke(Clone)", and PanMeat later
                        // finds it by exactly that name to destroy it.
                        GameObject smoke = Instantiate(Resources.Load("cookingSmoke") as GameObject);
                        smoke.transform.SetParent(Manage.Meat[i].transform);
                        smoke.transform.localPosition = Vector3.zero;
                        smoke.transform.localScale = Vector3.one;
                        Manage.Meat[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.MeatUp + "/meat1");
                        Manage.Clock_Round[i].SetActive(true);
                        // Outside the tutorial the clock pops in from scale 0; in the tutorial it
                        // keeps its current scale, so the tween has nothing to grow.
                        if (!(TutorialController.isTutorial))
                        {
                            Manage.Clock_Round[i].transform.localScale = Vector3.zero;
                        }
                        LeanTween.scale(Manage.Clock_Round[i], Vector3.one, 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(
                            () => {
                            });
                       
                        Manage.Clock_Round[i].GetComponent<TimeCooking>()._timeNum = GameSetting.TimeMeat;
                        // Fast cooking halves the timer. A TimeMeat of 8 becomes 4.
                        if (GameConstan.fastCooking)
                        {
                            Manage.Clock_Round[i].GetComponent<TimeCooking>()._timeNum = GameSetting.TimeMeat / 2.0f;
                        }
                        SoundManager.instance.Sound_Meat();
                        break;
                    }
                }
                if (TutorialController.isTutorial)
                {
                    TutorialController.instance.SetStep(2);
                }
                break;
            case Function.Sausage:    
                // Same as the meat branch but for square pans, except the clock is always reset to
                // scale 0 before growing.
                for (int i = 0; i < GameSetting.Square_Pan_Num; i++)
                {
                    if (Manage.SetState_Square_Pan["Sausage" + i] == 0)
                    {
                        Manage.SetState_Square_Pan["Sausage" + i] = 1;

                        Manage.Sausage[i].gameObject.SetActive(true);
                        GameObject smoke = Instantiate(Resources.Load("cookingSmoke") as GameObject);
                        smoke.transform.SetParent(Manage.Sausage[i].transform);
                        smoke.transform.localPosition = Vector3.zero;
                        smoke.transform.localScale = Vector3.one;
                        Manage.Sausage[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.SausageUp + "/sausage1");
                        Manage.Clock_Square[i].SetActive(true);
                        Manage.Clock_Square[i].transform.localScale = Vector3.zero;
                        LeanTween.scale(Manage.Clock_Square[i], Vector3.one, 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
                        });
                       
                        Manage.Clock_Square[i].GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSausage;
                        if (GameConstan.fastCooking)
                        {
                            Manage.Clock_Square[i].GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSausage / 2.0f;
                        }
                        SoundManager.instance.Sound_TapFood();
                        break;
                    }
                }
                break;
            // Pan tap for sausage. When cooked, it finishes the first hotdog dish holding a bun
            // (state 1): food id 6, state 2. If no dish is ready, SucsageComplete stays true and
            // the sausage remains on the pan.
            case Function.PanSucsage:
					if (SucsageComplete)
					{
						for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++)
						{
							if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 1)
							{
                            Manage.ListDish_Hotdog[i].GetComponent<DragOderFood>().idFood = 6;
                            Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 2;
                            Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.HotdogUp + "/hd6");
                            SoundManager.instance.Sound_TapFood();
                            SucsageComplete = false;
                            // Frees the pan: removes the smoke clone, hides its clock and sausage,
                            // and sets the pan state back to 0 so the Sausage button can reuse it.
                            Destroy(Manage.Sausage[PanSucsageID].transform.FindChild("cookingSmoke(Clone)").gameObject);
                            Manage.Clock_Square[PanSucsageID].SetActive(false);
                            Manage.SetState_Square_Pan["Sausage" + PanSucsageID] = 0;
                            Manage.Sausage[PanSucsageID].gameObject.SetActive(false);
                            LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1.2f, 1.1f, 1), 0.3f).setOnComplete(() => {
                                LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
                            }).setEase(LeanTweenType.easeInBack);
                            break;
							}

						}
					}
					else
					{
						// Discarding a burnt sausage costs 3 coins and 3 XP. Coins are floored at
						// 0, so 2 coins become -1 and then 0.
						if (burn == true)
						{
						GameSetting.Current_Coins = GameSetting.Current_Coins - 3;
						if (GameSetting.Current_Coins <= 0) {
							GameSetting.Current_Coins = 0;
						}
						TopBar.instance.updateProcessXP(-3);
						// The coin label is refreshed only for the listed isFinish values; for
						// other values the text keeps its old number.
						switch (GameSetting.isFinish) {
						case 1:
							TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
							break;
						case 2:
							TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
							break;
						case 5:
							TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
							break;
							
						case 6:
							TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
							break;
						case 7:
							TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
							break;
						case 8:
							TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
							break;
						case 9:
							TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
							break;
						case 11:
							TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
							break;

						}

							Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
							SoundManager.instance.SoundRecycleBin();
							SoundManager.instance.Sound_TapFood();
							// Destroys the clone named "burnSmoke(Clone)" and hides the child
							// named Sausage under this button.
							Destroy(Manage.Sausage[PanSucsageID].transform.FindChild("burnSmoke(Clone)").gameObject);
							transform.FindChild("Sausage").gameObject.SetActive(false);
							Manage.SetState_Square_Pan["Sausage" + PanSucsageID] = 0;
						burn = false;
						isBurnt = false;
						ItemsRecycleBin = true;
						// For these isFinish values, discarding burnt food ends the game: the lose
						// screen is shown with GameLost.errorPlay set.
						if (GameSetting.isFinish == 7 || GameSetting.isFinish == 9 || GameSetting.isFinish == 12 ||GameSetting.isFinish == 15)
						{
							GameLost.errorPlay = true;
							Manage._gameLose.SetActive(true);
							
						}
						}
					}
					break;
            case Function.PanMeat:
                // Same transfer as the sausage pan, but onto the first burger dish in state 1,
                // with food id 1.
                if (MeatCompletel)
                {
                  
                    for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++)
                    {
                        if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 1)
                        {
                            Manage.SetState_ListDish_Bugger["Bugger" + i] = 2;
                            Manage.Bugger[i].gameObject.SetActive(true);
                            Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 1;
                            Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger2");
                            SoundManager.instance.Sound_TapFood();
                            MeatCompletel = false;
                            Manage.Clock_Round[PanMeatID].SetActive(false);
                            Destroy(Manage.Meat[PanMeatID].transform.FindChild("cookingSmoke(Clone)").gameObject);
                            Manage.SetState_Round_Pan["Meat" + PanMeatID] = 0;
                            Manage.Meat[PanMeatID].gameObject.SetActive(false);
                            // The dish bounce is skipped during the tutorial, though the transfer
                            // itself still happens.
                            if (!(TutorialController.isTutorial))
                            {
                                LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, new Vector3(1.2f, 1.1f, 1), 0.3f).setOnComplete(() => {
                                    LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
                                }).setEase(LeanTweenType.easeInBack);
                            }
                            break;
                        }
                    }
                    if (TutorialController.isTutorial)
                    {
                        TutorialController.instance.SetStep(4);
                    }
                }
                else if (burn == true)
                {
                    Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                    SoundManager.instance.SoundRecycleBin();
                    SoundManager.instance.Sound_TapFood();
                    // In the tutorial a burnt-meat tap only opens the bin and advances to step 12;
                    // no coins are lost and the pan state and flags stay as they are.
                    if (TutorialController.isTutorial)
                    {
                        TutorialController.instance.SetStep(12);
                    }
                    else
                    {
                        Destroy(Manage.Meat[PanMeatID].transform.FindChild("burnSmoke(Clone)").gameObject);
               
                        GameSetting.Current_Coins = GameSetting.Current_Coins - 3;
                        if (GameSetting.Current_Coins <= 0)
                        {
                            GameSetting.Current_Coins = 0;
                        }
                        TopBar.instance.updateProcessXP(-3);
                        switch (GameSetting.isFinish)
                        {
                            case 1:
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                                break;
                            case 2:
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                                break;
                            case 5:
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                                break;
                            case 6:
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                                break;
                            case 7:
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                                break;
                            case 8:
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                                break;
                            case 9:
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                                break;
                            case 11:
                                TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                                break;
                        }
                        transform.FindChild("Meat").gameObject.SetActive(false);
                        Manage.SetState_Round_Pan["Meat" + PanMeatID] = 0;  
                        isBurnt = false;
                        burn = false;
                        ItemsRecycleBin = true;
                        if (GameSetting.isFinish == 7 || GameSetting.isFinish == 9 ||
                            GameSetting.isFinish == 12 || GameSetting.isFinish == 15)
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
    /// Coke only. CokeUp chooses how many soda clocks are started: level 1 starts the single Soda
    /// and ClockCoke, level 2 starts two ClockCokeUp1 clocks, and level 3 starts three ClockCokeUp2
    /// clocks. Each uses TimeSoda, halved under fastCooking, so 10 becomes 5.
    /// </summary>
    void CokeUpgrade()
    {
        if (FoodID == Function.Coke)
        {
            switch (GameSetting.CokeUp)
            {
                case 1:
                    Manage.Soda.SetActive(true);
                    Manage.ClockCoke.SetActive(true);
                    Manage.ClockCoke.GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSoda;
                    if (GameConstan.fastCooking)
                    {
                        Manage.ClockCoke.GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSoda / 2.0f;
                    }
                    break;
                case 2:
                    for (int i = 0; i < 2; i++)
                    {
                        Manage.ClockCokeUp1[i].SetActive(true);
                        Manage.ClockCokeUp1[i].GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                        {
                            Manage.ClockCokeUp1[i].GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSoda / 2.0f;
                        }
                    }

                    break;
                case 3:
                    for (int i = 0; i < 3; i++)
                    {
                        Manage.ClockCokeUp2[i].SetActive(true);
                        Manage.ClockCokeUp2[i].GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                        {
                            Manage.ClockCokeUp2[i].GetComponent<TimeCooking>()._timeNum = GameSetting.TimeSoda / 2.0f;
                        }
                    }
                    break;
            }
        }

    }
    /// <summary>
    /// Starts the fryer: it marks the machine busy, which blocks further potato taps until the
    /// Machine button resets it, swaps in the Machine1 sprite for the current MachineUp rank, and
    /// starts the clock and smoke.
    /// </summary>
    void ClickPotato()
    {
        Manage.StateMachine["Machine"] = 1;
        Manage.Item9.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.MachineUp + "/Machine1");
        Manage.ClockMachine.SetActive(true);
        Manage.ClockMachine.transform.parent.FindChild("Machine/cookingSmoke").gameObject.SetActive(true);
        // The fryer timer is taken from TimeMeat, halved under fastCooking.
        Manage.ClockMachine.GetComponent<TimeCooking>()._timeNum = GameSetting.TimeMeat;
        if (GameConstan.fastCooking)
        {
            Manage.ClockMachine.GetComponent<TimeCooking>()._timeNum = GameSetting.TimeMeat / 2.0f;
        }


    }

    public void OnPointerExit(PointerEventData eventData)
    {

    }
}
