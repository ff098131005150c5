/*
 * Runs one slot of a restaurant upgrade shop. When the slot is enabled, it syncs the item's level
 * between PlayerPrefs and the static GameSetting counters and shows the matching level visuals. It
 * then reads the next rank's coin price, gem price, unlock level and name from the
 * UpgradeRestaurant2 SQLite table. A press, through OnPointerDown or ClickItem, fills the
 * SetInfoProduct1 popup from those stored values and from per-rank column-2 values read by
 * ShowInfo. Each query opens the database through ConnectDB and closes it again, with _conn, _cmd
 * and _reader kept as shared fields. OnEnable must run before any press, because the popup's coin
 * price is parsed back from txtPrice, which only LoadInfo writes.
 */
using System;
using System.IO;
using String = System.String;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


/// <summary>
/// One instance sits on each shop slot. _type1 selects which GameSetting counter, PlayerPrefs key
/// and visual array the slot uses, and idProduct selects its rows in the table.
/// </summary>
public class DragProductUpgrade1 : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// These are the level visuals per product. Pan and dish arrays show their first N entries for
    /// level N, while most ingredient arrays show only the entry at N-1. Every array that OnEnable
    /// touches needs at least five entries, because index 4 is activated once the level reaches 3.
    /// </summary>
    [SerializeField] GameObject[] Pan_BurritoLv;
    [SerializeField] GameObject[] Pan_TacoLv;
    [SerializeField] GameObject[] DishBurrito;
    [SerializeField] GameObject[] DishTaco;
    [SerializeField] GameObject[] BurritoLv;
    [SerializeField] GameObject[] TacoLv;
    [SerializeField] GameObject[] CheeseLv;
    [SerializeField] GameObject[] MeatLv;
    [SerializeField] GameObject[] GuacaoleLv;
    [SerializeField] GameObject[] ChilliLv;
    [SerializeField] GameObject[] YorgurtLv;
    [SerializeField] GameObject[] SaladLv;
    [SerializeField] GameObject[] NachoLv;
    [SerializeField] GameObject[] SodaLv;
    [SerializeField] GameObject[] MachineNachoLv;
    [SerializeField] GameObject[] CokeLv;
    /// <summary>
    /// This icon is shown while GameSetting.Num_Levels is below levelUnlock. While it is active in
    /// the hierarchy, OnPointerDown and ClickItem return without opening the popup.
    /// </summary>
    [SerializeField] GameObject iconLock;
    /// <summary>
    /// The field is public, so the inspector can set it. LoadInfo overwrites it with column 4 of
    /// the next rank's row, and that value then decides the lock state at the end of OnEnable.
    /// </summary>
    public int levelUnlock;
    private bool unlock;
    /// <summary>
    /// Holds column 5 of the last row read by LoadInfo. A press copies it into the popup's name
    /// text.
    /// </summary>
    private string _nameItem;
    /// <summary>
    /// The popup object must carry a SetInfoProduct1 component, because each press activates it and
    /// fills that component.
    /// </summary>
    public GameObject popupInfo;
    /// <summary>
    /// Matched against the IdProduct column in every query that LoadInfo and ShowInfo run.
    /// </summary>
    public int idProduct;
    /// <summary>
    /// These are shared by ConnectDB, LoadInfo and ShowInfo. Every query replaces _cmd and _reader,
    /// and the connection is closed again at the end of each query.
    /// </summary>
    public SqliteConnection _conn;
    public SqliteCommand _cmd;
    public SqliteDataReader _reader;
    /// <summary>
    /// ConnectDB sets this to the local database file path, which depends on the platform.
    /// </summary>
    private string path = String.Empty;
    /// <summary>
    /// Holds the next rank's coin price as text. Both press handlers read it back with int.Parse,
    /// so it must contain an integer before the first press.
    /// </summary>
    [SerializeField] Text txtPrice;
    /// <summary>
    /// These are the popup comparison fields. Depending on the type, txt1 and txt2 hold either the
    /// current and next level numbers or the current and next column-2 values. txt3 and txt4 hold
    /// the column-2 values whenever txt1 and txt2 show level numbers.
    /// </summary>
    [SerializeField] Text txt1;
    [SerializeField] Text txt2;
    [SerializeField] Text txt3;
    [SerializeField] Text txt4;
    /// <summary>
    /// These two texts are used by the combined panel, shown when the next rank costs gems as well
    /// as coins.
    /// </summary>
    [SerializeField] Text txtPriceCoin;
    [SerializeField] Text txtPriceGem;
    /// <summary>
    /// Background sprites for the price buttons: enalbe is applied when the slot is unlocked, and
    /// disable while it is locked.
    /// </summary>
    public Sprite enalbe;
    public Sprite disable;
    /// <summary>
    /// objPrice shows a coin-only price and objPriceAll shows coins plus gems. OnEnable activates
    /// at most one of them and hides both at level 3 or above.
    /// </summary>
    public GameObject objPrice;
    public GameObject objPriceAll;

    /// <summary>
    /// Fetched again from popupInfo on every press instead of being cached once.
    /// </summary>
    private SetInfoProduct1 infoProduct;

    /// <summary>
    /// Selects the branch taken in OnEnable, OnPointerDown and ClickItem. A value without a case
    /// leaves the visuals, the price panels and the type-specific popup fields untouched.
    /// </summary>
    public Product_Type1 _type1;


    /// <summary>
    /// The next rank's coin price, read from column 3. Like priceGem, it keeps its previous value
    /// when a query returns no row.
    /// </summary>
    private int price;
    /// <summary>
    /// The next rank's gem price, read from column 6. Any value above 0 switches the slot to the
    /// coin-plus-gem panel.
    /// </summary>
    private int priceGem;

    /// <summary>
    /// Opens _conn on the game database and copies the bundled file out first if it is missing. Any
    /// exception is only written with Debug.Log and ConnectDB returns normally, so callers go on to
    /// build commands on whatever _conn then holds.
    /// </summary>
    public void ConnectDB()
    {
        try
        {
            // Builds other than Android use the file in the game's data folder. Android uses the
            // writable persistent data folder, because a file packed inside the APK cannot be
            // opened as a plain file.
            if (Application.platform != RuntimePlatform.Android)
                path = Application.dataPath + "/" + GameConstan.dataName;
            else
            {
                path = Application.persistentDataPath + "/" + GameConstan.dataName;
            }

            // On first run the file is absent, so it is read from the APK's assets folder through
            // a jar: URL and written to path. Later runs skip this step because File.Exists is
            // then true.
            if (!File.Exists(path))
            {
                var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
                // This empty loop blocks the current frame until the WWW request is done, so
                // loadDb.bytes is complete before it is written out.
                while (!loadDb.isDone)
                {
                }

                File.WriteAllBytes(path, loadDb.bytes);
            }

            // A path saved under the PATH_DATABASE key takes precedence, but only while that file
            // still exists. Otherwise the path chosen above is used.
            if (PlayerPrefs.HasKey("PATH_DATABASE") && File.Exists(PlayerPrefs.GetString("PATH_DATABASE")))
            {
                _conn = new SqliteConnection("URI=file:" + PlayerPrefs.GetString("PATH_DATABASE"));
            }
            else
            {
                _conn = new SqliteConnection("URI=file:" + path);
            }

            // Open sits inside the try, so a failed open is logged and the method returns with the
            // connection not open.
            _conn.Open();
        }
        catch (Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }

    /// <summary>
    /// Runs each time the slot becomes active, and again through updateState. For the slot's type
    /// it loads or seeds the saved level, sets the level visuals, and calls LoadInfo for the next
    /// rank while the level is below 3. It then picks the price panel and finally sets the lock
    /// state from levelUnlock.
    /// </summary>
    private void OnEnable()
    {
        switch (_type1)
        {
            // When the key is missing, the current GameSetting value is saved as the starting
            // level. Otherwise the saved level overwrites GameSetting, so once the key exists,
            // PlayerPrefs always wins.
            case Product_Type1.Pan_Burrito:
                if (!PlayerPrefs.HasKey("Pan1Up"))
                {
                    PlayerPrefs.SetInt("Pan1Up", GameSetting.Round_Pan_Num);
                }
                else
                {
                    GameSetting.Round_Pan_Num = PlayerPrefs.GetInt("Pan1Up");
                }

                // The display is cumulative. With Round_Pan_Num = 2, entries 0 and 1 are active
                // and entry 2 is hidden; with 0, all three are hidden.
                for (int i = 0; i < 3; i++)
                {
                    if (i < GameSetting.Round_Pan_Num)
                    {
                        Pan_BurritoLv[i].SetActive(true);
                    }
                    else
                    {
                        Pan_BurritoLv[i].SetActive(false);
                    }
                }

                // Below the top level, LoadInfo fetches rank level + 1. For Round_Pan_Num = 2 it
                // queries rank 3, which sets price, priceGem, levelUnlock, _nameItem and txtPrice
                // for this slot.
                if (GameSetting.Round_Pan_Num < 3)
                {
                    LoadInfo(idProduct, GameSetting.Round_Pan_Num + 1);
                    // A gem price above 0 switches to the combined coin-and-gem panel. Otherwise
                    // only the coin panel shows, and its txtPrice has already been filled by
                    // LoadInfo.
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    // At level 3 or above no query runs, both price panels are hidden and entry 4
                    // is shown. levelUnlock keeps whatever value it last had for the lock check at
                    // the end.
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    Pan_BurritoLv[4].SetActive(true);
                }


                break;
            // Same flow as the round pan, keyed on the Pan2Up preference and
            // GameSetting.Square_Pan_Num, and showing Pan_TacoLv cumulatively.
            case Product_Type1.Pan_Taco:
                if (!PlayerPrefs.HasKey("Pan2Up"))
                {
                    PlayerPrefs.SetInt("Pan2Up", GameSetting.Square_Pan_Num);
                }
                else
                {
                    GameSetting.Square_Pan_Num = PlayerPrefs.GetInt("Pan2Up");
                }


                for (int i = 0; i < 3; i++)
                {
                    if (i < GameSetting.Square_Pan_Num)
                    {
                        Pan_TacoLv[i].SetActive(true);
                    }
                    else
                    {
                        Pan_TacoLv[i].SetActive(false);
                    }
                }

                // For Square_Pan_Num = 0, this reads rank 1 and shows its price. At 3, entry 4 of
                // Pan_TacoLv is shown instead.
                if (GameSetting.Square_Pan_Num < 3)
                {
                    LoadInfo(idProduct, GameSetting.Square_Pan_Num + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    Pan_TacoLv[4].SetActive(true);
                }


                break;
            // Same cumulative flow, keyed on the Disk1Up preference and
            // GameSetting.Dish_Bugger_Num, and driving the DishBurrito array.
            case Product_Type1.Dish_Burrito:
                if (!PlayerPrefs.HasKey("Disk1Up"))
                {
                    PlayerPrefs.SetInt("Disk1Up", GameSetting.Dish_Bugger_Num);
                }
                else
                {
                    GameSetting.Dish_Bugger_Num = PlayerPrefs.GetInt("Disk1Up");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i < GameSetting.Dish_Bugger_Num)
                    {
                        DishBurrito[i].SetActive(true);
                    }
                    else
                    {
                        DishBurrito[i].SetActive(false);
                    }
                }

                if (GameSetting.Dish_Bugger_Num < 3)
                {
                    LoadInfo(idProduct, GameSetting.Dish_Bugger_Num + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    DishBurrito[4].SetActive(true);
                }


                break;
            // Same cumulative flow, keyed on the Disk2Up preference and
            // GameSetting.Dish_Hotdog_Num, and driving the DishTaco array.
            case Product_Type1.Dish_Taco:
                if (!PlayerPrefs.HasKey("Disk2Up"))
                {
                    PlayerPrefs.SetInt("Disk2Up", GameSetting.Dish_Hotdog_Num);
                }
                else
                {
                    GameSetting.Dish_Hotdog_Num = PlayerPrefs.GetInt("Disk2Up");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i < GameSetting.Dish_Hotdog_Num)
                    {
                        DishTaco[i].SetActive(true);
                    }
                    else
                    {
                        DishTaco[i].SetActive(false);
                    }
                }

                if (GameSetting.Dish_Hotdog_Num < 3)
                {
                    LoadInfo(idProduct, GameSetting.Dish_Hotdog_Num + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    DishTaco[4].SetActive(true);
                }


                break;
            // Most ingredient branches follow the same sync, query and panel steps, but they show
            // one visual for the current level rather than a running count.
            case Product_Type1.Burrito:
                if (!PlayerPrefs.HasKey("BurritoUp"))
                {
                    PlayerPrefs.SetInt("BurritoUp", GameSetting.BurritoUp);
                }
                else
                {
                    GameSetting.BurritoUp = PlayerPrefs.GetInt("BurritoUp");
                }


                // Only the entry at BurritoUp - 1 is active. With BurritoUp = 2, entry 1 shows and
                // entries 0 and 2 are hidden; with 0, none show, because no index equals -1.
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.BurritoUp - 1)
                    {
                        BurritoLv[i].SetActive(true);
                    }
                    else
                    {
                        BurritoLv[i].SetActive(false);
                    }
                }

                // With BurritoUp = 0 this loads rank 1. The popup later shows 0 for the current
                // value and rank 1's value as the next one.
                if (GameSetting.BurritoUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.BurritoUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    BurritoLv[4].SetActive(true);
                }


                break;
            case Product_Type1.Taco:
                if (!PlayerPrefs.HasKey("TacoUp"))
                {
                    PlayerPrefs.SetInt("TacoUp", GameSetting.TacoUp);
                }
                else
                {
                    GameSetting.TacoUp = PlayerPrefs.GetInt("TacoUp");
                }

                // The test i <= TacoUp - 1 equals i < TacoUp, so taco levels show cumulatively
                // like the pans. For example, TacoUp = 2 shows entries 0 and 1.
                for (int i = 0; i < 3; i++)
                {
                    if (i <= GameSetting.TacoUp - 1)
                    {
                        TacoLv[i].SetActive(true);
                    }
                    else
                    {
                        TacoLv[i].SetActive(false);
                    }
                }

                if (GameSetting.TacoUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.TacoUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    TacoLv[4].SetActive(true);
                }


                break;
            // Single-visual flow as for the burrito, keyed on the Meat2Up preference and driving
            // the MeatLv array.
            case Product_Type1.Meat:
                if (!PlayerPrefs.HasKey("Meat2Up"))
                {
                    PlayerPrefs.SetInt("Meat2Up", GameSetting.Meat2Up);
                }
                else
                {
                    GameSetting.Meat2Up = PlayerPrefs.GetInt("Meat2Up");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.Meat2Up - 1)
                    {
                        MeatLv[i].SetActive(true);
                    }
                    else
                    {
                        MeatLv[i].SetActive(false);
                    }
                }

                if (GameSetting.Meat2Up < 3)
                {
                    LoadInfo(idProduct, GameSetting.Meat2Up + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    MeatLv[4].SetActive(true);
                }

                break;
            // Single-visual flow keyed on the Cheese2Up preference and driving the CheeseLv array.
            case Product_Type1.Cheese:
                if (!PlayerPrefs.HasKey("Cheese2Up"))
                {
                    PlayerPrefs.SetInt("Cheese2Up", GameSetting.Cheese2Up);
                }
                else
                {
                    GameSetting.Cheese2Up = PlayerPrefs.GetInt("Cheese2Up");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.Cheese2Up - 1)
                    {
                        CheeseLv[i].SetActive(true);
                    }
                    else
                    {
                        CheeseLv[i].SetActive(false);
                    }
                }

                if (GameSetting.Cheese2Up < 3)
                {
                    LoadInfo(idProduct, GameSetting.Cheese2Up + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    CheeseLv[4].SetActive(true);
                }

                break;
            case Product_Type1.Guacaole:
                // Logs the in-memory level before it is synced with PlayerPrefs, so the log shows
                // the value as it was before any saved level is loaded.
                print("GameSetting.GuacaoleUp =" + GameSetting.GuacaoleUp);
                if (!PlayerPrefs.HasKey("GuacaoleUp"))
                {
                    PlayerPrefs.SetInt("GuacaoleUp", GameSetting.GuacaoleUp);
                }
                else
                {
                    GameSetting.GuacaoleUp = PlayerPrefs.GetInt("GuacaoleUp");
                }

                // Single-visual flow for GuacaoleLv: only the entry at GuacaoleUp - 1 is active.
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.GuacaoleUp - 1)
                    {
                        GuacaoleLv[i].SetActive(true);
                    }
                    else
                    {
                        GuacaoleLv[i].SetActive(false);
                    }
                }

                if (GameSetting.GuacaoleUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.GuacaoleUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    GuacaoleLv[4].SetActive(true);
                }

                break;
            // Single-visual flow keyed on the ChilliUp preference and driving the ChilliLv array.
            case Product_Type1.Chilli:
                if (!PlayerPrefs.HasKey("ChilliUp"))
                {
                    PlayerPrefs.SetInt("ChilliUp", GameSetting.ChilliUp);
                }
                else
                {
                    GameSetting.ChilliUp = PlayerPrefs.GetInt("ChilliUp");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.ChilliUp - 1)
                    {
                        ChilliLv[i].SetActive(true);
                    }
                    else
                    {
                        ChilliLv[i].SetActive(false);
                    }
                }

                if (GameSetting.ChilliUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.ChilliUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    ChilliLv[4].SetActive(true);
                }

                break;
            // This branch only syncs CokeUp and, below level 3, runs LoadInfo for the next rank.
            // No visuals or price panels are toggled here, but txtPrice, price, priceGem,
            // levelUnlock and the name are still refreshed for the popup and the lock check.
            case Product_Type1.Coke:
                if (!PlayerPrefs.HasKey("CokeUp"))
                {
                    PlayerPrefs.SetInt("CokeUp", GameSetting.CokeUp);
                }
                else
                {
                    GameSetting.CokeUp = PlayerPrefs.GetInt("CokeUp");
                }

                if (GameSetting.CokeUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.CokeUp + 1);
                }


                break;
            // Single-visual flow keyed on the Soda2Up preference and driving the SodaLv array.
            case Product_Type1.Soda:
                if (!PlayerPrefs.HasKey("Soda2Up"))
                {
                    PlayerPrefs.SetInt("Soda2Up", GameSetting.Soda2Up);
                }
                else
                {
                    GameSetting.Soda2Up = PlayerPrefs.GetInt("Soda2Up");
                }


                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.Soda2Up - 1)
                    {
                        SodaLv[i].SetActive(true);
                    }
                    else
                    {
                        SodaLv[i].SetActive(false);
                    }
                }

                if (GameSetting.Soda2Up < 3)
                {
                    LoadInfo(idProduct, GameSetting.Soda2Up + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    SodaLv[4].SetActive(true);
                }

                break;
            // Single-visual flow keyed on the YorgurtUp preference and driving the YorgurtLv
            // array.
            case Product_Type1.Yorgurt:
                if (!PlayerPrefs.HasKey("YorgurtUp"))
                {
                    PlayerPrefs.SetInt("YorgurtUp", GameSetting.YorgurtUp);
                }
                else
                {
                    GameSetting.YorgurtUp = PlayerPrefs.GetInt("YorgurtUp");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.YorgurtUp - 1)
                    {
                        YorgurtLv[i].SetActive(true);
                    }
                    else
                    {
                        YorgurtLv[i].SetActive(false);
                    }
                }

                if (GameSetting.YorgurtUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.YorgurtUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    YorgurtLv[4].SetActive(true);
                }

                break;
            // Single-visual flow keyed on the SaladUp preference and driving the SaladLv array.
            case Product_Type1.Salad:
                if (!PlayerPrefs.HasKey("SaladUp"))
                {
                    PlayerPrefs.SetInt("SaladUp", GameSetting.SaladUp);
                }
                else
                {
                    GameSetting.SaladUp = PlayerPrefs.GetInt("SaladUp");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.SaladUp - 1)
                    {
                        SaladLv[i].SetActive(true);
                    }
                    else
                    {
                        SaladLv[i].SetActive(false);
                    }
                }

                if (GameSetting.SaladUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.SaladUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    SaladLv[4].SetActive(true);
                }

                break;
            // Single-visual flow keyed on the MachineNachoUp preference and driving the
            // MachineNachoLv array.
            case Product_Type1.MachineNacho:
                if (!PlayerPrefs.HasKey("MachineNachoUp"))
                {
                    PlayerPrefs.SetInt("MachineNachoUp", GameSetting.MachineNachoUp);
                }
                else
                {
                    GameSetting.MachineNachoUp = PlayerPrefs.GetInt("MachineNachoUp");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.MachineNachoUp - 1)
                    {
                        MachineNachoLv[i].SetActive(true);
                    }
                    else
                    {
                        MachineNachoLv[i].SetActive(false);
                    }
                }

                if (GameSetting.MachineNachoUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.MachineNachoUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    MachineNachoLv[4].SetActive(true);
                }

                break;
            // Single-visual flow keyed on the NachoUp preference and driving the NachoLv array.
            case Product_Type1.Nacho:
                if (!PlayerPrefs.HasKey("NachoUp"))
                {
                    PlayerPrefs.SetInt("NachoUp", GameSetting.NachoUp);
                }
                else
                {
                    GameSetting.NachoUp = PlayerPrefs.GetInt("NachoUp");
                }

                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.NachoUp - 1)
                    {
                        NachoLv[i].SetActive(true);
                    }
                    else
                    {
                        NachoLv[i].SetActive(false);
                    }
                }

                if (GameSetting.NachoUp < 3)
                {
                    LoadInfo(idProduct, GameSetting.NachoUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }
                    else
                    {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    NachoLv[4].SetActive(true);
                }

                break;
        }

        // This check runs after the switch, so levelUnlock reflects the row just loaded. With
        // Num_Levels = 5 and levelUnlock = 7, the lock icon shows and both price backgrounds use
        // the disable sprite; at 7 or more, the slot unlocks.
        if (GameSetting.Num_Levels >= levelUnlock)
        {
            iconLock.SetActive(false);
            // The sprite is set on the Image of each price text's parent, so txtPrice and
            // txtPriceCoin each need a parent with an Image component. Otherwise GetComponent
            // returns null and the assignment throws.
            txtPrice.transform.parent.GetComponent<Image>().sprite = enalbe;
            txtPriceCoin.transform.parent.GetComponent<Image>().sprite = enalbe;
        }
        else
        {
            iconLock.SetActive(true);
            txtPrice.transform.parent.GetComponent<Image>().sprite = disable;
            txtPriceCoin.transform.parent.GetComponent<Image>().sprite = disable;
        }
    }

    /// <summary>
    /// Reads the row for product id at rank index and copies its fields into this slot. It opens
    /// its own connection through ConnectDB and closes it before returning.
    /// </summary>
    protected void LoadInfo(int id, int index)
    {
        ConnectDB();
        // The id and rank are bound as parameters rather than written into the SQL text, and both
        // are passed as strings.
        string sql = "select * from UpgradeRestaurant2 where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(sql, _conn);
        _cmd.Parameters.AddWithValue("@id", id.ToString());
        _cmd.Parameters.AddWithValue("@rank", index.ToString());
        _reader = _cmd.ExecuteReader();

        // If several rows match, the last one read wins. If none match, txtPrice, price,
        // levelUnlock, _nameItem and priceGem keep their previous values. Columns are read by
        // position (3 price, 4 unlock level, 5 name, 6 gem price), so the table's column order
        // must stay fixed.
        while (_reader.Read())
        {
            txtPrice.text = _reader.GetInt32(3).ToString();
            price = _reader.GetInt32(3);
            levelUnlock = _reader.GetInt32(4);
            _nameItem = _reader.GetString(5);
            priceGem = _reader.GetInt32(6);
        }

        // Each call closes the connection it opened, so the next LoadInfo or ShowInfo reconnects
        // through ConnectDB and may copy or reselect the database path again.
        _conn.Close();
    }

    /// <summary>
    /// Opens the info popup when the slot is pressed, through Unity's event system. The press is
    /// ignored while the lock icon, or the sixth child of this transform, is active in the
    /// hierarchy.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (iconLock.activeInHierarchy)
        {
            return;
        }

        // GetChild(5) needs at least six children under this transform, because Unity throws for
        // an out-of-range child index.
        if (transform.GetChild(5).gameObject.activeInHierarchy)
        {
            return;
        }

        // The shared popup fields come first. The coin price is parsed back from txtPrice, and the
        // gem price, id and name come from the last LoadInfo.
        SoundManager.instance.SoundButtonClick();
        popupInfo.SetActive(true);
        infoProduct = popupInfo.GetComponent<SetInfoProduct1>();
        // int.Parse throws a FormatException if txtPrice does not hold an integer, so OnEnable
        // must have filled it first. At level 3, txtPrice still holds the last rank loaded
        // earlier, if any.
        infoProduct._price = int.Parse(txtPrice.text);
        infoProduct._priceGem = priceGem;
        infoProduct.idProductItem = idProduct;
        infoProduct.nameItem.text = _nameItem;

        switch (_type1)
        {
            // Pan branches show level numbers in txt1 and txt2, and the column-2 values of the
            // current and next ranks in txt3 and txt4. setNew takes the next rank's value. For
            // example, with Round_Pan_Num = 1, txt1 is 1, txt2 is 2, and txt3 and txt4 come from
            // ranks 1 and 2.
            case Product_Type1.Pan_Burrito:
                infoProduct._typeName = _type1;
                txt1.text = GameSetting.Round_Pan_Num.ToString();
                txt2.text = (GameSetting.Round_Pan_Num + 1).ToString();
                ShowInfo(idProduct, GameSetting.Round_Pan_Num, txt3);
                ShowInfo(idProduct, GameSetting.Round_Pan_Num + 1, txt4);
                // If no row exists for the next rank, txt4 keeps its earlier text, and that text
                // is what gets parsed here.
                infoProduct.setNew = int.Parse(txt4.text);

                break;

            // Same pan layout, driven by GameSetting.Square_Pan_Num.
            case Product_Type1.Pan_Taco:
                infoProduct._typeName = _type1;
                txt1.text = GameSetting.Square_Pan_Num.ToString();
                txt2.text = (GameSetting.Square_Pan_Num + 1).ToString();
                ShowInfo(idProduct, GameSetting.Square_Pan_Num, txt3);
                ShowInfo(idProduct, GameSetting.Square_Pan_Num + 1, txt4);
                infoProduct.setNew = int.Parse(txt4.text);
                break;
            // Dish branches write the column-2 values straight into txt1 and txt2 and do not set
            // setNew, so the popup keeps whatever setNew it held before.
            case Product_Type1.Dish_Burrito:
                infoProduct._typeName = _type1;
                ShowInfo(idProduct, GameSetting.Dish_Bugger_Num, txt1);
                ShowInfo(idProduct, GameSetting.Dish_Bugger_Num + 1, txt2);
                break;
            case Product_Type1.Dish_Taco:
                infoProduct._typeName = _type1;
                ShowInfo(idProduct, GameSetting.Dish_Hotdog_Num, txt1);
                ShowInfo(idProduct, GameSetting.Dish_Hotdog_Num + 1, txt2);

                break;
            case Product_Type1.Burrito:
                infoProduct._typeName = _type1;
                // At level 0, the current value is shown as 0 without a query. Otherwise rank
                // BurritoUp is read into txt1.
                if (GameSetting.BurritoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.BurritoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                // The next rank's column-2 value goes into txt2 and is then parsed into setNew.
                // With BurritoUp = 1, txt1 comes from rank 1 and txt2 and setNew from rank 2.
                ShowInfo(idProduct, GameSetting.BurritoUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;

            // Same current-and-next layout for TacoUp, even though its visuals are cumulative.
            case Product_Type1.Taco:

                infoProduct._typeName = _type1;


                if (GameSetting.TacoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.TacoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.TacoUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;

            // Same current-and-next layout, driven by GameSetting.Meat2Up.
            case Product_Type1.Meat:

                infoProduct._typeName = _type1;


                if (GameSetting.Meat2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.Meat2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.Meat2Up + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;

            // Same current-and-next layout, driven by GameSetting.Cheese2Up.
            case Product_Type1.Cheese:

                infoProduct._typeName = _type1;


                if (GameSetting.Cheese2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.Cheese2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.Cheese2Up + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            // Same current-and-next layout, driven by GameSetting.GuacaoleUp.
            case Product_Type1.Guacaole:

                infoProduct._typeName = _type1;


                if (GameSetting.GuacaoleUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.GuacaoleUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.GuacaoleUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            // Same current-and-next layout, driven by GameSetting.ChilliUp.
            case Product_Type1.Chilli:

                infoProduct._typeName = _type1;


                if (GameSetting.ChilliUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.ChilliUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.ChilliUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            // Coke uses the pan layout: level numbers in txt1 and txt2, and rank values in txt3
            // and txt4, with setNew parsed from txt4.
            case Product_Type1.Coke:

                infoProduct._typeName = _type1;


                txt1.text = GameSetting.CokeUp.ToString();
                txt2.text = (GameSetting.CokeUp + 1).ToString();
                ShowInfo(idProduct, GameSetting.CokeUp, txt3);
                ShowInfo(idProduct, GameSetting.CokeUp + 1, txt4);
                infoProduct.setNew = int.Parse(txt4.text);
                break;
            // Same current-and-next layout, driven by GameSetting.Soda2Up.
            case Product_Type1.Soda:

                infoProduct._typeName = _type1;


                if (GameSetting.Soda2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.Soda2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.Soda2Up + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            // Same current-and-next layout, driven by GameSetting.YorgurtUp.
            case Product_Type1.Yorgurt:

                infoProduct._typeName = _type1;


                if (GameSetting.YorgurtUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.YorgurtUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.YorgurtUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            // Same current-and-next layout, driven by GameSetting.SaladUp.
            case Product_Type1.Salad:

                infoProduct._typeName = _type1;


                if (GameSetting.SaladUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.SaladUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.SaladUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            // In this handler, MachineNacho uses the pan layout, with level numbers in txt1 and
            // txt2 and rank values in txt3 and txt4.
            case Product_Type1.MachineNacho:

                infoProduct._typeName = _type1;


                txt1.text = GameSetting.MachineNachoUp.ToString();
                txt2.text = (GameSetting.MachineNachoUp + 1).ToString();
                ShowInfo(idProduct, GameSetting.MachineNachoUp, txt3);
                ShowInfo(idProduct, GameSetting.MachineNachoUp + 1, txt4);
                infoProduct.setNew = int.Parse(txt4.text);
                break;
            // Same current-and-next layout, driven by GameSetting.NachoUp.
            case Product_Type1.Nacho:
                infoProduct._typeName = _type1;

                if (GameSetting.NachoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.NachoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.NachoUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
        }
    }

    /// <summary>
    /// Repeats the full OnEnable refresh without toggling the object. The slot then reflects levels
    /// changed in GameSetting or PlayerPrefs and reloads the next rank's data.
    /// </summary>
    public void updateState()
    {
        OnEnable();
    }

    /// <summary>
    /// A public entry point for presses wired outside the pointer handler, such as a button
    /// callback. It uses the same lock and sixth-child gating and fills the popup the same way.
    /// </summary>
    public void ClickItem()
    {
        if (iconLock.activeInHierarchy)
        {
            return;
        }

        if (transform.GetChild(5).gameObject.activeInHierarchy)
        {
            return;
        }

        SoundManager.instance.SoundButtonClick();
        popupInfo.SetActive(true);
        infoProduct = popupInfo.GetComponent<SetInfoProduct1>();
        // Like the pointer handler, this parses txtPrice, so OnEnable or updateState must have run
        // first.
        infoProduct._price = int.Parse(txtPrice.text);
        infoProduct._priceGem = priceGem;
        infoProduct.idProductItem = idProduct;
        infoProduct.nameItem.text = _nameItem;

        switch (_type1)
        {
            // The pan layout matches OnPointerDown: level numbers in txt1 and txt2, column-2
            // values in txt3 and txt4, and setNew from txt4.
            case Product_Type1.Pan_Burrito:
                infoProduct._typeName = _type1;
                txt1.text = GameSetting.Round_Pan_Num.ToString();
                txt2.text = (GameSetting.Round_Pan_Num + 1).ToString();
                ShowInfo(idProduct, GameSetting.Round_Pan_Num, txt3);
                ShowInfo(idProduct, GameSetting.Round_Pan_Num + 1, txt4);
                infoProduct.setNew = int.Parse(txt4.text);

                break;

            case Product_Type1.Pan_Taco:
                infoProduct._typeName = _type1;
                txt1.text = GameSetting.Square_Pan_Num.ToString();
                txt2.text = (GameSetting.Square_Pan_Num + 1).ToString();
                ShowInfo(idProduct, GameSetting.Square_Pan_Num, txt3);
                ShowInfo(idProduct, GameSetting.Square_Pan_Num + 1, txt4);
                infoProduct.setNew = int.Parse(txt4.text);
                break;
            // The dish layout writes column-2 values into txt1 and txt2 and leaves setNew
            // untouched.
            case Product_Type1.Dish_Burrito:
                infoProduct._typeName = _type1;
                ShowInfo(idProduct, GameSetting.Dish_Bugger_Num, txt1);
                ShowInfo(idProduct, GameSetting.Dish_Bugger_Num + 1, txt2);
                break;
            case Product_Type1.Dish_Taco:
                infoProduct._typeName = _type1;
                ShowInfo(idProduct, GameSetting.Dish_Hotdog_Num, txt1);
                ShowInfo(idProduct, GameSetting.Dish_Hotdog_Num + 1, txt2);

                break;
            case Product_Type1.Burrito:
                infoProduct._typeName = _type1;


                // Level 0 skips the query and shows 0. Any other level reads that rank's column-2
                // value into txt1.
                if (GameSetting.BurritoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.BurritoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.BurritoUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;

            case Product_Type1.Taco:

                infoProduct._typeName = _type1;


                if (GameSetting.TacoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.TacoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.TacoUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;

            case Product_Type1.Meat:

                infoProduct._typeName = _type1;


                if (GameSetting.Meat2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.Meat2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.Meat2Up + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;

            case Product_Type1.Cheese:

                infoProduct._typeName = _type1;


                if (GameSetting.Cheese2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.Cheese2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.Cheese2Up + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            case Product_Type1.Guacaole:

                infoProduct._typeName = _type1;


                if (GameSetting.GuacaoleUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.GuacaoleUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.GuacaoleUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            case Product_Type1.Chilli:

                infoProduct._typeName = _type1;


                if (GameSetting.ChilliUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.ChilliUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.ChilliUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            // Coke again uses the pan layout, with setNew parsed from txt4.
            case Product_Type1.Coke:

                infoProduct._typeName = _type1;


                txt1.text = GameSetting.CokeUp.ToString();
                txt2.text = (GameSetting.CokeUp + 1).ToString();
                ShowInfo(idProduct, GameSetting.CokeUp, txt3);
                ShowInfo(idProduct, GameSetting.CokeUp + 1, txt4);
                infoProduct.setNew = int.Parse(txt4.text);
                break;
            case Product_Type1.Soda:

                infoProduct._typeName = _type1;


                if (GameSetting.Soda2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.Soda2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.Soda2Up + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            case Product_Type1.Yorgurt:

                infoProduct._typeName = _type1;


                if (GameSetting.YorgurtUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.YorgurtUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.YorgurtUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            case Product_Type1.Salad:

                infoProduct._typeName = _type1;


                if (GameSetting.SaladUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.SaladUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.SaladUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
            // Here MachineNacho follows the current-and-next layout, with txt1 and txt2 and the 0
            // shortcut at level 0, instead of the txt3 and txt4 layout used by OnPointerDown.
            case Product_Type1.MachineNacho:

                infoProduct._typeName = _type1;


                if (GameSetting.MachineNachoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.MachineNachoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.MachineNachoUp + 1, txt2);

                // With MachineNachoUp = 2, txt1 comes from rank 2 and txt2 and setNew from rank 3.
                infoProduct.setNew = int.Parse(txt2.text);
                break;
            case Product_Type1.Nacho:
                infoProduct._typeName = _type1;

                if (GameSetting.NachoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.NachoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }

                ShowInfo(idProduct, GameSetting.NachoUp + 1, txt2);

                infoProduct.setNew = int.Parse(txt2.text);
                break;
        }

    }

    /// <summary>
    /// Reads column 2 of the row for product id at rank index into txt. Like LoadInfo, it
    /// reconnects for each call, keeps the last matching row, and leaves txt unchanged when no row
    /// matches.
    /// </summary>
    protected void ShowInfo(int id, int index, Text txt)
    {
        ConnectDB();
        string sql = "select * from UpgradeRestaurant2 where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(sql, _conn);
        _cmd.Parameters.AddWithValue("@id", id.ToString());
        _cmd.Parameters.AddWithValue("@rank", index.ToString());
        _reader = _cmd.ExecuteReader();

        while (_reader.Read())
        {
            // Column 2 is read as an integer, so the later int.Parse of this text succeeds
            // whenever a row was found.
            txt.text = _reader.GetInt32(2).ToString();
        }

        // Closing here means two ShowInfo calls in one press each open and close their own
        // connection.
        _conn.Close();
    }
}
