/*
 * Drives one tappable station of a restaurant cooking level: each instance is set up by FoodID,
 * loads that food's upgrade price from a SQLite table into GameSetting when enabled, and on a
 * press advances the matching cooking or serving slot. Slots live on the scene's GameManage as
 * dictionaries of integer states keyed by a prefix plus index ("Hotdog"+i, "Bugger"+i, "Meat"+b,
 * "Sausage"+c, "Machine"). Parallel arrays of sprites, clocks and dish objects share the same
 * index. A press scans a dictionary for the first slot in the needed state, moves it to the next
 * state and updates visuals, sound and TimeCooking4 timers. Pan instances use their own completion
 * and burn flags to move finished food onto a dish or discard burnt food with a coin and XP
 * penalty.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine.SceneManagement;

public class DragButton4 : MonoBehaviour, IPointerDownHandler, IPointerExitHandler
{
    /// <summary>
    /// Full file path of the database, filled in by ConnectDB before the connection string is
    /// built.
    /// </summary>
    string path = string.Empty;
    /// <summary>
    /// Connection, command and reader are kept as fields and replaced on every LoadPrice call, so
    /// they only hold the most recent query.
    /// </summary>
    public SqliteConnection _conn;
    public SqliteCommand _cmd;
    public SqliteDataReader _reader;

    /// <summary>
    /// Per-pan readiness flags. PanMeat checks MeatCompletel, PanBurrito checks CheeseComplete, and
    /// the Cheese press reads BurritoComplete from the DragButton4 on the round pan it targets.
    /// This class only reads and clears them.
    /// </summary>
    public bool MeatCompletel;
	public bool BurritoComplete;
	public bool CheeseComplete;

    /// <summary>
    /// Static, so one value is shared by every DragButton4 in the scene. Both burn branches reset
    /// isBurnt to false and set ItemsRecycleBin to true.
    /// </summary>
    public static bool isBurnt;
    public static bool ItemsRecycleBin;
    /// <summary>
    /// Per-instance burn flag. It is checked only in an else-if, so it matters only while the pan's
    /// completion flag is false.
    /// </summary>
    public bool burn;
    /// <summary>
    /// Index of the square pan this instance empties. It picks the entry in Manage.Sausage,
    /// Clock_Square and the "Sausage"+index state.
    /// </summary>
    public int PanSucsageID;
    /// <summary>
    /// Index of the round pan this instance empties. It picks the entry in Manage.Meat, Clock_Round
    /// and the "Meat"+index state.
    /// </summary>
    public int PanMeatID;
    /// <summary>
    /// Rebuilt on every OnEnable with the single entry "Coke" set to 0.
    /// </summary>
    public Dictionary<string, int> StateCoke;

    /// <summary>
    /// FoodID selects the branch in both OnEnable and OnPointerDown. Members that neither switch
    /// handles, such as FoodOder or Potato, do nothing here apart from CokeUpgrade for Coke.
    /// </summary>
    public enum Function
    {
        FoodOder, Potato, Coke, MachineNacho, Burrito, Taco, Cheese, Meat, Soda, Guacaole, Chilli, Yorgurt, Salad, Nacho, PanMeat, PanBurrito, Dish, Dish2
    }

    public Function FoodID;

    /// <summary>
    /// Price read by LoadPrice. It keeps its previous value, starting at 0, when the query returns
    /// no rows.
    /// </summary>
    protected int Price;
    protected GameManage _manage;

    /// <summary>
    /// Looks up the GameManage on the object tagged "GameController" on first use and caches it. If
    /// no object has that tag, the lookup returns null and the GetComponent call throws.
    /// </summary>
    protected GameManage Manage
    {
        get
        {
            if (_manage == null)
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            return _manage;
        }
    }

    /// <summary>
    /// Chooses the database file, copies it out of the packaged assets when no copy exists yet,
    /// then opens _conn. Every failure is only logged, so after an exception _conn may be unopened
    /// or left from an earlier call.
    /// </summary>
    public void ConnectDB()
    {
        try
        {
            // Assign path to string
            if (Application.platform != RuntimePlatform.Android)
            {
                // On platforms other than Android the database is read next to the game data.
                path = Application.dataPath + "/" + GameConstan.dataName;
            }
            else
            {
                // On Android the packaged assets cannot be opened as a plain file, so a writable
                // copy is kept in persistentDataPath.
                path = Application.persistentDataPath + "/" + GameConstan.dataName;
            }

            // The copy is made only when the file is missing. An existing copy is never refreshed.
            if (!File.Exists(path))
            {
                WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);

                // Spins on the main thread until the read finishes, so the frame is blocked for
                // the whole load.
                while (!load.isDone)
                { }

                File.WriteAllBytes(path, load.bytes);
            }

            // Create and open the sql connection object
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
            _conn.Open();

        }
        catch (System.Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// Opens a new connection and reads the row for product id and upgrade rank, storing column 2
    /// in Price. With several matching rows the last one wins. Example: a stored price of 15 with
    /// doubleCoin on becomes 30. The connection is closed before returning.
    /// </summary>
    protected void LoadPrice(int id, int index)
    {
        ConnectDB();
        string sql;
        // The values are bound as @id and @rank parameters rather than pasted into the text.
        sql = "select * from UpgradeRestaurant4 where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(sql, _conn);
        _cmd.Parameters.AddWithValue("@id", id);
        _cmd.Parameters.AddWithValue("@rank", index);
        _reader = _cmd.ExecuteReader();
        while (_reader.Read())
        {
            // Column 2 is the third column of "select *", so this depends on the table's column
            // order.
            Price = _reader.GetInt32(2);
            if(GameConstan.doubleCoin)
            {
                Price = 2 * Price;
            }
        }
        _conn.Close();
    }

    /// <summary>
    /// Runs on every enable, so the price is reloaded from the current upgrade rank each time the
    /// station is shown.
    /// </summary>
    void OnEnable () {
        // The dictionary is new here, so the ContainsKey check is always false and "Coke" is added
        // once at 0.
        StateCoke = new Dictionary<string, int>();
        if (!StateCoke.ContainsKey("Coke"))
        {
            StateCoke.Add("Coke", 0);
        }
        else
        {
            StateCoke.Add("Coke", 0);
        }
        // CokeUpgrade returns without doing anything unless FoodID is Coke.
        CokeUpgrade();

        // Maps each priced food to its product id and upgrade rank, then publishes the price to
        // GameSetting. Example: Burrito queries id 5 at rank R4_BurritoUp; a stored 20 with
        // doubleCoin on sets R4_PriceBurrito to 40.
        switch (FoodID)
        {
            case Function.Burrito:
                LoadPrice(5, GameSetting.R4_BurritoUp);
                GameSetting.R4_PriceBurrito = Price;
                break;
            case Function.Taco:
                LoadPrice(6, GameSetting.R4_TacoUp);
                GameSetting.R4_PriceTaco = Price;
                break;
            case Function.Meat:
                LoadPrice(8, GameSetting.R4_Meat2Up);
                GameSetting.R4_PriceMeat2 = Price;
                break;
            case Function.Cheese:
                LoadPrice(7, GameSetting.R4_Cheese2Up);
                GameSetting.R4_PriceCheese = Price;
                break;
            case Function.Salad:
                LoadPrice(9, GameSetting.R4_SaladUp);
                GameSetting.R4_PriceSalad = Price;
                break;
            case Function.Guacaole:
                LoadPrice(10, GameSetting.R4_GuacaoleUp);
                GameSetting.R4_PriceGuacaole = Price;
                break;
            case Function.Chilli:
                LoadPrice(11, GameSetting.R4_ChilliUp);
                GameSetting.R4_PriceChilli = Price;
                break;
            case Function.Yorgurt:
                LoadPrice(12, GameSetting.R4_YorgurtUp);
                GameSetting.R4_PriceYorgurt = Price;
                break;
            case Function.Soda:
                LoadPrice(13, GameSetting.R4_Soda2Up);
                GameSetting.R4_PriceSoda2 = Price;
                break;
            case Function.Nacho:
                LoadPrice(14, GameSetting.R4_NachoUp);
                GameSetting.R4_PriceNacho = Price;
                break;
        }
    }

    /// <summary>
    /// Handles a tap on this station. Each branch advances at most one slot per tap and leaves
    /// everything unchanged when no slot is in the required state.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        switch (FoodID)
        {
            // State Machine
            case Function.MachineNacho:
                // Machine upgrade levels 1, 2 and 3 allow one, two and three fried slots. The
                // machine starts only when it is idle (state 0) and at least one allowed slot is
                // 0. Any other level starts nothing, but the tap sound still plays.
                if (GameSetting.R4_MachineNachoUp == 1 && Manage.StateMachine["Machine"] == 0)
                {
                    if (Manage.List_Fried["Fried0"] == 0)
                    {
                        ClickPotato();
                    }
                }
                else if (GameSetting.R4_MachineNachoUp == 2 && Manage.StateMachine["Machine"] == 0)
                {
                    if (Manage.List_Fried["Fried0"] == 0 || Manage.List_Fried["Fried1"] == 0)
                    {
                        ClickPotato();
                    }
                }
                else if (GameSetting.R4_MachineNachoUp == 3 && Manage.StateMachine["Machine"] == 0)
                {
                    if (Manage.List_Fried["Fried0"] == 0 || Manage.List_Fried["Fried1"] == 0 || Manage.List_Fried["Fried2"] == 0)
                    {
                        ClickPotato();
                    }
                }
                SoundManager.instance.Sound_TapFood();
                break;
            // State Dish
            case Function.Dish:
                // A dish is placed only when GameSetting.FoodID2 is above 0.
                int needDish = 0;
                if (needDish==0 && GameSetting.FoodID2 > 0)
                {
                    // Takes the first empty taco dish (state 0), marks it 1 and shows the plate.
                    // The break limits each tap to one dish.
                    for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++)
                    {
                        if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 0)
                        {
                            Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 1;
                            Manage.Hotdog[i].gameObject.SetActive(true);
                            Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant4/dish");
                            // The lambdas capture the loop variable i. This works only because the
                            // loop breaks right away, so i keeps this slot's index when the tween
                            // finishes.
                            LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
                            {
                                LeanTween.scale(Manage.ListDish_Hotdog[i].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeInBack);
                            });
                            SoundManager.instance.Sound_Dish();
                            break;
                        }
                    }
                }
                // Tutorial step 0 moves to 1 and step 8 moves to 9, whether or not a dish was
                // placed.
                if (TutorialRes4.isTutorial && TutorialRes4.CurrentStep == 0)
                {
                    TutorialRes4.instance.SetStep(1);
                }
                else if (TutorialRes4.isTutorial && TutorialRes4.CurrentStep == 8)
                {
                    TutorialRes4.instance.SetStep(9);
                }
                break;
            // Same flow for burrito dishes. The loop breaks before placing anything while the
            // tutorial is at step 8, yet that step still advances to 9 below.
            case Function.Dish2:
                int d = 0;
                for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++)
                {
                    if (TutorialRes4.isTutorial && TutorialRes4.CurrentStep == 8)
                    {
                        break;
                    }
                    if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 0)
                    {
                        Manage.SetState_ListDish_Bugger["Bugger" + i] = 1;
                        Manage.Bugger[i].gameObject.SetActive(true);
                        Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant4/dish_burrito");
                        LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
                        {
                            LeanTween.scale(Manage.ListDish_Bugger[i].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeInBack);
                        });
                        d = 1;
                        SoundManager.instance.Sound_Dish();
                        break;
                    }
                }
                if (TutorialRes4.isTutorial && TutorialRes4.CurrentStep == 0)
                {
                    TutorialRes4.instance.SetStep(1);
                }
                else if (TutorialRes4.isTutorial && TutorialRes4.CurrentStep == 8)
                {
                    TutorialRes4.instance.SetStep(9);
                }
                break;
            // Puts a burrito on the first free round pan: state 0 becomes 1, a cookingSmoke child
            // is added, and the pan's clock starts.
            case Function.Burrito:
                for (int b = 0; b < GameSetting.Round_Pan_Num; b++)
                {
                    if (Manage.SetState_Round_Pan["Meat" + b] == 0)
                    {
                        Manage.SetState_Round_Pan["Meat" + b] = 1;
                        Manage.Meat[b].gameObject.SetActive(true);
                        GameObject smoke = Instantiate(Resources.Load("cookingSmoke") as GameObject);
                        smoke.transform.SetParent(Manage.Meat[b].transform);
                        smoke.transform.localPosition = Vector3.zero;
                        smoke.transform.localScale = Vector3.one;
                        Manage.Meat[b].sprite = Resources.Load<Sprite>("Restaurant4/burrito_1");
                        Manage.Clock_Round[b].SetActive(true);
                        if(!TutorialRes4.isTutorial)
                        {
                            // Outside the tutorial the clock is collapsed to zero so the tween
                            // below pops it in. In the tutorial its current scale is kept.
                            Manage.Clock_Round[b].transform.localScale = Vector3.zero;
                        }
                        SoundManager.instance.Sound_TapFood();
                        LeanTween.scale(Manage.Clock_Round[b], Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
                        {
                        });
                        Manage.Clock_Round[b].GetComponent<TimeCooking4>()._timeNum = GameSetting.R4_TimeBurrito;
                        if (GameConstan.fastCooking)
                        {
                            // Fast cooking halves the cook time; for example 8 becomes 4.
                            Manage.Clock_Round[b].GetComponent<TimeCooking4>()._timeNum = GameSetting.R4_TimeBurrito / 2;
                        }
                        break;
                    }
                }
                // Tutorial step 2 is set even when every round pan was busy.
                if (TutorialRes4.isTutorial)
                {
                    TutorialRes4.instance.SetStep(2);
                }
                break;
            // Puts a taco shell on the first dish that holds an empty plate (state 1) and moves it
            // to state 2.
            case Function.Taco:
                for (int a = 0; a < GameSetting.Dish_Hotdog_Num; a++)
                {
                    if (Manage.SetState_ListDish_Hotdog["Hotdog" + a] == 1)
                    {
                        Manage.SetState_ListDish_Hotdog["Hotdog" + a] = 2;
                        Manage.Hotdog[a].gameObject.SetActive(true);
                        // The sprite folder follows the taco upgrade rank; rank 2 loads
                        // "Restaurant4/Up2/taco_0".
                        Manage.Hotdog[a].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_0");
                        LeanTween.scale(Manage.ListDish_Hotdog[a].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
                        {
                            LeanTween.scale(Manage.ListDish_Hotdog[a].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeInBack);
                        });
                        SoundManager.instance.Sound_TapFood();
                        break;
                    }
                }
                if (TutorialRes4.isTutorial)
                {
                    TutorialRes4.instance.SetStep(10);
                }
                break;
            // Adds cheese to the first round pan in state 1 whose own DragButton4 reports
            // BurritoComplete, then moves it to state 2.
            case Function.Cheese:
                for (int b = 0; b < GameSetting.Round_Pan_Num; b++)
                {
                    if (Manage.SetState_Round_Pan["Meat" + b] == 1 && Manage.Round_Pan[b].GetComponent<DragButton4>().BurritoComplete == true)
                    {
                        Manage.SetState_Round_Pan["Meat" + b] = 2;
                        Manage.Meat[b].gameObject.SetActive(true);
                        Manage.Meat[b].GetComponent<Animator>().enabled = true;
                        Manage.Meat[b].GetComponent<Animator>().SetTrigger("CookBurrito");
                        // Turning the clock off and on restarts its components' OnDisable and
                        // OnEnable, and the timer is then set to a fixed 3.
                        Manage.Clock_Round[b].SetActive(false);
                        Manage.Clock_Round[b].SetActive(true);
                        SoundManager.instance.Sound_Cheese();
                        LeanTween.scale(Manage.Clock_Round[b], Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
                        {
                        });
                        Manage.Clock_Round[b].GetComponent<TimeCooking4>()._timeNum = 3f;
                        break;
                    }
                }
                if (TutorialRes4.isTutorial)
                {
                    TutorialRes4.instance.SetStep(4);
                }
                break;
            // Starts meat on the first free square pan, moving it from 0 to 1 with smoke, sprite
            // and a clock set to R4_TimeTaco. Fast cooking halves that time.
            case Function.Meat:
                for (int c = 0; c < GameSetting.Square_Pan_Num; c++)
                {
                    if (Manage.SetState_Square_Pan["Sausage" + c] == 0)
                    {
                        Manage.SetState_Square_Pan["Sausage" + c] = 1;
                        Manage.Sausage[c].gameObject.SetActive(true);
                        GameObject smoke = Instantiate(Resources.Load("cookingSmoke") as GameObject);
                        smoke.transform.SetParent(Manage.Sausage[c].transform);
                        smoke.transform.localPosition = Vector3.zero;
                        smoke.transform.localScale = Vector3.one;
                        Manage.Sausage[c].sprite = Resources.Load<Sprite>("Restaurant4/meat_1");
                        Manage.Clock_Square[c].SetActive(true);
                        if(!TutorialRes4.isTutorial)
                        {
                            Manage.Clock_Square[c].transform.localScale = Vector3.zero;
                        }
                        LeanTween.scale(Manage.Clock_Square[c], Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
                        {
                        });
                        SoundManager.instance.Sound_Meat();
                        Manage.Clock_Square[c].GetComponent<TimeCooking4>()._timeNum = GameSetting.R4_TimeTaco;
                        if (GameConstan.fastCooking)
                        {
                            Manage.Clock_Square[c].GetComponent<TimeCooking4>()._timeNum = GameSetting.R4_TimeTaco / 2;
                        }
                        break;
                    }
                }
                if (TutorialRes4.isTutorial)
                {
                    TutorialRes4.instance.SetStep(11);
                }
                break;
            // On a square pan with finished meat, fills the first taco dish holding a shell (state
            // 2) and moves it to 3 with food id 20007, then clears pan PanSucsageID. With no such
            // dish, MeatCompletel stays true and the pan is left full.
            case Function.PanMeat:
                if (MeatCompletel)
                {
                    for (int f = 0; f < GameSetting.Dish_Hotdog_Num; f++)
                    {
                        if (Manage.SetState_ListDish_Hotdog["Hotdog" + f] == 2)
                        {
                            Manage.ListDish_Hotdog[f].GetComponent<DragOderFood4>().idFood = 20007;
                            Manage.SetState_ListDish_Hotdog["Hotdog" + f] = 3;
                            Manage.Hotdog[f].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_1");
                            MeatCompletel = false;
                            // Instantiate names copies with a "(Clone)" suffix, so this finds the
                            // smoke added by the Meat press. If the child is missing, FindChild
                            // returns null and the call throws.
                            Destroy(Manage.Sausage[PanSucsageID].transform.FindChild("cookingSmoke(Clone)").gameObject);
                            Manage.Clock_Square[PanSucsageID].SetActive(false);
                            Manage.SetState_Square_Pan["Sausage" + PanSucsageID] = 0;
                            Manage.Sausage[PanSucsageID].gameObject.SetActive(false);
                            LeanTween.scale(Manage.ListDish_Hotdog[f].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
                            {
                                LeanTween.scale(Manage.ListDish_Hotdog[f].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeInBack);
                            });
                            SoundManager.instance.Sound_TapFood();
                            break;
                        }
                    }
                    if (TutorialRes4.isTutorial)
                    {
                        TutorialRes4.instance.SetStep(13);
                    }
                }
                else if (burn)
                {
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
                            TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                            break;
                        default:
                            break;
                    }
                    Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                    SoundManager.instance.SoundRecycleBin();
                    SoundManager.instance.Sound_TapFood();
                    // Removes the burn smoke and hides this pan's "Meat" child, then frees the
                    // square slot so a new meat can start there.
                    Destroy(Manage.Sausage[PanSucsageID].transform.FindChild("burnSmoke(Clone)").gameObject);
                    transform.FindChild("Meat").gameObject.SetActive(false);
                    Manage.SetState_Square_Pan["Sausage" + PanSucsageID] = 0;
                    burn = false;
                    isBurnt = false;
                    ItemsRecycleBin = true;
                    // In isFinish modes 7, 9, 12 and 15, any discarded burnt item ends the level
                    // by showing the lose panel with errorPlay set.
                    if (GameSetting.isFinish == 7 || GameSetting.isFinish == 9 || GameSetting.isFinish == 12 || GameSetting.isFinish == 15)
                    {
                        GameLost.errorPlay = true;
                        Manage._gameLose.SetActive(true);
                    }
                }
                break;
            // On a round pan with cheese done, moves the burrito to the first burrito dish holding
            // a plate (state 1) as food id 20001. It then clears both pan flags, the clock, the
            // smoke and the round slot PanMeatID.
            case Function.PanBurrito:
                if (CheeseComplete)
                {
                    for (int e = 0; e < GameSetting.Dish_Bugger_Num; e++)
                    {
                        if (Manage.SetState_ListDish_Bugger["Bugger" + e] == 1)
                        {
                            Manage.SetState_ListDish_Bugger["Bugger" + e] = 2;
                            Manage.Bugger[e].gameObject.SetActive(true);
                            Manage.ListDish_Bugger[e].GetComponent<DragOderFood4>().idFood = 20001;
                            // The sprite folder follows the burrito upgrade rank, for example
                            // "Restaurant4/Up3/burrito_1" at rank 3.
                            Manage.Bugger[e].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_1");
                            CheeseComplete = false;
                            BurritoComplete = false;
                            Manage.Clock_Round[PanMeatID].SetActive(false);
                            Destroy(Manage.Meat[PanMeatID].transform.FindChild("cookingSmoke(Clone)").gameObject);
                            Manage.SetState_Round_Pan["Meat" + PanMeatID] = 0;
                            Manage.Meat[PanMeatID].gameObject.SetActive(false);
                            LeanTween.scale(Manage.ListDish_Bugger[e].gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
                            {
                                LeanTween.scale(Manage.ListDish_Bugger[e].gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeInBack);
                            });
                            SoundManager.instance.Sound_TapFood();
                            break;
                        }
                    }
                    if (TutorialRes4.isTutorial)
                    {
                        TutorialRes4.instance.SetStep(6);
                    }
                }
                else if (burn)
                {
                    Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
                    SoundManager.instance.SoundRecycleBin();
                    SoundManager.instance.Sound_TapFood();
                    Destroy(Manage.Meat[PanMeatID].transform.FindChild("burnSmoke(Clone)").gameObject);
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
                            TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1;
                            break;
                        default:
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
                break;
        }
    }

    /// <summary>
    /// For a Coke station, activates one soda clock per upgrade level: 1 uses ClockCoke, 2 uses two
    /// ClockCokeUp1 entries, and 3 uses three ClockCokeUp2 entries, each set to TimeSoda. Any other
    /// level activates nothing.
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
                    Manage.ClockCoke.GetComponent<TimeCooking4>()._timeNum = GameSetting.TimeSoda;
                    if (GameConstan.fastCooking)
                    {
                        // Dividing by 2f keeps the fraction, so 5 becomes 2.5.
                        Manage.ClockCoke.GetComponent<TimeCooking4>()._timeNum = GameSetting.TimeSoda / 2f;
                    }
                    break;
                case 2:
                    for (int a = 0; a < 2; a++)
                    {
                        Manage.ClockCokeUp1[a].SetActive(true);
                        Manage.ClockCokeUp1[a].GetComponent<TimeCooking4>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                        {
                            Manage.ClockCokeUp1[a].GetComponent<TimeCooking4>()._timeNum = GameSetting.TimeSoda / 2f;
                        }
                    }
                    break;
                case 3:
                    for (int b = 0; b < 3; b++)
                    {
                        Manage.ClockCokeUp2[b].SetActive(true);
                        Manage.ClockCokeUp2[b].GetComponent<TimeCooking4>()._timeNum = GameSetting.TimeSoda;
                        if (GameConstan.fastCooking)
                        {
                            Manage.ClockCokeUp2[b].GetComponent<TimeCooking4>()._timeNum = GameSetting.TimeSoda / 2f;
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Marks the machine busy (state 1), which blocks the MachineNacho branch until something
    /// resets it. Then it shows the machine clock and smoke and sets the cook time, halved under
    /// fast cooking.
    /// </summary>
    private void ClickPotato()
    {
        Manage.StateMachine["Machine"] = 1;
        Manage.ClockMachine.SetActive(true);
        Manage.ClockMachine.transform.parent.FindChild("Machine/cookingSmoke").gameObject.SetActive(true);
        Manage.ClockMachine.GetComponent<TimeCooking4>()._timeNum = GameSetting.R4_TimeMachineNacho;
        if (GameConstan.fastCooking)
        {
            Manage.ClockMachine.GetComponent<TimeCooking4>()._timeNum = GameSetting.R4_TimeMachineNacho / 2;
        }
    }

    /// <summary>
    /// Needed by IPointerExitHandler. Leaving the button changes no state.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {

    }
}
