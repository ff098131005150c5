/*
 * Runs one upgrade slot in a shop screen. On enable it syncs a product's upgrade level between
 * PlayerPrefs and the static GameSetting fields, shows that level's graphics, and loads the next
 * rank's coin price, gem price, unlock level and name from the Upgrade table of a SQLite file. If
 * GameSetting.Num_Levels is below that unlock level, a lock icon and disabled sprites are shown. A
 * pointer press or ClickItem is blocked while the lock icon or the sixth child is active.
 * Otherwise it copies the loaded values into the SetInfoProduct on popupInfo, fills comparison
 * texts through ShowInfo and shows the popup. LoadInfo and ShowInfo each open the database through
 * ConnectDB and close it again.
 */
using Mono.Data.Sqlite;
using System.Data;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// OnPointerDown is called by the EventSystem through IPointerDownHandler, so this object needs to
/// be hit by a UI raycast for presses to reach it. ClickItem is a public alternative entry that
/// does the same gating.
/// </summary>
public class DragProductUpgrade : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Round-pan graphics. OnEnable toggles indices 0 to 2 from the level and activates index 4 at
    /// max level, so the array needs at least five entries. Index 3 is never touched by this
    /// script.
    /// </summary>
    [SerializeField]
    private GameObject[] Pan_BurgerLv;
    /// <summary>
    /// Square-pan graphics, indexed the same way as Pan_BurgerLv: 0 to 2 by level and 4 at max
    /// level.
    /// </summary>
    [SerializeField]
    private GameObject[] Pan_HotdogLv;
    /// <summary>
    /// Used by the Dish_Bugger type. Entries accumulate: every entry below the level is active.
    /// </summary>
    [SerializeField]
    private GameObject[] DishBurger;
    /// <summary>
    /// Used by the Dish_Hotdog type, with the same cumulative indexing as DishBurger.
    /// </summary>
    [SerializeField]
    private GameObject[] DishHotdog;
    /// <summary>
    /// Used by the Burger type. Only the entry for the current level is active, not the ones below
    /// it.
    /// </summary>
    [SerializeField]
    private GameObject[] Bun_BurgerLv;
    /// <summary>
    /// Used by the Hotdog type. Unlike the Burger buns, these accumulate: every entry below
    /// HotdogUp is active.
    /// </summary>
    [SerializeField]
    private GameObject[] Bun_HotdogLv;
    /// <summary>
    /// Driven by the Sausage type's level (SausageUp), not by the Hotdog type.
    /// </summary>
    [SerializeField]
    private GameObject[] HotdogLv;
    /// <summary>
    /// Driven by the Meat type's level (MeatUp), not by the Burger type.
    /// </summary>
    [SerializeField]
    private GameObject[] BurgerLv;
    [SerializeField]
    private GameObject[] TomatoLv;
    /// <summary>
    /// Driven by the Chetkup type and the ChetkupUp key.
    /// </summary>
    [SerializeField]
    private GameObject[] ChetckupLv;
    [SerializeField]
    private GameObject[] CokeLv;
    [SerializeField]
    private GameObject[] SodaLv;
    /// <summary>
    /// Driven by the Chesse type and the CheeseUp key.
    /// </summary>
    [SerializeField]
    private GameObject[] ChesseLv;
    [SerializeField]
    private GameObject[] LettuceLv;
    /// <summary>
    /// Driven by the Machine type's level (MachineUp).
    /// </summary>
    [SerializeField]
    private GameObject[] PotatoLv;
    [SerializeField]
    private GameObject[] FriedLv;
    /// <summary>
    /// Shown when GameSetting.Num_Levels is below levelUnlock. Its active state is also the check
    /// that makes OnPointerDown and ClickItem ignore input.
    /// </summary>
    [SerializeField]
    private GameObject iconLock;



    /// <summary>
    /// Public, so it may start with an Inspector value. Each LoadInfo that reads a row replaces it
    /// with column 4 of that row, and the lock test at the end of OnEnable compares against it.
    /// </summary>
    public int levelUnlock;
    private bool unlock;
    /// <summary>
    /// Column 5 of the last row LoadInfo read. It is handed to the popup's nameItem label on click.
    /// </summary>
    private string _nameItem;

    /// <summary>
    /// Must carry a SetInfoProduct component; both click paths fetch it with GetComponent and write
    /// into it.
    /// </summary>
    public GameObject popupInfo;

    /// <summary>
    /// Value matched against the IdProduct column of Upgrade in both LoadInfo and ShowInfo.
    /// </summary>
    public int idProduct;

    /// <summary>
    /// Replaced by every ConnectDB call and closed at the end of LoadInfo and ShowInfo. Between
    /// those calls it refers to a closed connection.
    /// </summary>
    public SqliteConnection _conn;
    /// <summary>
    /// Rebuilt for each query. Kept as a field only so LoadInfo and ShowInfo can share it.
    /// </summary>
    public SqliteCommand _cmd;
    public SqliteDataReader _reader;

    /// <summary>
    /// Coin label of the single-price panel (objPrice). LoadInfo writes the coin price here, and
    /// its parent's Image gets the enable or disable sprite.
    /// </summary>
    [SerializeField]
    private Text txtPrice;
    /// <summary>
    /// The meaning of txt1 to txt4 depends on _type. For the pans and Coke, txt1/txt2 hold level
    /// numbers and txt3/txt4 hold database values. For the other types, txt1/txt2 hold database
    /// values and txt3/txt4 are left alone.
    /// </summary>
    [SerializeField]
    private Text txt1;
    [SerializeField]
    private Text txt2;
    [SerializeField]
    private Text txt3;
    [SerializeField]
    private Text txt4;

    /// <summary>
    /// Coin label of the two-currency panel (objPriceAll). It is filled only when the next rank has
    /// a positive gem price.
    /// </summary>
    [SerializeField]
    private Text txtPriceCoin;
    [SerializeField]
    private Text txtPriceGem;

    /// <summary>
    /// Sprite placed on both price panels' parent Images when the slot is unlocked; disable is used
    /// when it is locked.
    /// </summary>
    public Sprite enalbe;
    public Sprite disable;

    /// <summary>
    /// Cached on each click from popupInfo. It is only written to, never read back.
    /// </summary>
    private SetInfoProduct infoProduct;

    /// <summary>
    /// Selects which PlayerPrefs key, GameSetting field and graphics array OnEnable uses, and which
    /// text layout the click handlers fill.
    /// </summary>
    public Product_Type _type;

    /// <summary>
    /// Coin and gem prices of the next rank from the latest LoadInfo that found a row. At max level
    /// they keep their earlier values, which are still copied to the popup on click.
    /// </summary>
    private int price;
    private int priceGem;

    /// <summary>
    /// Default database location, worked out by ConnectDB. A PATH_DATABASE entry in PlayerPrefs can
    /// replace it when the connection is created.
    /// </summary>
    private string path = string.Empty;

    /// <summary>
    /// objPrice is the coin-only panel and objPriceAll is the coin-plus-gem panel. OnEnable shows
    /// at most one of them and hides both at max level.
    /// </summary>
    public GameObject objPrice, objPriceAll;

    /// <summary>
    /// Leaves _conn open on the chosen database file. If the file is not yet at the default path,
    /// it is first copied there from the packaged assets. LoadInfo and ShowInfo call this at the
    /// start of every query and close the connection afterwards.
    /// </summary>
    public void ConnectDB()
    {
        try
        {
            // On Android, persistentDataPath is the app's writable storage. Files inside the APK
            // are archive entries rather than ordinary files, so the database has to live outside
            // it.
            if (Application.platform == RuntimePlatform.Android)
            {
                path = Application.persistentDataPath + "/" + GameConstan.dataName;
            }
            else
            {
                // On other platforms the file is expected directly under the project's data
                // folder.
                path = Application.dataPath + "/" + GameConstan.dataName;
            }

            // The copy runs only when the file is missing, so after the first successful write
            // later calls skip this block. It runs before the PATH_DATABASE check below, so it
            // happens even when an override path will be used.
            if (!File.Exists(path))
            {
                WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
                // Spins until the request finishes, blocking the calling thread. The bytes must be
                // complete before WriteAllBytes runs.
                while (!loadDB.isDone) { }
                // If the request failed, whatever bytes it returned are still written. The next
                // call then finds a file at path and will not retry.
                File.WriteAllBytes(path, loadDB.bytes);
            }

            // The override is used only when the key exists and the file it names is present.
            // Otherwise the code falls back to path.
            if (PlayerPrefs.HasKey("PATH_DATABASE") && File.Exists(PlayerPrefs.GetString("PATH_DATABASE")))
            {
                // "URI=file:" is the connection-string form Mono.Data.Sqlite accepts for a file
                // path.
                _conn = new SqliteConnection("URI=file:" + PlayerPrefs.GetString("PATH_DATABASE"));
            }
            else
            {
                _conn = new SqliteConnection("URI=file:" + path);
            }

            // Opening here means every caller works on an open connection. The caller is
            // responsible for closing it.
            _conn.Open();
        }
        catch (System.Exception ex)
        {
            // Any exception from the copy or open is logged and not rethrown, so ConnectDB returns
            // normally even when no connection was opened.
            Debug.Log(ex.ToString());
        }
    }

   
    /// <summary>
    /// Runs each time the slot becomes active, and again through updateState. For the slot's _type
    /// it syncs the level with PlayerPrefs, toggles the level graphics, loads the next rank's row
    /// while the level is below 3, and picks a price layout. It then applies the lock state based
    /// on levelUnlock. The two-currency layout is chosen only when the loaded gem price is
    /// positive.
    /// </summary>
    private void OnEnable()
    {
        // Each case repeats the same steps with its own PlayerPrefs key, GameSetting field and
        // graphics array. The pans, dishes and Hotdog light every graphic up to the level; the
        // other types light only the current level's graphic.
        switch (_type)
        {
            case Product_Type.Round_Pan:
                {
                    // The first time, the key is absent and is seeded from the static's current
                    // value, so later enables read the level from PlayerPrefs.
                    if (!PlayerPrefs.HasKey("Pan1"))
                    {
                        PlayerPrefs.SetInt("Pan1", GameSetting.Round_Pan_Num);
                    }
                    else
                    {
                        // Once the key exists, the stored level overwrites
                        // GameSetting.Round_Pan_Num, so a change made only to the static is lost
                        // on the next enable.
                        GameSetting.Round_Pan_Num = PlayerPrefs.GetInt("Pan1");
                    }
                    // Only indices 0 to 2 are toggled. Example: Round_Pan_Num = 2 activates
                    // entries 0 and 1 and deactivates entry 2; a level of 0 deactivates all three.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i < GameSetting.Round_Pan_Num)
                        {
                            Pan_BurgerLv[i].SetActive(true);
                        }
                        else
                        {
                            Pan_BurgerLv[i].SetActive(false);
                        }
                    }
                    // Below 3 there is a next rank to price, so its row is loaded. At 3 or more,
                    // no price is shown and the max-level graphic appears.
                    if (GameSetting.Round_Pan_Num < 3)
                    {
                        // Loads rank level + 1; for example, level 1 loads rank 2. This also
                        // refreshes levelUnlock before the lock test at the end of OnEnable.
                        LoadInfo(idProduct, GameSetting.Round_Pan_Num + 1);

                        // A positive gem price switches to the two-currency panel showing both
                        // amounts. Otherwise the single panel shows the coin price LoadInfo
                        // already wrote into txtPrice.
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

                            // Only the round pan turns a zero coin price into "Free". The other
                            // cases leave the "0" that LoadInfo wrote.
                            if(price == 0)
                            {
                                txtPrice.text = "Free";
                            }
                        }
                    }
                    else
                    {
                        // At max level LoadInfo is skipped, so price, priceGem, _nameItem and
                        // levelUnlock keep whatever values they held before.
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(false);
                        // The max-level graphic sits at index 4, not 3. Entries 0 to 2 stay as the
                        // loop set them, so at level 3 all three remain lit alongside it.
                        Pan_BurgerLv[4].SetActive(true);
                    }
                    break;
                }
            // Same flow as the round pan, driven by the Pan2 key, Square_Pan_Num and the
            // Pan_HotdogLv graphics. A zero coin price is not replaced with "Free" here.
            case Product_Type.Square_Pan:
                {
                    if (!PlayerPrefs.HasKey("Pan2"))
                    {
                        PlayerPrefs.SetInt("Pan2", GameSetting.Square_Pan_Num);
                    }
                    else
                    {
                        GameSetting.Square_Pan_Num = PlayerPrefs.GetInt("Pan2");
                    }
                    // Example: Square_Pan_Num = 3 lights entries 0, 1 and 2, then the else branch
                    // below also lights entry 4.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i < GameSetting.Square_Pan_Num)
                        {
                            Pan_HotdogLv[i].SetActive(true);
                        }
                        else
                        {
                            Pan_HotdogLv[i].SetActive(false);
                        }
                    }
                    if (GameSetting.Square_Pan_Num < 3)
                    {
                        // Example: Square_Pan_Num = 0 queries rank 1, the first purchasable rank.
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
                        // Shown together with all three level entries, because the loop above lit
                        // every index below the level.
                        Pan_HotdogLv[4].SetActive(true);
                    }

                    break;
                }
            // The key is spelled "Disk1". Its level drives the DishBurger entries cumulatively,
            // like the pans.
            case Product_Type.Dish_Bugger:
                {
                    if (!PlayerPrefs.HasKey("Disk1"))
                    {
                        PlayerPrefs.SetInt("Disk1", GameSetting.Dish_Bugger_Num);
                    }
                    else
                    {
                        GameSetting.Dish_Bugger_Num = PlayerPrefs.GetInt("Disk1");
                    }
                    // Example: Dish_Bugger_Num = 1 lights only entry 0; Dish_Bugger_Num = 3 lights
                    // entries 0 to 2.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i < GameSetting.Dish_Bugger_Num)
                        {
                            DishBurger[i].SetActive(true);
                        }
                        else
                        {
                            DishBurger[i].SetActive(false);
                        }
                    }
                    if (GameSetting.Dish_Bugger_Num < 3)
                    {
                        // Loads the next rank's row; for example, level 2 queries rank 3, the last
                        // one this code will price.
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
                        DishBurger[4].SetActive(true);
                    }
                    break;
                }
            // Same as the burger dish, but with the "Disk2" key, Dish_Hotdog_Num and the
            // DishHotdog graphics.
            case Product_Type.Dish_Hotdog:
                {
                    if (!PlayerPrefs.HasKey("Disk2"))
                    {
                        PlayerPrefs.SetInt("Disk2", GameSetting.Dish_Hotdog_Num);
                    }
                    else
                    {
                        GameSetting.Dish_Hotdog_Num = PlayerPrefs.GetInt("Disk2");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i < GameSetting.Dish_Hotdog_Num)
                        {
                            DishHotdog[i].SetActive(true);
                        }
                        else
                        {
                            DishHotdog[i].SetActive(false);
                        }
                    }
                    if (GameSetting.Dish_Hotdog_Num < 3)
                    {
                        // Loads rank Dish_Hotdog_Num + 1, so prices and the unlock level always
                        // describe the next purchase, not the owned one.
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
                        DishHotdog[4].SetActive(true);
                    }
                    break;
                }
            // Uses the BurgerUp key and the Bun_BurgerLv graphics. From here on, most types light
            // a single graphic rather than a cumulative run.
            case Product_Type.Burger:
                {
                    if (!PlayerPrefs.HasKey("BurgerUp"))
                    {
                        PlayerPrefs.SetInt("BurgerUp", GameSetting.BurgerUp);
                    }
                    else
                    {
                        GameSetting.BurgerUp = PlayerPrefs.GetInt("BurgerUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        // Example: BurgerUp = 2 makes i == 1 the only active entry. BurgerUp = 0
                        // compares against -1, so no entry is lit.
                        if (i == GameSetting.BurgerUp - 1)
                        {
                            Bun_BurgerLv[i].SetActive(true);
                        }
                        else
                        {
                            Bun_BurgerLv[i].SetActive(false);
                        }
                    }
                    if (GameSetting.BurgerUp < 3)
                    {
                        // Example: BurgerUp = 0 queries rank 1 for the first upgrade's price and
                        // unlock level.
                        LoadInfo(idProduct, GameSetting.BurgerUp + 1);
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
                        // At max level, index 4 is lit as well as entry 2, since the loop just
                        // activated the entry for level 3.
                        Bun_BurgerLv[4].SetActive(true);
                    }

                    break;
                }
            // Uses the HotdogUp key. Its graphics are lit cumulatively, unlike the Burger case
            // above.
            case Product_Type.Hotdog:
                {
                    if (!PlayerPrefs.HasKey("HotdogUp"))
                    {
                        PlayerPrefs.SetInt("HotdogUp", GameSetting.HotdogUp);
                    }
                    else
                    {
                        GameSetting.HotdogUp = PlayerPrefs.GetInt("HotdogUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        // i <= HotdogUp - 1 is the same test as i < HotdogUp. Example: HotdogUp =
                        // 2 lights entries 0 and 1.
                        if (i <= GameSetting.HotdogUp - 1)
                        {
                            Bun_HotdogLv[i].SetActive(true);
                        }
                        else
                        {
                            Bun_HotdogLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.HotdogUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.HotdogUp + 1);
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
                        Bun_HotdogLv[4].SetActive(true);
                    }

                    break;
                }
            // Meat levels are stored under MeatUp and drive the BurgerLv array.
            case Product_Type.Meat:
                {
                    if (!PlayerPrefs.HasKey("MeatUp"))
                    {
                        PlayerPrefs.SetInt("MeatUp", GameSetting.MeatUp);
                    }
                    else
                    {
                        GameSetting.MeatUp = PlayerPrefs.GetInt("MeatUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        // Example: MeatUp = 3 lights only entry 2, and the else branch below then
                        // adds entry 4.
                        if (i == GameSetting.MeatUp - 1)
                        {
                            BurgerLv[i].SetActive(true);
                        }
                        else
                        {
                            BurgerLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.MeatUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.MeatUp + 1);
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
                        BurgerLv[4].SetActive(true);
                    }
                    break;
                }
            // Sausage levels are stored under SausageUp and drive the HotdogLv array.
            case Product_Type.Sausage:
                {
                    if (!PlayerPrefs.HasKey("SausageUp"))
                    {
                        PlayerPrefs.SetInt("SausageUp", GameSetting.SausageUp);
                    }
                    else
                    {
                        GameSetting.SausageUp = PlayerPrefs.GetInt("SausageUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        // Example: SausageUp = 1 lights entry 0 alone and deactivates entries 1
                        // and 2.
                        if (i == GameSetting.SausageUp - 1)
                        {
                            HotdogLv[i].SetActive(true);
                        }
                        else
                        {
                            HotdogLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.SausageUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.SausageUp + 1);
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
                        HotdogLv[4].SetActive(true);
                    }

                    break;
                }
            // Uses the TomatoUp key and the TomatoLv graphics, with one lit entry per level.
            case Product_Type.Tomato:
                {
                    if (!PlayerPrefs.HasKey("TomatoUp"))
                    {
                        PlayerPrefs.SetInt("TomatoUp", GameSetting.TomatoUp);
                    }
                    else
                    {
                        GameSetting.TomatoUp = PlayerPrefs.GetInt("TomatoUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == GameSetting.TomatoUp - 1)
                        {
                            TomatoLv[i].SetActive(true);
                        }
                        else
                        {
                            TomatoLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.TomatoUp < 3)
                    {
                        // Example: TomatoUp = 2 queries rank 3; a missing row leaves the previous
                        // price and unlock level in place.
                        LoadInfo(idProduct, GameSetting.TomatoUp + 1);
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
                        TomatoLv[4].SetActive(true);
                    }

                    break;
                }
            // The key is "ChetkupUp" and the array is ChetckupLv. The spellings differ and must be
            // kept as they are to match the stored data and scene references.
            case Product_Type.Chetkup:
                {
                    if (!PlayerPrefs.HasKey("ChetkupUp"))
                    {
                        PlayerPrefs.SetInt("ChetkupUp", GameSetting.ChetkupUp);
                    }
                    else
                    {
                        GameSetting.ChetkupUp = PlayerPrefs.GetInt("ChetkupUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == GameSetting.ChetkupUp - 1)
                        {
                            ChetckupLv[i].SetActive(true);
                        }
                        else
                        {
                            ChetckupLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.ChetkupUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.ChetkupUp + 1);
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
                        ChetckupLv[4].SetActive(true);
                    }

                    break;
                }
            // Uses the CokeUp key with single-entry graphics here, although the click handlers
            // give Coke the four-text layout used by the pans.
            case Product_Type.Coke:
                {
                    if (!PlayerPrefs.HasKey("CokeUp"))
                    {
                        PlayerPrefs.SetInt("CokeUp", GameSetting.CokeUp);
                    }
                    else
                    {
                        GameSetting.CokeUp = PlayerPrefs.GetInt("CokeUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == GameSetting.CokeUp - 1)
                        {
                            CokeLv[i].SetActive(true);
                        }
                        else
                        {
                            CokeLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.CokeUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.CokeUp + 1);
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
                        CokeLv[4].SetActive(true);
                    }

                    break;
                }
            // Uses the SodaUp key and the SodaLv graphics, with one lit entry per level.
            case Product_Type.Soda:
                {
                    if (!PlayerPrefs.HasKey("SodaUp"))
                    {
                        PlayerPrefs.SetInt("SodaUp", GameSetting.SodaUp);
                    }
                    else
                    {
                        GameSetting.SodaUp = PlayerPrefs.GetInt("SodaUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == GameSetting.SodaUp - 1)
                        {
                            SodaLv[i].SetActive(true);
                        }
                        else
                        {
                            SodaLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.SodaUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.SodaUp + 1);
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
                }
            // The enum member is Chesse but the PlayerPrefs key is "CheeseUp"; renaming either
            // side changes which stored value is read.
            case Product_Type.Chesse:
                {
                    if (!PlayerPrefs.HasKey("CheeseUp"))
                    {
                        PlayerPrefs.SetInt("CheeseUp", GameSetting.CheeseUp);
                    }
                    else
                    {
                        GameSetting.CheeseUp = PlayerPrefs.GetInt("CheeseUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == GameSetting.CheeseUp - 1)
                        {
                            ChesseLv[i].SetActive(true);
                        }
                        else
                        {
                            ChesseLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.CheeseUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.CheeseUp + 1);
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
                        ChesseLv[4].SetActive(true);
                    }

                    break;
                }
            // Uses the LettuceUp key and the LettuceLv graphics, with one lit entry per level.
            case Product_Type.Lettuce:
                {
                    if (!PlayerPrefs.HasKey("LettuceUp"))
                    {
                        PlayerPrefs.SetInt("LettuceUp", GameSetting.LettuceUp);
                    }
                    else
                    {
                        GameSetting.LettuceUp = PlayerPrefs.GetInt("LettuceUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == GameSetting.LettuceUp - 1)
                        {
                            LettuceLv[i].SetActive(true);
                        }
                        else
                        {
                            LettuceLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.LettuceUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.LettuceUp + 1);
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
                        LettuceLv[4].SetActive(true);
                    }

                    break;
                }
            // Machine levels are stored under MachineUp and drive the PotatoLv array.
            case Product_Type.Machine:
                {
                    if (!PlayerPrefs.HasKey("MachineUp"))
                    {
                        PlayerPrefs.SetInt("MachineUp", GameSetting.MachineUp);
                    }
                    else
                    {
                        GameSetting.MachineUp = PlayerPrefs.GetInt("MachineUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == GameSetting.MachineUp - 1)
                        {
                            PotatoLv[i].SetActive(true);
                        }
                        else
                        {
                            PotatoLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.MachineUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.MachineUp + 1);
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
                        PotatoLv[4].SetActive(true);
                    }

                    break;
                }
            // Uses the FriedUp key and the FriedLv graphics, with one lit entry per level.
            case Product_Type.Fried:
                {
                    if (!PlayerPrefs.HasKey("FriedUp"))
                    {
                        PlayerPrefs.SetInt("FriedUp", GameSetting.FriedUp);
                    }
                    else
                    {
                        GameSetting.FriedUp = PlayerPrefs.GetInt("FriedUp");
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == GameSetting.FriedUp - 1)
                        {
                            FriedLv[i].SetActive(true);
                        }
                        else
                        {
                            FriedLv[i].SetActive(false);
                        }
                    }

                    if (GameSetting.FriedUp < 3)
                    {
                        LoadInfo(idProduct, GameSetting.FriedUp + 1);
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
                        FriedLv[4].SetActive(true);
                    }

                    break;
                }
                
        }


        // Runs for every type after the switch, using the levelUnlock just loaded or kept.
        // Example: Num_Levels = 5 with levelUnlock = 7 shows the lock; with levelUnlock = 5 the
        // slot is unlocked, because the test is inclusive.
        if (GameSetting.Num_Levels >= levelUnlock)
        {
            iconLock.SetActive(false);
            // Both panels' parent Images are updated even though at most one panel is visible, so
            // whichever layout shows carries the right sprite. Each price text's parent must have
            // an Image component.
            txtPrice.transform.parent.GetComponent<Image>().sprite = enalbe;
            txtPriceCoin.transform.parent.GetComponent<Image>().sprite = enalbe;
        }
        else
        {
            txtPrice.transform.parent.GetComponent<Image>().sprite = disable;
            txtPriceCoin.transform.parent.GetComponent<Image>().sprite = disable;
            iconLock.SetActive(true);
        }
    }

    /// <summary>
    /// Reads the Upgrade row for a product and rank and stores four of its columns: coin price (3,
    /// also written into txtPrice), unlock level (4), name (5) and gem price (6). If several rows
    /// match, the last one read wins; if none match, the fields and txtPrice keep their earlier
    /// values. Columns are read by position from select *, so the table's column order must not
    /// change.
    /// </summary>
    protected void LoadInfo(int id, int index)
    {
        // Opens a fresh connection each call; the previous call's connection was closed at its
        // end.
        ConnectDB();
        string queryString = "select * from Upgrade where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(queryString, _conn);
        // Both keys are bound as strings. If the IdProduct and Rank columns have numeric affinity,
        // SQLite converts these strings before comparing.
        _cmd.Parameters.AddWithValue("@id", id.ToString());
        _cmd.Parameters.AddWithValue("@rank", index.ToString());
        _reader = _cmd.ExecuteReader();
        // With more than one matching row, each pass overwrites the values from the previous row.
        while (_reader.Read())
        {
            // The coin price goes to the label here, so the single-price panel is already correct
            // when OnEnable picks a layout.
            txtPrice.text = _reader.GetInt32(3).ToString();
            price = _reader.GetInt32(3);
            // This replaces any Inspector value of levelUnlock once a row is found.
            levelUnlock = _reader.GetInt32(4);
            _nameItem = _reader.GetString(5);

            // A positive value here is what makes OnEnable show the two-currency panel.
            priceGem = _reader.GetInt32(6);

        }

        // Closing here lets the next LoadInfo or ShowInfo reopen through ConnectDB.
        _conn.Close();
    }
    /// <summary>
    /// Opens the upgrade popup for this slot. It copies the price, gem price and name left by the
    /// last LoadInfo, so OnEnable must already have run for the current level. It then writes rank
    /// values into txt1 to txt4 through ShowInfo. For most types it also passes the next rank's
    /// value to the popup as setNew, by parsing that value back out of the Text it was written to.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        // activeInHierarchy is false while any parent is inactive, so presses are ignored only
        // while the lock icon is actually shown.
        if (iconLock.activeInHierarchy)
        {
            return;
        }

        // An active child at index 5 also blocks the press. The transform needs at least six
        // children, or GetChild throws.
        if(transform.GetChild(5).gameObject.activeInHierarchy)
        {
            return;
        }

        // SoundManager.instance must already exist when the first press arrives.
        SoundManager.instance.SoundButtonClick();
        infoProduct = popupInfo.GetComponent<SetInfoProduct>();
        // These are the next rank's prices. At max level they are whatever values were kept from
        // earlier loads.
        infoProduct._price = price;
        infoProduct._priceGem = priceGem;
        infoProduct.idProductItem = idProduct;
        infoProduct.nameItem.text = _nameItem;
        // Three layouts: the pans and Coke fill all four texts, the dishes fill txt1 and txt2
        // without setting setNew, and the rest fill txt1 and txt2 and set setNew.
        switch (_type)
        {
            case Product_Type.Round_Pan:
                {
                    infoProduct._typeName = Product_Type.Round_Pan;
                    // txt1 and txt2 show the level numbers themselves. Example: Round_Pan_Num = 1
                    // shows 1 and 2, while txt3 and txt4 get the database values for ranks 1 and
                    // 2.
                    txt1.text = GameSetting.Round_Pan_Num.ToString();
                    txt2.text = (GameSetting.Round_Pan_Num + 1).ToString();
                    // At level 0 this queries rank 0. If no such row exists, txt3 keeps its
                    // previous text.
                    ShowInfo(idProduct, GameSetting.Round_Pan_Num, txt3);
                    ShowInfo(idProduct, GameSetting.Round_Pan_Num + 1, txt4);
                    // setNew is parsed from the text ShowInfo just wrote. If rank level + 1 has no
                    // row, txt4 keeps its earlier text and that is parsed instead; int.Parse
                    // throws if it is not an integer.
                    infoProduct.setNew = int.Parse(txt4.text);
                    break;
                }
            case Product_Type.Square_Pan:
                {
                    infoProduct._typeName = Product_Type.Square_Pan;
                    // Same four-text layout as the round pan, driven by Square_Pan_Num.
                    txt1.text = GameSetting.Square_Pan_Num.ToString();
                    txt2.text = (GameSetting.Square_Pan_Num + 1).ToString();
                    ShowInfo(idProduct, GameSetting.Square_Pan_Num, txt3);
                    ShowInfo(idProduct, GameSetting.Square_Pan_Num + 1, txt4);
                    infoProduct.setNew = int.Parse(txt4.text);
                    break;
                }
            case Product_Type.Dish_Bugger:
                {
                    // Dishes show only the current and next rank values and leave the popup's
                    // setNew as it was.
                    infoProduct._typeName = Product_Type.Dish_Bugger;
                    ShowInfo(idProduct, GameSetting.Dish_Bugger_Num, txt1);
                    ShowInfo(idProduct, GameSetting.Dish_Bugger_Num + 1, txt2);
                    break;
                }
            case Product_Type.Dish_Hotdog:
                {
                    infoProduct._typeName = Product_Type.Dish_Hotdog;
                    ShowInfo(idProduct, GameSetting.Dish_Hotdog_Num, txt1);
                    ShowInfo(idProduct, GameSetting.Dish_Hotdog_Num + 1, txt2);
                    break;
                }
            case Product_Type.Burger:
                {
                    infoProduct._typeName = Product_Type.Burger;
                    // At level 0 there is no owned rank to look up, so txt1 shows "0" without a
                    // database call.
                    if (GameSetting.BurgerUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.BurgerUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    // Example: BurgerUp = 1 writes rank 2's column-2 value into txt2, which then
                    // becomes setNew.
                    ShowInfo(idProduct, GameSetting.BurgerUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Hotdog:
                {
                    infoProduct._typeName = Product_Type.Hotdog;
                    if (GameSetting.HotdogUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.HotdogUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    // The next rank's value is written before it is parsed, so these two lines
                    // must stay in this order.
                    ShowInfo(idProduct, GameSetting.HotdogUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Meat:
                {
                    infoProduct._typeName = Product_Type.Meat;
                    if (GameSetting.MeatUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.MeatUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.MeatUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Sausage:
                {
                    infoProduct._typeName = Product_Type.Sausage;
                    if (GameSetting.SausageUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.SausageUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.SausageUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Tomato:
                {
                    infoProduct._typeName = Product_Type.Tomato;
                    if (GameSetting.TomatoUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.TomatoUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.TomatoUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Chetkup:
                {
                    infoProduct._typeName = Product_Type.Chetkup;
                    if (GameSetting.ChetkupUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.ChetkupUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.ChetkupUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Coke:
                {
                    infoProduct._typeName = Product_Type.Coke;
                    // Coke uses the pan layout here: level numbers in txt1/txt2 and rank values in
                    // txt3/txt4.
                    txt1.text = GameSetting.CokeUp.ToString();
                    txt2.text = (GameSetting.CokeUp + 1).ToString();

                    ShowInfo(idProduct, GameSetting.CokeUp, txt3);
                    ShowInfo(idProduct, GameSetting.CokeUp + 1, txt4);
                    // For Coke, setNew comes from txt4, not txt2 as in the single-value types.
                    infoProduct.setNew = int.Parse(txt4.text);
                    break;
                }
            case Product_Type.Soda:
                {
                    infoProduct._typeName = Product_Type.Soda;
                    // Same pattern as Burger: a level of 0 shows "0" for the current value.
                    if (GameSetting.SodaUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.SodaUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.SodaUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Chesse:
                {
                    infoProduct._typeName = Product_Type.Chesse;
                    if (GameSetting.CheeseUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.CheeseUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.CheeseUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Lettuce:
                {
                    infoProduct._typeName = Product_Type.Lettuce;
                    if (GameSetting.LettuceUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.LettuceUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.LettuceUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Machine:
                {
                    infoProduct._typeName = Product_Type.Machine;
                    if (GameSetting.MachineUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.MachineUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.MachineUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Fried:
                {
                    infoProduct._typeName = Product_Type.Fried;
                    if (GameSetting.FriedUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.FriedUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.FriedUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
        }

        // Re-sets _typeName to _type after every case. This also covers any _type the switch has
        // no case for.
        infoProduct._typeName = _type;
        // Activated only after all popup fields have been written.
        popupInfo.SetActive(true);
    }

    /// <summary>
    /// Repeats OnEnable's work without toggling the object. Because OnEnable reloads each level
    /// from PlayerPrefs whenever the key exists, a GameSetting level changed without also writing
    /// its key is reverted by this call.
    /// </summary>
    public void updateState()
    {
        // Calling OnEnable directly also re-runs the database load and the lock test.
        OnEnable();
    }
    /// <summary>
    /// Same gating and field copying as OnPointerDown. The difference is that the popup is
    /// activated before its fields are written, and _typeName is set only inside the switch cases,
    /// with no final assignment.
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
        // Activation happens here, before price, name and type are copied into the popup.
        popupInfo.SetActive(true);
        infoProduct = popupInfo.GetComponent<SetInfoProduct>();
        infoProduct._price = price;
        infoProduct._priceGem = priceGem;
        infoProduct.idProductItem = idProduct;
        infoProduct.nameItem.text = _nameItem;
        // The per-type text filling below matches OnPointerDown case for case.
        switch (_type)
        {
            case Product_Type.Round_Pan:
                {
                    infoProduct._typeName = Product_Type.Round_Pan;
                    // Example: Round_Pan_Num = 2 shows 2 and 3, with ranks 2 and 3 looked up into
                    // txt3 and txt4.
                    txt1.text = GameSetting.Round_Pan_Num.ToString();
                    txt2.text = (GameSetting.Round_Pan_Num + 1).ToString();
                    ShowInfo(idProduct, GameSetting.Round_Pan_Num, txt3);
                    ShowInfo(idProduct, GameSetting.Round_Pan_Num + 1, txt4);
                    infoProduct.setNew = int.Parse(txt4.text);
                    break;
                }
            case Product_Type.Square_Pan:
                {
                    infoProduct._typeName = Product_Type.Square_Pan;
                    txt1.text = GameSetting.Square_Pan_Num.ToString();
                    txt2.text = (GameSetting.Square_Pan_Num + 1).ToString();
                    ShowInfo(idProduct, GameSetting.Square_Pan_Num, txt3);
                    ShowInfo(idProduct, GameSetting.Square_Pan_Num + 1, txt4);
                    infoProduct.setNew = int.Parse(txt4.text);
                    break;
                }
            case Product_Type.Dish_Bugger:
                {
                    infoProduct._typeName = Product_Type.Dish_Bugger;
                    // Dish values are written to txt1 and txt2 only; setNew is not touched.
                    ShowInfo(idProduct, GameSetting.Dish_Bugger_Num, txt1);
                    ShowInfo(idProduct, GameSetting.Dish_Bugger_Num + 1, txt2);
                    break;
                }
            case Product_Type.Dish_Hotdog:
                {
                    infoProduct._typeName = Product_Type.Dish_Hotdog;
                    ShowInfo(idProduct, GameSetting.Dish_Hotdog_Num, txt1);
                    ShowInfo(idProduct, GameSetting.Dish_Hotdog_Num + 1, txt2);
                    break;
                }
            case Product_Type.Burger:
                {
                    infoProduct._typeName = Product_Type.Burger;
                    // A level of 0 skips the lookup and shows "0" in txt1.
                    if (GameSetting.BurgerUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.BurgerUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.BurgerUp + 1, txt2);
                    // Parses the value ShowInfo just wrote. A missing rank row leaves the old text
                    // to be parsed.
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Hotdog:
                {
                    infoProduct._typeName = Product_Type.Hotdog;
                    if (GameSetting.HotdogUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.HotdogUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.HotdogUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Meat:
                {
                    infoProduct._typeName = Product_Type.Meat;
                    if (GameSetting.MeatUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.MeatUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.MeatUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Sausage:
                {
                    infoProduct._typeName = Product_Type.Sausage;
                    if (GameSetting.SausageUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.SausageUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.SausageUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Tomato:
                {
                    infoProduct._typeName = Product_Type.Tomato;
                    if (GameSetting.TomatoUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.TomatoUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.TomatoUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Chetkup:
                {
                    infoProduct._typeName = Product_Type.Chetkup;
                    if (GameSetting.ChetkupUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.ChetkupUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.ChetkupUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Coke:
                {
                    infoProduct._typeName = Product_Type.Coke;
                    // Coke again uses the level-number layout, and setNew is taken from txt4.
                    txt1.text = GameSetting.CokeUp.ToString();
                    txt2.text = (GameSetting.CokeUp + 1).ToString();

                    ShowInfo(idProduct, GameSetting.CokeUp, txt3);
                    ShowInfo(idProduct, GameSetting.CokeUp + 1, txt4);
                    infoProduct.setNew = int.Parse(txt4.text);
                    break;
                }
            case Product_Type.Soda:
                {
                    infoProduct._typeName = Product_Type.Soda;
                    if (GameSetting.SodaUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.SodaUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.SodaUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Chesse:
                {
                    infoProduct._typeName = Product_Type.Chesse;
                    if (GameSetting.CheeseUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.CheeseUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }

                    ShowInfo(idProduct, GameSetting.CheeseUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Lettuce:
                {
                    infoProduct._typeName = Product_Type.Lettuce;
                    if (GameSetting.LettuceUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.LettuceUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.LettuceUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Machine:
                {
                    infoProduct._typeName = Product_Type.Machine;
                    if (GameSetting.MachineUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.MachineUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.MachineUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
            case Product_Type.Fried:
                {
                    infoProduct._typeName = Product_Type.Fried;
                    // Example: FriedUp = 0 shows "0" in txt1 and rank 1's value in txt2, which
                    // becomes setNew.
                    if (GameSetting.FriedUp > 0)
                    {
                        ShowInfo(idProduct, GameSetting.FriedUp, txt1);
                    }
                    else
                    {
                        txt1.text = "0";
                    }
                    ShowInfo(idProduct, GameSetting.FriedUp + 1, txt2);
                    infoProduct.setNew = int.Parse(txt2.text);
                    break;
                }
        }
    }

    /// <summary>
    /// Looks up the same product/rank row as LoadInfo but writes only column 2 into the given Text,
    /// leaving price, levelUnlock and the name untouched. If no row matches, the Text keeps its
    /// previous content. Each call opens and closes its own connection, so a click makes one or two
    /// round trips depending on the type and level.
    /// </summary>
    protected void ShowInfo(int id, int index, Text txt)
    {
        ConnectDB();
        // Same query as LoadInfo. Columns are again read by position, so column 2 must remain the
        // value shown to the player.
        string queryString = "select * from Upgrade where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(queryString, _conn);
        _cmd.Parameters.AddWithValue("@id", id.ToString());
        _cmd.Parameters.AddWithValue("@rank", index.ToString());
        _reader = _cmd.ExecuteReader();
        while (_reader.Read())
        {
            // If several rows match, the last one's value is what remains in the Text.
            txt.text = _reader.GetInt32(2).ToString();
        }

        // Closed before returning, so a second ShowInfo call in the same click reopens through
        // ConnectDB.
        _conn.Close();
    }
}
