/*
 * A kitchen button for the sixth restaurant: when enabled it reads its food's price from the
 * SQLite table UpgradeRestaurant6 into GameSetting, and for the Coke kind it switches on the soda
 * clocks for the current upgrade level. When tapped it branches on FoodID and moves slots held in
 * GameManage dictionaries forward. Dishes are placed, fillings added, pans started with
 * TimeCooking6 clocks, finished pans emptied onto dishes, and burnt food discarded for a coin
 * penalty. ConnectDB must run before each query, and LoadPrice calls it itself. The pan buttons
 * depend on the MeatCompletel, BurritoComplete and burn flags and the pan indexes, which this
 * class reads and clears but never sets to true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using UnityEngine.EventSystems;

public class DragButton6 : MonoBehaviour, IPointerDownHandler, IPointerExitHandler {
    /// <summary>
    /// Set by ConnectDB to the on-disk database copy: under dataPath on every platform except
    /// Android, which uses persistentDataPath.
    /// </summary>
    private string path = string.Empty;
    /// <summary>
    /// Shared by ConnectDB and LoadPrice; every LoadPrice call replaces the connection, command and
    /// reader with new ones.
    /// </summary>
    public SqliteConnection _conn;
    public SqliteCommand _cmd;
    public SqliteDataReader _reader;
   
    /// <summary>
    /// When true, a tap on the PanMeat button moves the cooked meat from square pan PanSucsageID
    /// onto the first dish in state 2, then clears this flag.
    /// </summary>
    public bool MeatCompletel;
    /// <summary>
    /// When true, a tap on the PanBurrito button moves the food from round pan PanMeatID onto the
    /// first burrito dish in state 999999, then clears this flag.
    /// </summary>
    public bool BurritoComplete;
    public bool CheeseComplete;
    /// <summary>
    /// Static, so one value is shared by every instance; this class only resets it to false after
    /// burnt food is thrown away.
    /// </summary>
    public static bool isBurnt;
    /// <summary>
    /// Static; set to true each time a pan button discards burnt food.
    /// </summary>
    public static bool ItemsRecycleBin;
    /// <summary>
    /// Checked only when the matching complete flag is false; if it is true, a tap discards the
    /// pan's burnt contents.
    /// </summary>
    public bool burn;
    /// <summary>
    /// Index of the square pan ("Sausage" slot) that the PanMeat branch empties; PanMeatID is the
    /// round pan ("Meat" slot) that PanBurrito empties.
    /// </summary>
    public int PanSucsageID;
    public int PanMeatID;
    /// <summary>
    /// Rebuilt on every enable with a single "Coke" entry set to 0.
    /// </summary>
    public Dictionary<string,int> StateCoke;

    /// <summary>
    /// Chooses the database file. If the local copy is missing, it reads the bundled file from
    /// inside the Android package and writes the bytes to path. A file named in PlayerPrefs
    /// "PATH_DATABASE" takes priority when it exists. Any exception is only logged, so _conn may
    /// then be null or unopened.
    /// </summary>
    public void ConnectDB() {
        try {
            if (Application.platform != RuntimePlatform.Android) {
                path = Application.dataPath + "/" + GameConstan.dataName;
            } else {
                path = Application.persistentDataPath + "/" + GameConstan.dataName;
            }
            if (!System.IO.File.Exists(path)) {
                // The jar:file URL points into the application package's assets; the empty loop
                // spins in place until the read completes, holding up the frame.
                var loadDB = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
                while (!loadDB.isDone) {
                }
                    System.IO.File.WriteAllBytes (path, loadDB.bytes);
            }
            // DOWNLOAD DB
            if (PlayerPrefs.HasKey("PATH_DATABASE") && System.IO.File.Exists(PlayerPrefs.GetString("PATH_DATABASE"))){
                    Debug.Log ("READ DB FROM DOWNLOAD LOCALTION");
                    _conn = new SqliteConnection ("URI=file:" + PlayerPrefs.GetString("PATH_DATABASE"));
            }else{
                Debug.Log ("READ DB FROM ASSET");
                _conn = new SqliteConnection ("URI=file:" + path); 
            }
            // Opens whichever connection was chosen above; a failure here is caught and logged
            // like the rest.
            _conn.Open ();
        } catch (Exception e) {
            Debug.Log (e.ToString ());
        }
    }
    /// <summary>
    /// Written by LoadPrice and copied out by OnEnable straight after; if the query returns no row
    /// it keeps its previous value.
    /// </summary>
    protected int Price = 0;


    /// <summary>
    /// Opens a fresh connection and reads the price from column index 2 of the row matching product
    /// id and rank. With several rows the last one read wins. The price is doubled under
    /// doubleCoin, e.g. 15 becomes 30. The connection is closed at the end.
    /// </summary>
    protected void LoadPrice(int id, int index){
        ConnectDB ();
        // Both numbers are joined into the text as quoted literals; id 5 with rank 2 gives
        // IdProduct='5' and Rank='2'.
        string query = "select * from UpgradeRestaurant6 where IdProduct='" + id + "' and Rank='" + index + "'";
        _cmd = new SqliteCommand (query, _conn);
        _reader = _cmd.ExecuteReader ();
        while (_reader.Read ()) {
            Price = _reader.GetInt32 (2);
            if(GameConstan.doubleCoin){
                Price = 2 * Price;
            }
        }
        _conn.Close ();
    }

    /// <summary>
    /// Runs every time the object is enabled. It resets StateCoke, sets up the coke clocks if this
    /// is the Coke button, then loads the price for kinds that have one. FoodOder, Potato, Coke,
    /// MachineNacho, PanMeat, PanBurrito, Dish and Dish2 load no price.
    /// </summary>
    void OnEnable(){
        StateCoke = new Dictionary<string, int> ();
        // The dictionary was just created, so both branches add the same entry and "Coke" always
        // starts at 0.
        if (StateCoke.ContainsKey("Coke")){
            StateCoke.Add ("Coke", 0);
        }else{
            StateCoke.Add ("Coke", 0);
        }

        CokeUpgrade ();

        // Product ids differ from the enum values: Burrito (4) reads product 5, Cheese (6) reads 7
        // and Meat (7) reads 8, each with its own GameSetting upgrade rank.
        switch (FoodID ){
            case Function.Burrito:
                LoadPrice (5,GameSetting.R6_BurritoUp);
                GameSetting.R6_PriceBurrito = Price;
                break;
            case Function.Taco:
                LoadPrice (6,GameSetting.R6_TacoUp);
                GameSetting.R6_PriceTaco = Price;
                break;
            case Function.Meat:
                LoadPrice (8,GameSetting.R6_Meat2Up);
                GameSetting.R6_PriceMeat2 = Price;
                break;
            case Function.Cheese:
                LoadPrice (7,GameSetting.R6_Cheese2Up);
                GameSetting.R6_PriceCheese = Price;
                break;
            case Function.Salad:
                LoadPrice (9,GameSetting.R6_SaladUp);
                GameSetting.R6_PriceSalad = Price;
                break;
            case Function.Guacaole:
                LoadPrice (10,GameSetting.R6_GuacaoleUp);
                GameSetting.R6_PriceGuacaole = Price;
                break;
            case Function.Chilli:
                LoadPrice (11,GameSetting.R6_ChilliUp);
                GameSetting.R6_PriceChilli = Price;
                break;
            case Function.Yorgurt:
                LoadPrice (12,GameSetting.R6_YorgurtUp);
                GameSetting.R6_PriceYorgurt = Price;
                break;
            case Function.Soda:
                LoadPrice (13,GameSetting.R6_Soda2Up);
                GameSetting.R6_PriceSoda2 = Price;
                break;
            case Function.Nacho:
                LoadPrice (14,GameSetting.R6_NachoUp);
                GameSetting.R6_PriceNacho = Price;
                break;

        }
    }
    /// <summary>
    /// FoodID takes one of these values and selects the branch in OnEnable, CokeUpgrade and
    /// OnPointerDown; the numbers are set explicitly.
    /// </summary>
    public enum Function : int { 
        FoodOder = 0,Potato=1,Coke=2,MachineNacho=3,Burrito=4,Taco=5,Cheese=6,Meat=7,Soda=8,
        Guacaole=9,Chilli=10,Yorgurt=11,Salad=12,Nacho=13,PanMeat=14,PanBurrito=15,Dish=16,
        Dish2=17}
    ;



    /// <summary>
    /// new Function() is the zero value FoodOder, which no switch handles, so a button left at the
    /// default does nothing when enabled or tapped.
    /// </summary>
    public Function FoodID = new Function ();
    protected GameManage _manage;
    /// <summary>
    /// Looks up the GameManage on the object tagged "GameController" on first use and caches it; if
    /// no such object exists the GetComponent call throws.
    /// </summary>
    protected GameManage Manage {
        get { 
            if (_manage == null) {
                _manage = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameManage> ();
            }
            return _manage;
        }
    }

    
    /// <summary>
    /// The dish slots form a state chain. Hotdog slots go 0 (empty) to 1 on Dish, 2 on Taco, and 3
    /// on PanMeat with idFood 40007. Bugger slots go 0 to 1 on Dish2, 999999 on Cheese, and 2 on
    /// PanBurrito with idFood 40001. Each branch acts on the lowest-index matching slot only; when
    /// none matches, only tutorial steps and sounds still run.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData) {
        switch (FoodID) {
            case Function.MachineNacho:
                // The upgrade level sets how many fry slots are checked: level 1 checks Fried0,
                // level 2 also Fried1, level 3 also Fried2. The machine starts only while its
                // state is 0, and any other level starts nothing.
                if (GameSetting.R6_MachineNachoUp == 1) {
                    if (Manage.StateMachine ["Machine"] == 0) {
                        if (Manage.List_Fried ["Fried0"] == 0) {
                            ClickPotato ();
                        }
                    }
                }else if (GameSetting.R6_MachineNachoUp == 2){
                    if (Manage.StateMachine ["Machine"] == 0) {
                        if (Manage.List_Fried ["Fried0"] == 0 || Manage.List_Fried ["Fried1"] == 0) {
                            ClickPotato ();
                        }
                    }

                }else if (GameSetting.R6_MachineNachoUp == 3){
                    if (Manage.StateMachine ["Machine"] == 0) {
                        if (Manage.List_Fried ["Fried0"] == 0 || Manage.List_Fried ["Fried1"] == 0
                            || Manage.List_Fried ["Fried2"] == 0) {
                            ClickPotato ();
                        }
                    }
                }
                // Plays on every tap of the machine, whether or not it started.
                SoundManager.instance.Sound_TapFood ();
                break;  
            case Function.Dish:
            // check is always 0 here, so the test depends only on FoodID2 being positive.
            int check = 0;
                if (check == 0 && GameSetting.FoodID2 > 0) {
                    for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++) {
                        if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 0) {
                            {
                                Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 1;
                                Manage.Hotdog [i].gameObject.SetActive (true);
                                Manage.Hotdog [i].sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/dish");

                                // Pop effect: scale to (1.2, 1.1) over 0.3 s, then back to 1 over
                                // another 0.3 s.
                                LeanTween.scale (Manage.ListDish_Hotdog [i].gameObject, new Vector3 (1.2f, 1.1f, 1), 0.3f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
                                    LeanTween.scale (Manage.ListDish_Hotdog [i].gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutQuad);
                                });
                                
                                SoundManager.instance.Sound_Dish ();
                                break;
                            }
                        }
                    }
                }
            // The tutorial advances from step 0 to 1 or from 8 to 9 even if no dish was placed.
            if (TutorialRes6.isTutorial && TutorialRes6.CurrentStep == 0) {
                TutorialRes6.instance.SetStep (1);
            }else if (TutorialRes6.isTutorial && TutorialRes6.CurrentStep == 8) {
                TutorialRes6.instance.SetStep (9);
            }
            break;
        case Function.Dish2:
            int check2 = 0;
                for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++) {
                    // At tutorial step 8 the loop quits before placing any burrito dish, yet the
                    // step still moves to 9 below.
                    if(TutorialRes6.isTutorial == true && TutorialRes6.CurrentStep == 8){
                        break;
                    }
                    if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 0) {
                        {
                            Manage.SetState_ListDish_Bugger ["Bugger" + i] = 1;
                            Manage.Bugger [i].gameObject.SetActive (true);

                            Manage.Bugger [i].sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/dish_burrito");
                            LeanTween.scale (Manage.ListDish_Bugger [i].gameObject, new Vector3 (1.2f, 1.1f, 1), 0.3f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
                                LeanTween.scale (Manage.ListDish_Bugger [i].gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutQuad);
                            });
                            check2 = 1;
                            SoundManager.instance.Sound_Dish ();
                            break;
                        }
                    }
                }
                    if (TutorialRes6.isTutorial && TutorialRes6.CurrentStep == 0) {
                        TutorialRes6.instance.SetStep (1);
                    }else if (TutorialRes6.isTutorial && TutorialRes6.CurrentStep == 8) {
                        TutorialRes6.instance.SetStep (9);
                    }
                   
                break;                                            
        case Function.Burrito:                                                                                                         
            // Starts cooking on the first free round pan: sets state 1, shows the food with a
            // smoke clone, and opens its clock. Outside the tutorial the clock grows from scale 0
            // to 1 over 0.2 s. The timer is R6_TimeBurrito, halved under fastCooking, e.g. 20
            // becomes 10.
            for (int i = 0; i < GameSetting.Round_Pan_Num; i++) {
                    if (Manage.SetState_Round_Pan ["Meat" + i] == 0) {
                        Manage.SetState_Round_Pan ["Meat" + i] = 1;
                        Manage.Meat [i].gameObject.SetActive (true);
                        // The clone is named "cookingSmoke(Clone)", the name PanBurrito looks up
                        // to destroy it when the pan is emptied.
                        GameObject smoke = Instantiate (Resources.Load ("cookingSmoke"))as GameObject;
                        smoke.transform.SetParent (Manage.Meat [i].transform);
                        smoke.transform.localPosition = Vector3.zero;
                        smoke.transform.localScale = Vector3.one;
                        Manage.Meat [i].sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/burrito_1");
                        Manage.Clock_Round [i].SetActive (true);
                    if (!TutorialRes6.isTutorial) {
                        Manage.Clock_Round [i].transform.localScale = Vector3.zero;
                    }
                        SoundManager.instance.Sound_TapFood();
                        LeanTween.scale (Manage.Clock_Round [i], Vector3.one, 0.2f).setEase (LeanTweenType.easeInQuad).setOnComplete(()=>{
                
                        });
                        Manage.Clock_Round [i].GetComponent<TimeCooking6>()._timeNum = GameSetting.R6_TimeBurrito;
                        if(GameConstan.fastCooking == true){
                            Manage.Clock_Round [i].GetComponent<TimeCooking6>()._timeNum = GameSetting.R6_TimeBurrito / 2;
                        }
                        break; 
                    }
            }
            // The tutorial is set to step 2 whether or not a pan was free.
            if (TutorialRes6.isTutorial) {
                TutorialRes6.instance.SetStep (2);
            }
            break;

        case Function.Taco:
            // Adds the taco to the first dish in state 1. The sprite folder follows the taco
            // upgrade, e.g. R6_TacoUp 2 loads "Downloaded Map2/Restaurant6/Up2/taco_0".
            for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++) {
                if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 1) {
                        {
                            Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 2;
                            Manage.Hotdog [i].gameObject.SetActive (true);
                            Manage.Hotdog [i].sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_0");

                             LeanTween.scale (Manage.ListDish_Hotdog [i].gameObject, new Vector3 (1.2f, 1.1f, 1), 0.3f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
                                LeanTween.scale (Manage.ListDish_Hotdog [i].gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutQuad);
                            });
                            SoundManager.instance.Sound_TapFood ();
                            break;
                        }
                }
            }
            if (TutorialRes6.isTutorial) {
                TutorialRes6.instance.SetStep (10);
            }
            break;
        case Function.Cheese:
            for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++) {
                        if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 1) {
                                {
                                    // 999999 is the state the PanBurrito branch searches for, so
                                    // only dishes that passed this step can receive the cooked
                                    // burrito.
                                    Manage.SetState_ListDish_Bugger ["Bugger" + i] = 999999;
                                    Manage.Bugger [i].gameObject.SetActive (true);
                                    Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_0");
                                    LeanTween.scale (Manage.ListDish_Bugger [i].gameObject, new Vector3 (1.2f, 1.1f, 1), 0.3f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
                                        LeanTween.scale (Manage.ListDish_Bugger [i].gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutQuad);
                                    });
                                    SoundManager.instance.Sound_Cheese ();
                                    break;
                               }
                        }
                }
            if (TutorialRes6.isTutorial) {
                TutorialRes6.instance.SetStep (4);
            }
            break;
        case Function.Meat:
            // Same flow as the Burrito branch but on the square pans, with its timer taken from
            // R6_TimeTaco.
            for (int i = 0; i < GameSetting.Square_Pan_Num; i++) {
                        if (Manage.SetState_Square_Pan ["Sausage" + i] == 0) {
                            Manage.SetState_Square_Pan ["Sausage" + i] = 1;
                            Manage.Sausage [i].gameObject.SetActive (true);
                            GameObject smoke = Instantiate (Resources.Load ("cookingSmoke"))as GameObject;
                            smoke.transform.SetParent (Manage.Sausage [i].transform);
                            smoke.transform.localPosition = Vector3.zero;
                            smoke.transform.localScale = Vector3.one;
                            Manage.Sausage [i].sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/meat_1");
                            Manage.Clock_Square [i].SetActive (true);
                        if (!TutorialRes6.isTutorial) {
                            Manage.Clock_Square [i].transform.localScale = Vector3.zero;
                        }
                                LeanTween.scale (Manage.Clock_Square [i], Vector3.one, 0.2f).setEase (LeanTweenType.easeInQuad).setOnComplete(()=>{
            
                                });
                                SoundManager.instance.Sound_Meat ();
                                Manage.Clock_Square [i].GetComponent<TimeCooking6>()._timeNum = GameSetting.R6_TimeTaco;
                                if(GameConstan.fastCooking == true){
                                    Manage.Clock_Square [i].GetComponent<TimeCooking6>()._timeNum = GameSetting.R6_TimeTaco / 2;
                                }
                                break;
                        }
            }
            if (TutorialRes6.isTutorial) {
                TutorialRes6.instance.SetStep (11);
            }
            break;

        case Function.PanMeat:
            // Finished meat goes to the first dish in state 2, which then carries idFood 40007.
            // The pan's smoke clone is destroyed, its clock hidden, its state reset to 0 and its
            // sprite hidden. With no dish in state 2 the pan keeps its meat and MeatCompletel
            // stays true.
            if (MeatCompletel == true) {
                for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++) {
                                if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 2) {
                                    Manage.ListDish_Hotdog [i].GetComponent<DragOderFood6>().idFood = 40007;
                                    Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 3;
                                    Manage.Hotdog [i].sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_1");
                                    MeatCompletel = false;
                                    Destroy (Manage.Sausage[PanSucsageID].transform.FindChild ("cookingSmoke(Clone)").gameObject);
                                    Manage.Clock_Square [PanSucsageID].SetActive (false);
                                    Manage.SetState_Square_Pan ["Sausage" + PanSucsageID] = 0;
                                    Manage.Sausage [PanSucsageID].gameObject.SetActive (false);
                                    LeanTween.scale (Manage.ListDish_Hotdog [i].gameObject, new Vector3 (1.2f, 1.1f, 1), 0.3f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
                                        LeanTween.scale (Manage.ListDish_Hotdog [i].gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutQuad);
                                    });
                                    SoundManager.instance.Sound_TapFood ();
                                    break;
                                }
                            }
                if (TutorialRes6.isTutorial) {
                    TutorialRes6.instance.SetStep (13);
                }
            } else {
                // Discarding burnt meat costs 3 coins, floored at 0 (2 coins gives -1, which
                // becomes 0), and 3 XP. The coin text is refreshed only for the listed isFinish
                // values. The burnSmoke clone is destroyed, the button's "Meat" child hidden and
                // the pan freed.
                if (burn == true) {
                    GameSetting.Current_Coins -= 3;
                    if (GameSetting.Current_Coins <= 0) {
                        GameSetting.Current_Coins = 0;
                    }
                    TopBar.instance.updateProcessXP (-3);
                    switch (GameSetting.isFinish) {
                        case 1:
                        case 2:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 11:
                            TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString () + "/" + GameSetting.STAR1.ToString ();
                            break;
                        default:
                            break;
                    }
                    Manage.RecycleBin.GetComponent<Animator> ().SetTrigger ("Open");
                    SoundManager.instance.SoundRecycleBin ();
                    SoundManager.instance.Sound_TapFood ();
                    Destroy (Manage.Sausage[PanSucsageID].transform.FindChild ("burnSmoke(Clone)").gameObject);
                    this.gameObject.transform.FindChild ("Meat").gameObject.SetActive (false);
                    Manage.SetState_Square_Pan ["Sausage" + PanSucsageID] = 0;
                    burn = false;
                    isBurnt = false;
                    ItemsRecycleBin = true;
                    // For these isFinish values, throwing food away ends the level: errorPlay is
                    // set and the lose panel shown.
                    if (GameSetting.isFinish == 7 ||
                        GameSetting.isFinish == 9 ||
                        GameSetting.isFinish == 12 ||
                        GameSetting.isFinish == 15) {
                        GameLost.errorPlay = true;
                        Manage._gameLose.SetActive (true);
                    }
                }

            }
            break;
        case Function.PanBurrito:
            // Mirrors PanMeat for the round pan: the first dish in state 999999 gets idFood 40001
            // and moves to state 2, and pan PanMeatID is cleared.
            if (BurritoComplete == true) {
                for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++) {
                        if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 999999) {
                            Manage.SetState_ListDish_Bugger ["Bugger" + i] = 2;
                            Manage.Bugger [i].gameObject.SetActive (true);
                            Manage.ListDish_Bugger [i].GetComponent<DragOderFood6>().idFood = 40001;
                            Manage.Bugger [i].sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_1");
                            BurritoComplete = false;
                            Manage.Clock_Round [PanMeatID].SetActive (false);
                            Destroy (Manage.Meat[PanMeatID].transform.FindChild ("cookingSmoke(Clone)").gameObject);
                            Manage.SetState_Round_Pan ["Meat" + PanMeatID] = 0;
                            Manage.Meat [PanMeatID].gameObject.SetActive (false);
                            LeanTween.scale (Manage.ListDish_Bugger [i].gameObject, new Vector3 (1.2f, 1.1f, 1), 0.3f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
                                LeanTween.scale (Manage.ListDish_Bugger [i].gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutQuad);
                            });
                            SoundManager.instance.Sound_TapFood ();
                            break;
                        }
                }
                if (TutorialRes6.isTutorial) {
                    TutorialRes6.instance.SetStep (6);
                }
            } else {
                // Same penalty and reset as burnt meat, except it hides the "Burrito" child and
                // leaves the Manage.Meat sprite object active.
                if (burn == true) {
                    Manage.RecycleBin.GetComponent<Animator> ().SetTrigger ("Open");
                    SoundManager.instance.SoundRecycleBin ();
                    SoundManager.instance.Sound_TapFood ();
                    Destroy (Manage.Meat[PanMeatID].transform.FindChild ("burnSmoke(Clone)").gameObject);
                    GameSetting.Current_Coins -= 3;
                    if (GameSetting.Current_Coins <= 0) {
                        GameSetting.Current_Coins = 0;
                    }
                    TopBar.instance.updateProcessXP (-3);
                    switch (GameSetting.isFinish) {
                        case 1:
                        case 2:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 11:
                            TopBar.instance.txtCoins.text = GameSetting.Current_Coins.ToString () + "/" + GameSetting.STAR1.ToString ();
                            break;
                        default:
                            break;
                    }
                    this.gameObject.transform.FindChild ("Burrito").gameObject.SetActive (false);
                    Manage.SetState_Round_Pan ["Meat" + PanMeatID] = 0;
                    isBurnt = false;
                    burn = false;
                    ItemsRecycleBin = true;
                    if (GameSetting.isFinish == 7 || 
                        GameSetting.isFinish == 9 ||
                        GameSetting.isFinish == 12 ||
                        GameSetting.isFinish == 15) {
                        GameLost.errorPlay = true;
                        Manage._gameLose.SetActive (true);
                    }
                }
            }
            break;
        }
    }

    /// <summary>
    /// Only acts on the Coke button. Level 1 shows the single Soda object and ClockCoke, level 2
    /// two ClockCokeUp1 clocks, level 3 three ClockCokeUp2 clocks, and any other level nothing.
    /// Each timer is TimeSoda, halved as a float under fastCooking.
    /// </summary>
    private void CokeUpgrade(){
        if (FoodID == Function.Coke) {
            switch (GameSetting.CokeUp) {
                case 1:
                        Manage.Soda.SetActive (true);
                        Manage.ClockCoke.SetActive (true);
                        Manage.ClockCoke.GetComponent<TimeCooking6>()._timeNum = GameSetting.TimeSoda;
                        if(GameConstan.fastCooking){
                            Manage.ClockCoke.GetComponent<TimeCooking6>()._timeNum = GameSetting.TimeSoda/2.0f;
                        }
                    break;
                case 2:
                    for (int i = 0; i < 2; i++) {
                        Manage.ClockCokeUp1 [i].SetActive (true);
                        Manage.ClockCokeUp1 [i].GetComponent<TimeCooking6>()._timeNum = GameSetting.TimeSoda;
                        if(GameConstan.fastCooking){
                            Manage.ClockCokeUp1 [i].GetComponent<TimeCooking6>()._timeNum = GameSetting.TimeSoda/2.0f;
                        }
                    }
                    break;
                case 3:
                    for (int i = 0; i < 3; i++) {
                        Manage.ClockCokeUp2 [i].SetActive (true);
                        Manage.ClockCokeUp2 [i].GetComponent<TimeCooking6>()._timeNum = GameSetting.TimeSoda;
                        if(GameConstan.fastCooking){
                            Manage.ClockCokeUp2 [i].GetComponent<TimeCooking6>()._timeNum = GameSetting.TimeSoda/2.0f;
                        }
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Marks the machine busy (state 1), so taps on the machine are ignored until its state returns
    /// to 0. It shows the clock and the sibling "Machine/cookingSmoke" object and sets the timer to
    /// R6_TimeMachineNacho, halved under fastCooking; List_Fried is left unchanged here.
    /// </summary>
    private void ClickPotato(){
        Manage.StateMachine ["Machine"] = 1;
        Manage.ClockMachine.SetActive (true);
        Manage.ClockMachine.transform.parent.FindChild ("Machine/cookingSmoke").gameObject.SetActive (true);
        Manage.ClockMachine.GetComponent <TimeCooking6>()._timeNum = GameSetting.R6_TimeMachineNacho;
        if(GameConstan.fastCooking){
            Manage.ClockMachine.GetComponent <TimeCooking6>()._timeNum = GameSetting.R6_TimeMachineNacho/2;
        }
    }

    /// <summary>
    /// Left empty; it is here because the class implements IPointerExitHandler.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData) {

    }
}
