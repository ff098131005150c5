using UnityEngine;
using Mono.Data.Sqlite;
using UnityEngine.UI;
using System.Data;
using UnityEngine.EventSystems;
using System.IO;
#if UNITY_MOBILE
using UnityEngine.Advertisements;
#endif
public class DragProductUpgrade6 : MonoBehaviour,IPointerDownHandler
{
    string path = string.Empty;
    //--Pan-----//
    [SerializeField] private GameObject[] Pan_BurritoLv;
    [SerializeField] private GameObject[] Pan_TacoLv;

    [SerializeField] private GameObject[] DishBurrito;
    [SerializeField] private GameObject[] DishTaco;

    [SerializeField] private GameObject[] BurritoLv;
    [SerializeField] private GameObject[] TacoLv;

    [SerializeField] private GameObject[] CheeseLv;
    [SerializeField] private GameObject[] MeatLv;
    //-----------//
    [SerializeField] private GameObject[] GuacaoleLv;
    [SerializeField] private GameObject[] ChilliLv;
    //-----------//
    [SerializeField] private GameObject[] YorgurtLv, SaladLv;
    [SerializeField] private GameObject[] NachoLv, SodaLv;
    //-----------//
    [SerializeField] private GameObject[] MachineNachoLv;
    [SerializeField] private GameObject[] CokeLv;
    
    [SerializeField] private GameObject iconLock;
    public int levelUnlock;
    bool unlock;
    private string _nameItem;
    public GameObject popupInfo;
    
