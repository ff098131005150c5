/*
 * Drives one product tile in an upgrade shop. On enable it reconciles the product's upgrade level
 * between PlayerPrefs and GameSetting, toggles level indicator objects, and queries the
 * UpgradeRestaurant3 table in a local SQLite database for the next rank's prices, unlock level and
 * name. Those results are kept in fields (price, priceGem, levelUnlock, _nameItem) and read again
 * when the tile is pressed, so OnEnable or updateState must run before a press for the popup to
 * show current data. A press, through OnPointerDown or ClickItem, opens a popup and gives its
 * SetInfoProduct3 component the prices, id, name and the column-2 values of the current and next
 * rank, which ShowInfo reads. Every query goes through ConnectDB, which finds or copies the
 * database file and opens a new connection that the query method closes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using System.IO;
using System.Data;
#pragma warning disable 1996
/// <summary>
/// Implements IPointerDownHandler so that pressing this UI object opens the upgrade popup through
/// OnPointerDown. ClickItem repeats that work as a public method.
/// </summary>
public class DragProductUpgrade3 : MonoBehaviour,IPointerDownHandler{
	/// <summary>
	/// Level indicators for the pan products. Element i is active when the stored level is greater
	/// than i, and element 4 is switched on at level 3 or above, so each array needs at least five
	/// elements.
	/// </summary>
	[SerializeField] GameObject []Pan_BurritoLv;
	[SerializeField] GameObject []Pan_TacoLv;

	[SerializeField] GameObject []DishBurrito;
	[SerializeField] GameObject []DishTaco;
	/// <summary>
	/// From BurritoLv onward, OnEnable activates only element level-1 among indices 0 to 2, plus
	/// element 4 at level 3 or above. TacoLv instead follows the cumulative pan rule, and OnEnable
	/// never indexes CokeLv.
	/// </summary>
	[SerializeField] GameObject []BurritoLv;
	[SerializeField] GameObject []TacoLv;
	[SerializeField] GameObject []CheeseLv;
	[SerializeField] GameObject []MeatLv;
	[SerializeField] GameObject []GuacaoleLv;
	[SerializeField] GameObject []ChilliLv;
	[SerializeField] GameObject []YorgurtLv;
	[SerializeField] GameObject []SaladLv;
	[SerializeField] GameObject []NachoLv;
	[SerializeField] GameObject []SodaLv;
	[SerializeField] GameObject []MachineNachoLv;
	[SerializeField] GameObject []CokeLv;
	/// <summary>
	/// Shown while GameSetting.Num_Levels is below levelUnlock. While it is active, both click
	/// handlers return before doing anything.
	/// </summary>
	[SerializeField] GameObject iconLock;

	/// <summary>
	/// Overwritten from column 4 of the next rank's row each time LoadInfo finds a row, so the
	/// inspector value matters only until the first successful query.
	/// </summary>
	public int levelUnlock;
	bool unlock=false;
	string _nameItem;
	public GameObject popupInfo;
	/// <summary>
	/// Matched against the IdProduct column in every query, and handed to the popup as
	/// idProductItem.
	/// </summary>
	public int idProduct;
	/// <summary>
	/// Shared by LoadInfo and ShowInfo. ConnectDB replaces _conn on every call, and each query
	/// replaces _cmd and _reader.
	/// </summary>
	public SqliteConnection _conn;
	public SqliteCommand _cmd;
	public SqliteDataReader _reader;
	/// <summary>
	/// Default database location that ConnectDB computes. A stored PATH_DATABASE can take its place
	/// when opening the connection.
	/// </summary>
	string path=string.Empty;
	[SerializeField] Text txtPrice;
	[SerializeField] Text txt1;
	[SerializeField] Text txt2;
	[SerializeField] Text txt3;
	[SerializeField] Text txt4;

	[SerializeField] Text txtPriceCoin;
	[SerializeField] Text txtPriceGem;
	/// <summary>
	/// Swapped onto the Image parents of txtPrice and txtPriceCoin by the unlock check at the end
	/// of OnEnable.
	/// </summary>
	public Sprite enalbe;
	public Sprite disable;
	/// <summary>
	/// objPrice is the coin-only price panel and objPriceAll the coin-plus-gem panel. OnEnable
	/// shows at most one of them and hides both at maximum level.
	/// </summary>
	public GameObject objPrice;
	public GameObject objPriceAll;
	SetInfoProduct3 infoProduct3;
	public Product_Type3 _type3;
	/// <summary>
	/// Coin and gem prices of the next rank, set by LoadInfo. A priceGem above zero selects the
	/// two-currency panel, and priceGem is forwarded to the popup on click.
	/// </summary>
	int price;
	int priceGem;
	/// <summary>
	/// Opens _conn on the game database and leaves it open for the calling query method, which
	/// closes it. Any exception is only logged, so callers go on with whatever _conn then holds.
	/// </summary>
	public void ConnectDB()
	{
		try {
			// Android works on a writable copy under persistentDataPath. Other platforms use the
			// file under dataPath.
			if (Application.platform != RuntimePlatform.Android)
			{
				path = Application.dataPath+"/"+GameConstan.dataName;
			}else
			{
				path = Application.persistentDataPath+"/"+GameConstan.dataName;

			}
			
			// When no file exists at the path, it is created by copying the bundled database. The
			// jar:file URL addresses a file inside the Android APK's assets folder, and the empty
			// while loop blocks the calling thread until the read completes.
			if (!File.Exists(path))
			{
				WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
				while (!load.isDone) { }
				File.WriteAllBytes(path, load.bytes);
			}
			
			// A PATH_DATABASE value in PlayerPrefs is used whenever that file exists. Otherwise
			// the connection opens the path computed above.
			if (PlayerPrefs.HasKey("PATH_DATABASE") && File.Exists(PlayerPrefs.GetString("PATH_DATABASE")))
				_conn = new SqliteConnection("URI=file:" + PlayerPrefs.GetString("PATH_DATABASE"));
			else _conn = new SqliteConnection("URI=file:" + path);
			
			_conn.Open();
		} catch (System.Exception e) {
			Debug.Log(e.ToString());
		}
	}
	/// <summary>
	/// Runs each time the object is enabled, and through updateState. It syncs the product's stored
	/// level, sets its indicators, loads the next rank's price and unlock data, and then sets the
	/// lock state. The lock check at the end reads levelUnlock as LoadInfo updated it inside the
	/// switch, so that order must be kept.
	/// </summary>
	void OnEnable()
	{switch(_type3)
		{
			case Product_Type3.Pan_Burrito:
				// Once the key exists, PlayerPrefs overrides GameSetting. On first use, the
				// current GameSetting value is written as the starting level instead.
				if (!PlayerPrefs.HasKey("R3_Pan1Up"))
				{
					PlayerPrefs.SetInt("R3_Pan1Up",GameSetting.Round_Pan_Num);
				}else
				{
					GameSetting.Round_Pan_Num=PlayerPrefs.GetInt("R3_Pan1Up");
				}
				// Cumulative display. With Round_Pan_Num = 2, elements 0 and 1 are active and
				// element 2 is not; with 0, all three are off.
				for(int i=0;i<3;i++)
				{ if(i<GameSetting.Round_Pan_Num){
					Pan_BurritoLv[i].SetActive(true);
					}else
					{
						Pan_BurritoLv[i].SetActive(false);
					}
				}
				// Below level 3, the rank on offer is level+1. For example, level 1 queries Rank
				// 2.
				if(GameSetting.Round_Pan_Num < 3)
				{
					LoadInfo(idProduct,GameSetting.Round_Pan_Num+1);
					// A gem price selects the two-currency panel, with both of its texts filled.
					// Otherwise the coin-only panel shows txtPrice, which LoadInfo has already
					// set.
					if(priceGem>0)
					{
						txtPriceCoin.text=price.ToString();
						txtPriceGem.text=priceGem.ToString();
						objPriceAll.SetActive(true);
						objPrice.SetActive(false);

					}else
					{
						objPriceAll.SetActive(false);
						objPrice.SetActive(true);
					}

				}else
				{
					// At level 3 or more both price panels are hidden and element 4 is shown.
					// LoadInfo is skipped, so price, priceGem, levelUnlock and _nameItem keep
					// their earlier values.
					objPriceAll.SetActive(false);
					objPrice.SetActive(false);
					Pan_BurritoLv[4].SetActive(true);
				}
				break;
			case Product_Type3.Pan_Taco:
				// Same flow as the round pan, keyed by R3_Pan2Up and GameSetting.Square_Pan_Num.
				if (!PlayerPrefs.HasKey("R3_Pan2Up"))
				{
					PlayerPrefs.SetInt("R3_Pan2Up",GameSetting.Square_Pan_Num);
				}else
				{
					GameSetting.Square_Pan_Num=PlayerPrefs.GetInt("R3_Pan2Up");
				}
				for(int i=0;i<3;i++)
				{ if(i<GameSetting.Square_Pan_Num){
						Pan_TacoLv[i].SetActive(true);
					}else
					{
						Pan_TacoLv[i].SetActive(false);
					}
				}
				if(GameSetting.Square_Pan_Num < 3)
				{
					LoadInfo(idProduct,GameSetting.Square_Pan_Num+1);
					if(priceGem>0)
					{
						txtPriceCoin.text=price.ToString();
						txtPriceGem.text=priceGem.ToString();
						objPriceAll.SetActive(true);
						objPrice.SetActive(false);

					}else
					{
						objPriceAll.SetActive(false);
						objPrice.SetActive(true);
					}

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(false);
					Pan_TacoLv[4].SetActive(true);
				}
				break;
			case Product_Type3.Dish_Burrito:
			// The dishes follow the pan flow. This key is spelled R3_Disk1Up, and the level is
			// held in GameSetting.Dish_Bugger_Num.
			if (!PlayerPrefs.HasKey("R3_Disk1Up"))
			{
				PlayerPrefs.SetInt("R3_Disk1Up",GameSetting.Dish_Bugger_Num);
			}else
			{
				GameSetting.Dish_Bugger_Num=PlayerPrefs.GetInt("R3_Disk1Up");
			}
			for(int i=0;i<3;i++)
			{ if(i<GameSetting.Dish_Bugger_Num){
					DishBurrito[i].SetActive(true);
				}else
				{
					DishBurrito[i].SetActive(false);
				}
			}
			if(GameSetting.Dish_Bugger_Num < 3)
			{
				LoadInfo(idProduct,GameSetting.Dish_Bugger_Num+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				DishBurrito[4].SetActive(true);
			}
				break;
			case Product_Type3.Dish_Taco:
			// Same as the first dish, using R3_Disk2Up and GameSetting.Dish_Hotdog_Num.
			if (!PlayerPrefs.HasKey("R3_Disk2Up"))
			{
				PlayerPrefs.SetInt("R3_Disk2Up",GameSetting.Dish_Hotdog_Num);
			}else
			{
				GameSetting.Dish_Hotdog_Num=PlayerPrefs.GetInt("R3_Disk2Up");
			}
			for(int i=0;i<3;i++)
			{ if(i<GameSetting.Dish_Hotdog_Num){
					DishTaco[i].SetActive(true);
				}else
				{
					DishTaco[i].SetActive(false);
				}
			}
			if(GameSetting.Dish_Hotdog_Num < 3)
			{
				LoadInfo(idProduct,GameSetting.Dish_Hotdog_Num+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				DishTaco[4].SetActive(true);
			}
				break;
			case Product_Type3.Burrito:

					// Each ingredient keeps its level under its own R3_ key. That key is seeded
					// from, or copied into, the matching GameSetting field as for the pans.
					if (!PlayerPrefs.HasKey("R3_BurritoUp"))
					{
						PlayerPrefs.SetInt("R3_BurritoUp",GameSetting.R3_BurritoUp);
					}else
					{
						GameSetting.R3_BurritoUp=PlayerPrefs.GetInt("R3_BurritoUp");
					}
					for(int i=0;i<3;i++)
					{
						// Single-indicator display. At level 2 only element 1 is active; at level
						// 0 no index equals -1, so all three are off.
						if(i == GameSetting.R3_BurritoUp-1)
						{
							BurritoLv[i].SetActive(true);
						}else
						{
							BurritoLv[i].SetActive(false);
						}
					}
					if(GameSetting.R3_BurritoUp < 3)
					{
						LoadInfo(idProduct,GameSetting.R3_BurritoUp+1);
					if(priceGem>0)
					{
						txtPriceCoin.text=price.ToString();
						txtPriceGem.text=priceGem.ToString();
						objPriceAll.SetActive(true);
						objPrice.SetActive(false);

					}else
					{
						objPriceAll.SetActive(false);
						objPrice.SetActive(true);
					}
					
					}else
					{
						objPriceAll.SetActive(false);
						objPrice.SetActive(false);
						BurritoLv[4].SetActive(true);
					}
				break;
			case Product_Type3.Taco:
			if (!PlayerPrefs.HasKey("R3_TacoUp"))
			{
				PlayerPrefs.SetInt("R3_TacoUp",GameSetting.R3_TacoUp);
			}else
			{
				GameSetting.R3_TacoUp=PlayerPrefs.GetInt("R3_TacoUp");
			}
			for(int i=0;i<3;i++)
			{if(i<= GameSetting.R3_TacoUp-1)
					{
						TacoLv[i].SetActive(true);
					}else
					{
						TacoLv[i].SetActive(false);
					}
			}
			if(GameSetting.R3_TacoUp < 3)
			{
				LoadInfo(idProduct,GameSetting.R3_TacoUp+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
					objPriceAll.SetActive(false);
					objPrice.SetActive(false);
					TacoLv[4].SetActive(true);
			}
				break;
			case Product_Type3.Meat:
			// Meat and the cases after it repeat the Burrito pattern, each with its own
			// PlayerPrefs key, GameSetting field and indicator array.
			if (!PlayerPrefs.HasKey("R3_Meat2Up"))
			{
				PlayerPrefs.SetInt("R3_Meat2Up",GameSetting.R3_Meat2Up);
			}else
			{
				GameSetting.R3_Meat2Up=PlayerPrefs.GetInt("R3_Meat2Up");
			}
			for(int i=0;i<3;i++){
				if(i == GameSetting.R3_Meat2Up-1)
					{
						MeatLv[i].SetActive(true);
					}else
					{
						MeatLv[i].SetActive(false);
					}
			}
			if(GameSetting.R3_Meat2Up < 3)
			{
				LoadInfo(idProduct,GameSetting.R3_Meat2Up+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				MeatLv[4].SetActive(true);
			}
				break;
			case Product_Type3.Cheese:
			if (!PlayerPrefs.HasKey("R3_Cheese2Up"))
			{
				PlayerPrefs.SetInt("R3_Cheese2Up",GameSetting.R3_Cheese2Up);
			}else
			{
				GameSetting.R3_Cheese2Up=PlayerPrefs.GetInt("R3_Cheese2Up");
			}
			for(int i=0;i<3;i++){
				if(i == GameSetting.R3_Cheese2Up-1)
					{
						CheeseLv[i].SetActive(true);
					}else
					{
						CheeseLv[i].SetActive(false);
					}
			}
			if(GameSetting.R3_Cheese2Up < 3)
			{
					LoadInfo(idProduct,GameSetting.R3_Cheese2Up+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				CheeseLv[4].SetActive(true);
			}
				break;
			case Product_Type3.Guacaole:
			// Logs the GameSetting value before it is reconciled with PlayerPrefs.
			print("GameSetting.R3_GuacaoleUp ="+GameSetting.R3_GuacaoleUp);
			if (!PlayerPrefs.HasKey("R3_GuacaoleUp"))
			{
				PlayerPrefs.SetInt("R3_GuacaoleUp",GameSetting.R3_GuacaoleUp);
			}else
			{
				GameSetting.R3_GuacaoleUp=PlayerPrefs.GetInt("R3_GuacaoleUp");
			}
			for(int i=0;i<3;i++){
				if(i == GameSetting.R3_GuacaoleUp-1)
					{
						GuacaoleLv[i].SetActive(true);
					}else
					{
						GuacaoleLv[i].SetActive(false);
					}
			}
			if(GameSetting.R3_GuacaoleUp < 3)
			{
				LoadInfo(idProduct,GameSetting.R3_GuacaoleUp+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				GuacaoleLv[4].SetActive(true);
			}
				break;
			case Product_Type3.Chilli:
			if (!PlayerPrefs.HasKey("R3_ChilliUp"))
			{
				PlayerPrefs.SetInt("R3_ChilliUp",GameSetting.R3_ChilliUp);
			}else
			{
				GameSetting.R3_ChilliUp=PlayerPrefs.GetInt("R3_ChilliUp");
			}
			for(int i=0;i<3;i++){if(i == GameSetting.R3_ChilliUp-1)
					{
						ChilliLv[i].SetActive(true);
					}else
					{
						ChilliLv[i].SetActive(false);
					}
			}
			if(GameSetting.R3_ChilliUp < 3)
			{
				LoadInfo(idProduct,GameSetting.R3_ChilliUp+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				ChilliLv[4].SetActive(true);
			}
				break;
			 case Product_Type3.Coke:
			// Coke stores its level under R3_CokeUp in PlayerPrefs but in GameSetting.CokeUp. This
			// case toggles no indicators or price panels; below level 3 it only refreshes price,
			// priceGem, levelUnlock and the name through LoadInfo.
			if (!PlayerPrefs.HasKey("R3_CokeUp"))
			{
				PlayerPrefs.SetInt("R3_CokeUp",GameSetting.CokeUp);
			}else
			{
				GameSetting.CokeUp=PlayerPrefs.GetInt("R3_CokeUp");
			}
			for(int i=0;i<3;i++){
				if( i == GameSetting.CokeUp-1)
					{
						
					}
				
			}
			if(GameSetting.CokeUp < 3)
			{
				LoadInfo(idProduct,GameSetting.CokeUp+1);
				
			}else
			{
				

			}
				break;
			case Product_Type3.Soda:
			if (!PlayerPrefs.HasKey("R3_Soda2Up"))
			{
				PlayerPrefs.SetInt("R3_Soda2Up",GameSetting.R3_Soda2Up);
			}else
			{
				GameSetting.R3_Soda2Up=PlayerPrefs.GetInt("R3_Soda2Up");
			}
			for(int i=0;i<3;i++){if(i == GameSetting.R3_Soda2Up-1)
					{
						SodaLv[i].SetActive(true);
					}else
					{
						SodaLv[i].SetActive(false);
					}
			}
			if(GameSetting.R3_Soda2Up < 3)
			{
				LoadInfo(idProduct,GameSetting.R3_Soda2Up+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				SodaLv[4].SetActive(true);
			}
				break;
			case Product_Type3.Yorgurt:
			if (!PlayerPrefs.HasKey("R3_YorgurtUp"))
			{
				PlayerPrefs.SetInt("R3_YorgurtUp",GameSetting.R3_YorgurtUp);
			}else
			{
				GameSetting.R3_YorgurtUp=PlayerPrefs.GetInt("R3_YorgurtUp");
			}
			for(int i=0;i<3;i++){if(i == GameSetting.R3_YorgurtUp-1)
					{
						YorgurtLv[i].SetActive(true);
					}else
					{
						YorgurtLv[i].SetActive(false);
					}
			}
			if(GameSetting.R3_YorgurtUp < 3)
			{
				LoadInfo(idProduct,GameSetting.R3_YorgurtUp+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				YorgurtLv[4].SetActive(true);
			}
				break;
			case Product_Type3.Salad:
			if (!PlayerPrefs.HasKey("R3_SaladUp"))
			{
				PlayerPrefs.SetInt("R3_SaladUp",GameSetting.R3_SaladUp);
			}else
			{
				GameSetting.R3_SaladUp=PlayerPrefs.GetInt("R3_SaladUp");
			}
			for(int i=0;i<3;i++)
				{ if(i == GameSetting.R3_SaladUp-1)
					{
						SaladLv[i].SetActive(true);
					}else
					{
						SaladLv[i].SetActive(false);
					}
				}
			if(GameSetting.R3_SaladUp < 3)
			{
				LoadInfo(idProduct,GameSetting.R3_SaladUp+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				SaladLv[4].SetActive(true);
			}
				break;
			case Product_Type3.MachineNacho:
			// MachineNacho's indicators use the single-element rule, while OnPointerDown fills its
			// popup with the pan layout.
			if (!PlayerPrefs.HasKey("R3_MachineNachoUp"))
			{
				PlayerPrefs.SetInt("R3_MachineNachoUp",GameSetting.R3_MachineNachoUp);
			}else
			{
				GameSetting.R3_MachineNachoUp=PlayerPrefs.GetInt("R3_MachineNachoUp");
			}
			for(int i=0;i<3;i++){
				if(i == GameSetting.R3_MachineNachoUp-1)
					{
						MachineNachoLv[i].SetActive(true);
					}else
					{
						MachineNachoLv[i].SetActive(false);
					}
				
			}
			if(GameSetting.R3_MachineNachoUp < 3)
			{
				LoadInfo(idProduct,GameSetting.R3_MachineNachoUp+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				MachineNachoLv[4].SetActive(true);
			}
				break;
			case Product_Type3.Nacho:
			if (!PlayerPrefs.HasKey("R3_NachoUp"))
			{
				PlayerPrefs.SetInt("R3_NachoUp",GameSetting.R3_NachoUp);
			}else
			{
				GameSetting.R3_NachoUp=PlayerPrefs.GetInt("R3_NachoUp");
			}
			for(int i=0;i<3;i++){
				if(i == GameSetting.R3_NachoUp-1)
					{
						NachoLv[i].SetActive(true);
					}else
					{
						NachoLv[i].SetActive(false);
					}
			}
			if(GameSetting.R3_NachoUp < 3)
			{
					LoadInfo(idProduct,GameSetting.R3_NachoUp+1);
				if(priceGem>0)
				{
					txtPriceCoin.text=price.ToString();
					txtPriceGem.text=priceGem.ToString();
					objPriceAll.SetActive(true);
					objPrice.SetActive(false);

				}else
				{
					objPriceAll.SetActive(false);
					objPrice.SetActive(true);
				}

			}else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				NachoLv[4].SetActive(true);
			}
				break;
		}
		// Compares the player's GameSetting.Num_Levels with levelUnlock, and equality counts as
		// unlocked. For example, Num_Levels 5 against levelUnlock 5 hides iconLock. The parent
		// Image of each price text gets the matching sprite.
		if(GameSetting.Num_Levels >= levelUnlock)
		{
			iconLock.SetActive(false);
			txtPrice.transform.parent.GetComponent<Image>().sprite=enalbe;
			txtPriceCoin.transform.parent.GetComponent<Image>().sprite=enalbe;
		}
		else
		{
			iconLock.SetActive(true);
			txtPrice.transform.parent.GetComponent<Image>().sprite=disable;
			txtPriceCoin.transform.parent.GetComponent<Image>().sprite=disable;
		}
	}
	/// <summary>
	/// Reads the row for product id at rank index. It stores the coin price (column 3, also written
	/// to txtPrice), the unlock level (column 4), the name (column 5) and the gem price (column 6).
	/// If several rows match, the last one read wins; if none match, every field keeps its previous
	/// value.
	/// </summary>
	protected void LoadInfo(int id,int index)
	{
		ConnectDB();
		// Both values are bound as command parameters rather than spliced into the SQL text.
		string queryString = "select * from UpgradeRestaurant3 where IdProduct=@id"
			+" and Rank=@rank";
		_cmd = new SqliteCommand(queryString, _conn);
		_cmd.Parameters.AddWithValue("@id", id.ToString());
		_cmd.Parameters.AddWithValue("@rank", index.ToString());
		_reader = _cmd.ExecuteReader();
		while (_reader.Read()) {
			txtPrice.text=_reader.GetInt32(3).ToString();
			price=_reader.GetInt32(3);
			levelUnlock = _reader.GetInt32(4);
			_nameItem = _reader.GetString(5);
			priceGem=_reader.GetInt32(6);
		
		}
		// The connection is closed after each query, so every call to LoadInfo or ShowInfo repeats
		// the file checks and opening in ConnectDB.
		_conn.Close();
	}
	/// <summary>
	/// Opens the upgrade popup for this product. It fills SetInfoProduct3 with the data LoadInfo
	/// cached during OnEnable, plus current and next rank values read by ShowInfo. Nothing happens
	/// while locked or while child 5 of this transform is active.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData)
	{
		if(iconLock.activeInHierarchy)
			return;
		if(transform.GetChild(5).gameObject.activeInHierarchy)
			return;
		SoundManager.instance.SoundButtonClick();
		popupInfo.SetActive(true);
		infoProduct3=popupInfo.GetComponent<SetInfoProduct3>();
		// int.Parse needs txtPrice to hold an integer, as LoadInfo writes it. Any other text
		// throws a FormatException here.
		infoProduct3._price=int.Parse(txtPrice.text);
		infoProduct3._priceGem=priceGem;
		infoProduct3.idProductItem=idProduct;
		infoProduct3.nameItem.text=_nameItem;
		switch(_type3)
		{
			// Pan layout. txt1 and txt2 show the level numbers (for example 1 and 2), txt3 and
			// txt4 show the column-2 values of those ranks, and setNew is parsed from the next
			// rank's value in txt4.
			case Product_Type3.Pan_Burrito:
				infoProduct3._typeName=_type3;
				txt1.text=GameSetting.Round_Pan_Num.ToString();

				txt2.text=(GameSetting.Round_Pan_Num+1).ToString();
				ShowInfo(idProduct,GameSetting.Round_Pan_Num,txt3);
				ShowInfo(idProduct,GameSetting.Round_Pan_Num+1,txt4);
				infoProduct3.setNew=int.Parse(txt4.text);

				break;
			case Product_Type3.Pan_Taco:
				infoProduct3._typeName=_type3;
				txt1.text=GameSetting.Square_Pan_Num.ToString();

				txt2.text=(GameSetting.Square_Pan_Num+1).ToString();
				ShowInfo(idProduct,GameSetting.Square_Pan_Num,txt3);
				ShowInfo(idProduct,GameSetting.Square_Pan_Num+1,txt4);
				infoProduct3.setNew=int.Parse(txt4.text);

				break;
			// The dish cases fill only txt1 and txt2, with the column-2 values of the current and
			// next rank, and leave setNew unchanged.
			case Product_Type3.Dish_Burrito:
				infoProduct3._typeName=_type3;
			ShowInfo(idProduct,GameSetting.Dish_Bugger_Num,txt1);
			ShowInfo(idProduct,GameSetting.Dish_Bugger_Num+1,txt2);
				break;
			case Product_Type3.Dish_Taco:
				infoProduct3._typeName=_type3;
			ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num,txt1);
			ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num+1,txt2);
				break;
			// Rank 0 is not queried: at level 0 the current value shows as "0". With R3_BurritoUp
			// = 1, txt1 gets rank 1's value, txt2 gets rank 2's, and setNew is parsed from txt2.
			case Product_Type3.Burrito:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_BurritoUp>0)
					ShowInfo(idProduct,GameSetting.R3_BurritoUp,txt1);
				else
					txt1.text="0";
				ShowInfo(idProduct,GameSetting.R3_BurritoUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Taco:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_TacoUp>0)
				 ShowInfo(idProduct,GameSetting.R3_TacoUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_TacoUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Meat:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_Meat2Up>0)
				ShowInfo(idProduct,GameSetting.R3_Meat2Up,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_Meat2Up+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Cheese:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_Cheese2Up>0)
				ShowInfo(idProduct,GameSetting.R3_Cheese2Up,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_Cheese2Up+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Guacaole:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_GuacaoleUp>0)
				ShowInfo(idProduct,GameSetting.R3_GuacaoleUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_GuacaoleUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Chilli:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_ChilliUp>0)
				ShowInfo(idProduct,GameSetting.R3_ChilliUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_ChilliUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			 // Coke uses the pan layout, driven by GameSetting.CokeUp.
			 case Product_Type3.Coke:
				infoProduct3._typeName=_type3;
				txt1.text=GameSetting.CokeUp.ToString();

				txt2.text=(GameSetting.CokeUp+1).ToString();
				ShowInfo(idProduct,GameSetting.CokeUp,txt3);
				ShowInfo(idProduct,GameSetting.CokeUp+1,txt4);
				infoProduct3.setNew=int.Parse(txt4.text);
				break;
			case Product_Type3.Soda:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_Soda2Up>0)
				ShowInfo(idProduct,GameSetting.R3_Soda2Up,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_Soda2Up+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Yorgurt:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_YorgurtUp>0)
				ShowInfo(idProduct,GameSetting.R3_YorgurtUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_YorgurtUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Salad:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_SaladUp>0)
				ShowInfo(idProduct,GameSetting.R3_SaladUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_SaladUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			// Here MachineNacho uses the pan layout with level numbers in txt1 and txt2. ClickItem
			// uses the ingredient layout for it instead.
			case Product_Type3.MachineNacho:
				infoProduct3._typeName=_type3;

				txt1.text=GameSetting.R3_MachineNachoUp.ToString();

				txt2.text=(GameSetting.R3_MachineNachoUp+1).ToString();
				ShowInfo(idProduct,GameSetting.R3_MachineNachoUp,txt3);
				ShowInfo(idProduct,GameSetting.R3_MachineNachoUp+1,txt4);
				infoProduct3.setNew=int.Parse(txt4.text);
				break;
			case Product_Type3.Nacho:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_NachoUp>0)
				ShowInfo(idProduct,GameSetting.R3_NachoUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_NachoUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
		}

	}
	/// <summary>
	/// Re-runs the OnEnable refresh on demand. Stored level, indicators, prices and lock state can
	/// then be updated without disabling and re-enabling the object.
	/// </summary>
	public void updateState()
	{
		OnEnable();
	}
	/// <summary>
	/// Public counterpart of OnPointerDown, with the same guards and popup setup. The one
	/// difference is MachineNacho, which here gets rank values in txt1 and txt2 and the same
	/// level-0 guard as the other ingredients.
	/// </summary>
	public void ClickItem()
	{
		if(iconLock.activeInHierarchy)
			return;
		if(transform.GetChild(5).gameObject.activeInHierarchy)
			return;
		SoundManager.instance.SoundButtonClick();
		popupInfo.SetActive(true);
		infoProduct3=popupInfo.GetComponent<SetInfoProduct3>();
		infoProduct3._price=int.Parse(txtPrice.text);
		infoProduct3._priceGem=priceGem;
		infoProduct3.idProductItem=idProduct;
		infoProduct3.nameItem.text=_nameItem;
		switch(_type3)
		{
			case Product_Type3.Pan_Burrito:
				infoProduct3._typeName=_type3;
				txt1.text=GameSetting.Round_Pan_Num.ToString();

				txt2.text=(GameSetting.Round_Pan_Num+1).ToString();
				ShowInfo(idProduct,GameSetting.Round_Pan_Num,txt3);
				ShowInfo(idProduct,GameSetting.Round_Pan_Num+1,txt4);
				infoProduct3.setNew=int.Parse(txt4.text);

				break;
			case Product_Type3.Pan_Taco:
				infoProduct3._typeName=_type3;
				txt1.text=GameSetting.Square_Pan_Num.ToString();

				txt2.text=(GameSetting.Square_Pan_Num+1).ToString();
				ShowInfo(idProduct,GameSetting.Square_Pan_Num,txt3);
				ShowInfo(idProduct,GameSetting.Square_Pan_Num+1,txt4);
				infoProduct3.setNew=int.Parse(txt4.text);

				break;
			case Product_Type3.Dish_Burrito:
				infoProduct3._typeName=_type3;
			ShowInfo(idProduct,GameSetting.Dish_Bugger_Num,txt1);
			ShowInfo(idProduct,GameSetting.Dish_Bugger_Num+1,txt2);
				break;
			case Product_Type3.Dish_Taco:
				infoProduct3._typeName=_type3;
			ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num,txt1);
			ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num+1,txt2);
				break;
			case Product_Type3.Burrito:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_BurritoUp>0)
					ShowInfo(idProduct,GameSetting.R3_BurritoUp,txt1);
				else
					txt1.text="0";
				ShowInfo(idProduct,GameSetting.R3_BurritoUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Taco:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_TacoUp>0)
					ShowInfo(idProduct,GameSetting.R3_TacoUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_TacoUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Meat:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_Meat2Up>0)
					ShowInfo(idProduct,GameSetting.R3_Meat2Up,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_Meat2Up+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Cheese:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_Cheese2Up>0)
					ShowInfo(idProduct,GameSetting.R3_Cheese2Up,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_Cheese2Up+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Guacaole:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_GuacaoleUp>0)
					ShowInfo(idProduct,GameSetting.R3_GuacaoleUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_GuacaoleUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Chilli:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_ChilliUp>0)
					ShowInfo(idProduct,GameSetting.R3_ChilliUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_ChilliUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			 case Product_Type3.Coke:
				infoProduct3._typeName=_type3;
				txt1.text=GameSetting.CokeUp.ToString();

				txt2.text=(GameSetting.CokeUp+1).ToString();
				ShowInfo(idProduct,GameSetting.CokeUp,txt3);
				ShowInfo(idProduct,GameSetting.CokeUp+1,txt4);
				infoProduct3.setNew=int.Parse(txt4.text);
				break;
			case Product_Type3.Soda:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_Soda2Up>0)
					ShowInfo(idProduct,GameSetting.R3_Soda2Up,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_Soda2Up+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Yorgurt:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_YorgurtUp>0)
					ShowInfo(idProduct,GameSetting.R3_YorgurtUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_YorgurtUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Salad:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_SaladUp>0)
					ShowInfo(idProduct,GameSetting.R3_SaladUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_SaladUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.MachineNacho:
				infoProduct3._typeName=_type3;
				// Unlike OnPointerDown, this writes rank values into txt1 and txt2 and parses
				// setNew from txt2.
				if(GameSetting.R3_MachineNachoUp>0)
					ShowInfo(idProduct,GameSetting.R3_MachineNachoUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_MachineNachoUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
			case Product_Type3.Nacho:
				infoProduct3._typeName=_type3;
				if(GameSetting.R3_NachoUp>0)
					ShowInfo(idProduct,GameSetting.R3_NachoUp,txt1);
				else{
					txt1.text="0";
				}
				ShowInfo(idProduct,GameSetting.R3_NachoUp+1,txt2);
				infoProduct3.setNew=int.Parse(txt2.text);
				break;
		}
	}
	/// <summary>
	/// Writes column 2 of the matching row into txt, opening and closing its own connection. The
	/// table name differs from LoadInfo's only in case, which SQLite treats as the same table. With
	/// no matching row, txt is left unchanged, so a following int.Parse reads its old text.
	/// </summary>
	protected void ShowInfo(int id,int index,Text txt)
	{
		ConnectDB();
		string queryString = "select * from upgraderestaurant3 where IdProduct=@id"
			+" and Rank=@rank";
		_cmd = new SqliteCommand(queryString, _conn);
		_cmd.Parameters.AddWithValue("@id", id.ToString());
		_cmd.Parameters.AddWithValue("@rank", index.ToString());
		_reader = _cmd.ExecuteReader();
		// When several rows match, the last row's value is the one left in txt.
		while (_reader.Read()) {
			txt.text=_reader.GetInt32(2).ToString();

		}
		_conn.Close();

	}
}