    public int idProduct;
    public SqliteConnection _conn; 
    public SqliteCommand _cmd;
    public SqliteDataReader _reader;
    [SerializeField] private Text txtPrice;   
    [SerializeField] private Text txt1, txt2, txt3, txt4;
    [SerializeField] private Text txtPriceCoin;
    [SerializeField] private Text txtPriceGem;
    public Sprite enalbe, disable;
    public GameObject objPrice;
    public GameObject objPriceAll;
    SetInfoProduct6 infoProduct6;
    public Product_Type6 _type6;
    int price;
    int priceGem;
    public void ConnectDB()
    {
        try {
            if (Application.platform != RuntimePlatform.Android)
            {
                path = Application.dataPath + "/" + GameConstan.dataName;    
            }
            else
            {
                path = (Application.persistentDataPath + "/"+ GameConstan.dataName);
            }
            if(!File.Exists(path)) {
                var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);  //this is the path to your StreamingAssets in android
                while(!loadDb.isDone) { }
                System.IO.File.WriteAllBytes(path, loadDb.bytes);  //this will write ourDB file to the desired folder in this case persistendDataPath
            }
            if(PlayerPrefs.HasKey("PATH_DATABASE") && File.Exists(PlayerPrefs.GetString("PATH_DATABASE")))
            {
                _conn = new SqliteConnection("URI=file:" + (PlayerPrefs.GetString("PATH_DATABASE")));
            }
            else 
            {
                _conn = new SqliteConnection("URI=file:" + (path));
            }
            _conn.Open();
        }catch (System.Exception e) {
            Debug.Log(e.ToString());
        }
    }
    void OnEnable()
    {
        switch (_type6)
        {
            case Product_Type6.Pan_Burrito:
                if (!PlayerPrefs.HasKey("R6_Pan1Up"))
                {
                    PlayerPrefs.SetInt("R6_Pan1Up", GameSetting.Round_Pan_Num);
                }else GameSetting.Round_Pan_Num = PlayerPrefs.GetInt("R6_Pan1Up");
                for (int i = 0; i < 3; i++)
                {
                    if(i < GameSetting.Round_Pan_Num)
                    {
                        Pan_BurritoLv[i].SetActive(true);
                    }else {
                        Pan_BurritoLv[i].SetActive(false);
                    }
                }
                if (GameSetting.Round_Pan_Num < 3)
                {
                    LoadInfo(idProduct,GameSetting.Round_Pan_Num + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else {
                        objPriceAll.SetActive(false);
                        objPrice.SetActive(true);
                    }
                }
                else
                {
                    objPriceAll.SetActive(false);
                    objPrice.SetActive(false);
                    Pan_BurritoLv[4].SetActive(true);
                }
                break;
            case Product_Type6.Pan_Taco:
                if (!PlayerPrefs.HasKey("R6_Pan2Up"))
                {
                    PlayerPrefs.SetInt("R6_Pan2Up", GameSetting.Square_Pan_Num);
                }else GameSetting.Square_Pan_Num = PlayerPrefs.GetInt("R6_Pan2Up");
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
                if (GameSetting.Square_Pan_Num < 3)
                {
                    LoadInfo(idProduct,GameSetting.Square_Pan_Num + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else {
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
            case Product_Type6.Dish_Burrito:
                if (!PlayerPrefs.HasKey("R6_Disk1Up"))
                {
                    PlayerPrefs.SetInt("R6_Disk1Up", GameSetting.Dish_Bugger_Num);
                }else GameSetting.Dish_Bugger_Num = PlayerPrefs.GetInt("R6_Disk1Up");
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
                    LoadInfo(idProduct,GameSetting.Dish_Bugger_Num + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
            case Product_Type6.Dish_Taco:
                if (!PlayerPrefs.HasKey("R6_Disk2Up"))
                {
                    PlayerPrefs.SetInt("R6_Disk2Up", GameSetting.Dish_Hotdog_Num);
                }else GameSetting.Dish_Hotdog_Num = PlayerPrefs.GetInt("R6_Disk2Up");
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
                    LoadInfo(idProduct,GameSetting.Dish_Hotdog_Num + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
            case Product_Type6.Burrito:
                if (!PlayerPrefs.HasKey("R6_BurritoUp"))
                {
                    PlayerPrefs.SetInt("R6_BurritoUp", GameSetting.R6_BurritoUp);
                }else {
                    GameSetting.R6_BurritoUp = PlayerPrefs.GetInt("R6_BurritoUp");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_BurritoUp -1)
                    {
                        BurritoLv[i].SetActive(true);
                    }
                    else
                    {
                        BurritoLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_BurritoUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_BurritoUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else {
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
            case Product_Type6.Taco:
                if (!PlayerPrefs.HasKey("R6_TacoUp"))
                {
                    PlayerPrefs.SetInt("R6_TacoUp", GameSetting.R6_TacoUp);
                }else {
                    GameSetting.R6_TacoUp = PlayerPrefs.GetInt("R6_TacoUp");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i <= GameSetting.R6_TacoUp -1)
                    {
                        TacoLv[i].SetActive(true);
                    }
                    else
                    {
                        TacoLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_TacoUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_TacoUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else {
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
            case Product_Type6.Meat:
                if (!PlayerPrefs.HasKey("R6_Meat2Up"))
                {
                    PlayerPrefs.SetInt("R6_Meat2Up", GameSetting.R6_Meat2Up);
                }else {
                    GameSetting.R6_Meat2Up = PlayerPrefs.GetInt("R6_Meat2Up");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_Meat2Up -1)
                    {
                        MeatLv[i].SetActive(true);
                    }
                    else
                    {
                        MeatLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_Meat2Up < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_Meat2Up + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else {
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
            case Product_Type6.Cheese:
                if (!PlayerPrefs.HasKey("R6_Cheese2Up"))
                {
                    PlayerPrefs.SetInt("R6_Cheese2Up", GameSetting.R6_Cheese2Up);
                }else {
                    GameSetting.R6_Cheese2Up = PlayerPrefs.GetInt("R6_Cheese2Up");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_Cheese2Up -1)
                    {
                        CheeseLv[i].SetActive(true);
                    }
                    else
                    {
                        CheeseLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_Cheese2Up < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_Cheese2Up + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else {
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
            case Product_Type6.Guacaole:
                print("GameSetting.R6_GuacaoleUp =" + GameSetting.R6_GuacaoleUp);
                if (!PlayerPrefs.HasKey("R6_GuacaoleUp"))
                {
                    PlayerPrefs.SetInt("R6_GuacaoleUp", GameSetting.R6_GuacaoleUp);
                }else {
                    GameSetting.R6_GuacaoleUp = PlayerPrefs.GetInt("R6_GuacaoleUp");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_GuacaoleUp -1)
                    {
                        GuacaoleLv[i].SetActive(true);
                    }
                    else
                    {
                        GuacaoleLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_GuacaoleUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_GuacaoleUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
            case Product_Type6.Chilli:
                if (!PlayerPrefs.HasKey("R6_ChilliUp"))
                {
                    PlayerPrefs.SetInt("R6_ChilliUp", GameSetting.R6_ChilliUp);
                }else {
                    GameSetting.R6_ChilliUp = PlayerPrefs.GetInt("R6_ChilliUp");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_ChilliUp -1)
                    {
                        ChilliLv[i].SetActive(true);
                    }
                    else
                    {
                        ChilliLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_ChilliUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_ChilliUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
            case Product_Type6.Coke:
                if (!PlayerPrefs.HasKey("R6_CokeUp"))
                {
                    PlayerPrefs.SetInt("R6_CokeUp", GameSetting.CokeUp);
                }else {
                    GameSetting.CokeUp = PlayerPrefs.GetInt("R6_CokeUp");
                }
                if (GameSetting.CokeUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.CokeUp + 1);
                }
                break;
            case Product_Type6.Soda:
                if (!PlayerPrefs.HasKey("R6_Soda2Up"))
                {
                    PlayerPrefs.SetInt("R6_Soda2Up", GameSetting.R6_Soda2Up);
                }else {
                    GameSetting.R6_Soda2Up = PlayerPrefs.GetInt("R6_Soda2Up");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_Soda2Up -1)
                    {
                        SodaLv[i].SetActive(true);
                    }
                    else
                    {
                        SodaLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_Soda2Up < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_Soda2Up + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
            case Product_Type6.Yorgurt:
                if (!PlayerPrefs.HasKey("R6_YorgurtUp"))
                {
                    PlayerPrefs.SetInt("R6_YorgurtUp", GameSetting.R6_YorgurtUp);
                }else {
                    GameSetting.R6_YorgurtUp = PlayerPrefs.GetInt("R6_YorgurtUp");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_YorgurtUp -1)
                    {
                        YorgurtLv[i].SetActive(true);
                    }
                    else
                    {
                        YorgurtLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_YorgurtUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_YorgurtUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
            case Product_Type6.Salad:
                if (!PlayerPrefs.HasKey("R6_SaladUp"))
                {
                    PlayerPrefs.SetInt("R6_SaladUp", GameSetting.R6_SaladUp);
                }else {
                    GameSetting.R6_SaladUp = PlayerPrefs.GetInt("R6_SaladUp");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_SaladUp -1)
                    {
                        SaladLv[i].SetActive(true);
                    }
                    else
                    {
                        SaladLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_SaladUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_SaladUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
            
            case Product_Type6.MachineNacho:
                if (!PlayerPrefs.HasKey("R6_MachineNachoUp"))
                {
                    PlayerPrefs.SetInt("R6_MachineNachoUp", GameSetting.R6_MachineNachoUp);
                }else {
                    GameSetting.R6_MachineNachoUp = PlayerPrefs.GetInt("R6_MachineNachoUp");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_MachineNachoUp -1)
                    {
                        MachineNachoLv[i].SetActive(true);
                    }
                    else
                    {
                        MachineNachoLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_MachineNachoUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_MachineNachoUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
            case Product_Type6.Nacho:
                if (!PlayerPrefs.HasKey("R6_NachoUp"))
                {
                    PlayerPrefs.SetInt("R6_NachoUp", GameSetting.R6_NachoUp);
                }else {
                    GameSetting.R6_NachoUp = PlayerPrefs.GetInt("R6_NachoUp");
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i == GameSetting.R6_NachoUp -1)
                    {
                        NachoLv[i].SetActive(true);
                    }
                    else
                    {
                        NachoLv[i].SetActive(false);
                    }
                }
                if (GameSetting.R6_NachoUp < 3)
                {
                    LoadInfo(idProduct,GameSetting.R6_NachoUp + 1);
                    if (priceGem > 0)
                    {
                        txtPriceCoin.text = price.ToString();
                        txtPriceGem.text = priceGem.ToString();
                        objPriceAll.SetActive(true);
                        objPrice.SetActive(false);
                    }else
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
        if (GameSetting.Num_Levels >= levelUnlock)
        {
            iconLock.SetActive(false); 
            txtPrice.transform.parent.GetComponent<Image>().sprite = enalbe;
            txtPriceCoin.transform.parent.GetComponent<Image>().sprite = enalbe;
        } else
        {
            iconLock.SetActive(true); 
            txtPrice.transform.parent.GetComponent<Image>().sprite = disable;
            txtPriceCoin.transform.parent.GetComponent<Image>().sprite = disable;
        }
    }
    protected void LoadInfo(int id,int index)
    {
        ConnectDB();
        string query = "select * from UpgradeRestaurant6 where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(query, _conn);
        _cmd.Parameters.AddWithValue("@id", id.ToString());
        _cmd.Parameters.AddWithValue("@rank", index.ToString());
        _reader = _cmd.ExecuteReader();
        while (_reader.Read())
        {
            txtPrice.text = _reader.GetInt32(3).ToString();
            price = _reader.GetInt32(3);
            levelUnlock = _reader.GetInt32(4);
            _nameItem = _reader.GetString(5);
            priceGem=_reader.GetInt32(6);
        }
        _conn.Close();
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if(iconLock.activeInHierarchy)
        {
             return;
        }
        if(this.transform.GetChild(5).gameObject.activeInHierarchy)
        {
             return;
        }
        SoundManager.instance.SoundButtonClick();
        popupInfo.SetActive(true);
        infoProduct6 = popupInfo.GetComponent<SetInfoProduct6>();
        infoProduct6._price = int.Parse(txtPrice.text);
        infoProduct6._priceGem = priceGem;
        infoProduct6.idProductItem = idProduct;
        infoProduct6.nameItem.text = _nameItem;

        switch (_type6)
        {
            case Product_Type6.Pan_Burrito:
                infoProduct6._typeName = _type6;
                txt1.text = GameSetting.Round_Pan_Num.ToString();
                txt2.text = (GameSetting.Round_Pan_Num + 1).ToString();
                ShowInfo(idProduct, GameSetting.Round_Pan_Num, txt3);
                ShowInfo(idProduct, GameSetting.Round_Pan_Num + 1, txt4);
                infoProduct6.setNew = int.Parse(txt4.text);
                break;
            case Product_Type6.Pan_Taco:
                infoProduct6._typeName = _type6;
                txt1.text = GameSetting.Square_Pan_Num.ToString();
                txt2.text = (GameSetting.Square_Pan_Num + 1).ToString();
                ShowInfo(idProduct, GameSetting.Square_Pan_Num, txt3);
                ShowInfo(idProduct, GameSetting.Square_Pan_Num + 1, txt4);
                infoProduct6.setNew = int.Parse(txt4.text);
                break;
            case Product_Type6.Dish_Burrito:
                infoProduct6._typeName = _type6;
                ShowInfo(idProduct,GameSetting.Dish_Bugger_Num,txt1);
                ShowInfo(idProduct,GameSetting.Dish_Bugger_Num+1,txt2);
                break;
            case Product_Type6.Dish_Taco:
                infoProduct6._typeName = _type6;
                ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num,txt1);
                ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num+1,txt2);
                break;
            case Product_Type6.Burrito:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_BurritoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_BurritoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_BurritoUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Taco:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_TacoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_TacoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_TacoUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Meat:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_Meat2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_Meat2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_Meat2Up + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Cheese:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_Cheese2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_Cheese2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_Cheese2Up + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Guacaole:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_GuacaoleUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_GuacaoleUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_GuacaoleUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Chilli:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_ChilliUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_ChilliUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_ChilliUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Coke:
                infoProduct6._typeName =_type6;
                txt1.text = GameSetting.CokeUp.ToString();
                txt2.text = (GameSetting.CokeUp + 1).ToString();
                ShowInfo(idProduct, GameSetting.CokeUp, txt3);
                ShowInfo(idProduct, GameSetting.CokeUp + 1, txt4);
                infoProduct6.setNew = int.Parse(txt4.text);
                break;
            case Product_Type6.Soda:
                infoProduct6._typeName =_type6;
                if (GameSetting.R6_Soda2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_Soda2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_Soda2Up + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Yorgurt:
                infoProduct6._typeName =_type6;
                if (GameSetting.R6_YorgurtUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_YorgurtUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_YorgurtUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Salad:
                infoProduct6._typeName =_type6;
                if (GameSetting.R6_SaladUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_SaladUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_SaladUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            
            case Product_Type6.MachineNacho:
                infoProduct6._typeName =_type6;
                txt1.text = GameSetting.R6_MachineNachoUp.ToString();
                txt2.text = (GameSetting.R6_MachineNachoUp + 1).ToString();
                ShowInfo(idProduct, GameSetting.R6_MachineNachoUp, txt3);
                ShowInfo(idProduct, GameSetting.R6_MachineNachoUp + 1, txt4);
                infoProduct6.setNew = int.Parse(txt4.text);
                break;
            case Product_Type6.Nacho:
                infoProduct6._typeName =_type6;
                if (GameSetting.R6_NachoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_NachoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_NachoUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
        }
    }
    public void updateState ()
    {
        OnEnable();
    }
    public void ClickItem()
    {
        if(iconLock.activeInHierarchy)
        {
             return;
        }
        if(this.transform.GetChild(5).gameObject.activeInHierarchy)
        {
             return;
        }
        SoundManager.instance.SoundButtonClick();
        popupInfo.SetActive(true);
        infoProduct6 = popupInfo.GetComponent<SetInfoProduct6>();
        infoProduct6._price = int.Parse(txtPrice.text);
        infoProduct6._priceGem = priceGem;
        infoProduct6.idProductItem = idProduct;
        infoProduct6.nameItem.text = _nameItem;

        switch (_type6)
        {
            
            case Product_Type6.Pan_Burrito:
                infoProduct6._typeName =_type6;
                txt1.text = GameSetting.Round_Pan_Num.ToString();
                txt2.text = (GameSetting.Round_Pan_Num + 1).ToString();
                ShowInfo(idProduct, GameSetting.Round_Pan_Num, txt3);
                ShowInfo(idProduct, GameSetting.Round_Pan_Num + 1, txt4);
                infoProduct6.setNew = int.Parse(txt4.text);
                break;
            case Product_Type6.Pan_Taco:
                infoProduct6._typeName = _type6;
                txt1.text = GameSetting.Square_Pan_Num.ToString();
                txt2.text = (GameSetting.Square_Pan_Num + 1).ToString();
                ShowInfo(idProduct, GameSetting.Square_Pan_Num, txt3);
                ShowInfo(idProduct, GameSetting.Square_Pan_Num + 1, txt4);
                infoProduct6.setNew = int.Parse(txt4.text);
                break;
            case Product_Type6.Dish_Burrito:
                infoProduct6._typeName =_type6;
                ShowInfo(idProduct,GameSetting.Dish_Bugger_Num,txt1);
                ShowInfo(idProduct,GameSetting.Dish_Bugger_Num+1,txt2);
                break;
            case Product_Type6.Dish_Taco:
                infoProduct6._typeName =_type6;
                ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num,txt1);
                ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num+1,txt2);
                break;
            case Product_Type6.Burrito:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_BurritoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_BurritoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_BurritoUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Taco:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_TacoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_TacoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_TacoUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Meat:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_Meat2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_Meat2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_Meat2Up + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Cheese:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_Cheese2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_Cheese2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_Cheese2Up + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Guacaole:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_GuacaoleUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_GuacaoleUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_GuacaoleUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Chilli:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_ChilliUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_ChilliUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_ChilliUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Coke:
                infoProduct6._typeName = _type6;
                txt1.text = GameSetting.CokeUp.ToString();
                txt2.text = (GameSetting.CokeUp + 1).ToString();
                ShowInfo(idProduct, GameSetting.CokeUp, txt3);
                ShowInfo(idProduct, GameSetting.CokeUp + 1, txt4);
                infoProduct6.setNew = int.Parse(txt4.text);
                break;
            case Product_Type6.Soda:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_Soda2Up > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_Soda2Up, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_Soda2Up + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Yorgurt:
                infoProduct6._typeName = _type6; 
                if (GameSetting.R6_YorgurtUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_YorgurtUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_YorgurtUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Salad:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_SaladUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_SaladUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_SaladUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            
            case Product_Type6.MachineNacho:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_MachineNachoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_MachineNachoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_MachineNachoUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
            case Product_Type6.Nacho:
                infoProduct6._typeName = _type6;
                if (GameSetting.R6_NachoUp > 0)
                {
                    ShowInfo(idProduct, GameSetting.R6_NachoUp, txt1);
                }
                else
                {
                    txt1.text = "0";
                }
                ShowInfo(idProduct, GameSetting.R6_NachoUp + 1, txt2);
                infoProduct6.setNew = int.Parse(txt2.text);
                break;
        }
    }
    protected void ShowInfo(int id,int index,Text txt)
    {
        ConnectDB();
        string query = "select * from UpgradeRestaurant6 where IdProduct=@id and Rank=@rank";
        _cmd = new SqliteCommand(query, _conn);
        _cmd.Parameters.AddWithValue("@id", id.ToString());
        _cmd.Parameters.AddWithValue("@rank", index.ToString());
        _reader = _cmd.ExecuteReader();
        while (_reader.Read())
        {
            txt.text = _reader.GetInt32(2).ToString();
        }
        _conn.Close();
    }
}
