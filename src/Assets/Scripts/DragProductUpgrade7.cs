using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using System.Data;

public class DragProductUpgrade7 : MonoBehaviour, UnityEngine.EventSystems.IPointerDownHandler {
	[SerializeField] private GameObject[] Pan_BurritoLv;
	[SerializeField] private GameObject[] Pan_TacoLv;
	[SerializeField] private GameObject[] DishBurrito;
	[SerializeField] private GameObject[] DishTaco;
	[SerializeField] private GameObject[] BurritoLv;
	[SerializeField] private GameObject[] TacoLv;
	[SerializeField] private GameObject[] CheeseLv;
	[SerializeField] private GameObject[] MeatLv;
	[SerializeField] private GameObject[] GuacaoleLv;
	[SerializeField] private GameObject[] ChilliLv;
	[SerializeField] private GameObject[] YorgurtLv;
	[SerializeField] private GameObject[] SaladLv;
	[SerializeField] private GameObject[] NachoLv;
	[SerializeField] private GameObject[] SodaLv;
	[SerializeField] private GameObject[] MachineNachoLv;
	[SerializeField] private GameObject[] CokeLv;
	[SerializeField] private GameObject iconLock;
	public int levelUnlock;
	private bool unlock;
	private string _nameItem;
	public GameObject popupInfo;
	public int idProduct;
	public SqliteConnection _conn;
	public SqliteCommand _cmd;
	public SqliteDataReader _reader;
	private string path = string.Empty;
	[SerializeField]
	private UnityEngine.UI.Text txtPrice,txt1,txt2,txt3,txt4,txtPriceCoin,txtPriceGem;

	public Sprite enalbe, disable;
	public GameObject objPrice, objPriceAll;
	private SetInfoProduct7 infoProduct7;
	public Product_Type7 _type7;
	private int price, priceGem;
	/// <summary>
	/// Opens `_conn` on the bundled SQLite database. `LoadInfo` and `ShowInfo` call it before every
	/// query and close the connection afterwards. If any step throws, the exception is only logged
	/// and the method returns, so callers go on with whatever `_conn` then holds.
	/// </summary>
	public void ConnectDB() {
		try {
			// Off Android the database sits beside the game data. On Android it lives in the
			// writable persistent folder, because it has to be copied out of the APK first.
			if ( Application.platform != RuntimePlatform.Android ) {
				path = Application.dataPath + "/" + GameConstan.dataName;
			}
			else {
				path = Application.persistentDataPath + "/" + GameConstan.dataName;
			}
			if ( ! System.IO.File.Exists( path ) ) {
				WWW loadDB = new WWW( "jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName );
				// This busy-waits until the download finishes, so the whole frame blocks until the
				// bytes are available.
				while( !loadDB.isDone ) {}
				System.IO.File.WriteAllBytes( path, loadDB.bytes );
			}
			// A database path saved under `PATH_DATABASE` takes precedence, but only when that
			// file still exists. Otherwise the default `path` chosen above is used.
			if ( PlayerPrefs.HasKey( "PATH_DATABASE" ) && System.IO.File.Exists( PlayerPrefs.GetString( "PATH_DATABASE" ) ) ) {
				_conn = new SqliteConnection( "URI=file:" + PlayerPrefs.GetString( "PATH_DATABASE" ) );
			} else {
				_conn = new SqliteConnection( "URI=file:" + path );
			}
			_conn.Open();
		} catch ( System.Exception message ) {
			Debug.Log( message.ToString());
		}
	}

	/// <summary>
	/// Refreshes this upgrade slot every time it becomes active, and again through `updateState`.
	/// For the selected `_type7` it syncs the stored level between `PlayerPrefs` and `GameSetting`,
	/// shows the matching visuals, and loads the next rank's price row. It then decides from
	/// `levelUnlock` whether the slot is locked. The switch must run before the lock check, because
	/// `LoadInfo` is what sets `levelUnlock` for the next rank.
	/// </summary>
	void OnEnable()
	{
		switch(_type7)
		{
		case Product_Type7.Pan_Burrito:
			// On first run the key is seeded from the current in-memory `GameSetting` value. After
			// that, `PlayerPrefs` is the source and overwrites `GameSetting`. The same pattern
			// repeats in every case below.
			if(!PlayerPrefs.HasKey("R7_Pan1Up") )
			{
				PlayerPrefs.SetInt("R7_Pan1Up",GameSetting.Round_Pan_Num);
			}
			else
			{
				GameSetting.Round_Pan_Num = PlayerPrefs.GetInt("R7_Pan1Up");
			}
			// Pans are shown cumulatively: the first N pan objects are active for level N. For
			// example, level 2 activates entries 0 and 1 and hides entry 2.
			for (int i = 0; i < 3; i++) {
				if (i < GameSetting.Round_Pan_Num) {
					Pan_BurritoLv [i].SetActive (true);
				} else {
					Pan_BurritoLv [i].SetActive (false);
				}		
			}
			// Levels below 3 have a next rank to buy, so its row is queried with rank N+1. At
			// level 3 no query is made, `price`/`priceGem` keep their previous values, and element
			// 4 is shown, so the array needs at least five entries.
			if (GameSetting.Round_Pan_Num < 3) {
				LoadInfo (idProduct, GameSetting.Round_Pan_Num + 1);
				// A gem price above zero switches to the combined coin-plus-gem panel. Otherwise
				// only the single coin price panel is visible.
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			} else {
				// At max level both price panels are hidden, so nothing is offered for purchase.
				objPriceAll.SetActive (false);
				objPrice.SetActive (false);
				Pan_BurritoLv [4].SetActive (true);
			}				
			break;
		case Product_Type7.Pan_Taco:
			if(!PlayerPrefs.HasKey("R7_Pan2Up") )
			{
				PlayerPrefs.SetInt("R7_Pan2Up",GameSetting.Square_Pan_Num);
			}
			else
			{
				GameSetting.Square_Pan_Num = PlayerPrefs.GetInt("R7_Pan2Up");
			}
			// Same cumulative display as the round pan, driven by `GameSetting.Square_Pan_Num`.
			for (int i = 0; i < 3; i++) {
				if (i < GameSetting.Square_Pan_Num) {
					Pan_TacoLv [i].SetActive (true);
				} else {
					Pan_TacoLv [i].SetActive (false);
				}		
			}
			if (GameSetting.Square_Pan_Num < 3) {
				LoadInfo (idProduct, GameSetting.Square_Pan_Num + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			} else {
				objPriceAll.SetActive (false);
				objPrice.SetActive (false);
				Pan_TacoLv [4].SetActive (true);
			}	
			break;
		case Product_Type7.Dish_Burrito:
			// The dish keys use `Disk` in their names. Anything else that reads or writes these
			// levels must use the same spelling.
			if(!PlayerPrefs.HasKey("R7_Disk1Up") )
			{
				PlayerPrefs.SetInt("R7_Disk1Up",GameSetting.Dish_Bugger_Num);
			}
			else
			{
				GameSetting.Dish_Bugger_Num = PlayerPrefs.GetInt("R7_Disk1Up");
			}
			// Dishes use the cumulative display too: for example, level 3 activates entries 0, 1
			// and 2.
			for (int i = 0; i < 3; i++) {
				if (i < GameSetting.Dish_Bugger_Num) {
					DishBurrito [i].SetActive (true);
				} else {
					DishBurrito [i].SetActive (false);
				}		
			}
			if (GameSetting.Dish_Bugger_Num < 3) {
				LoadInfo (idProduct, GameSetting.Dish_Bugger_Num + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			} else {
				objPriceAll.SetActive (false);
				objPrice.SetActive (false);
				DishBurrito [4].SetActive (true);
			}				
			break;
		case Product_Type7.Dish_Taco:
			if(!PlayerPrefs.HasKey("R7_Disk2Up") )
			{
				// The taco dish level is mirrored in `GameSetting.Dish_Hotdog_Num`.
				PlayerPrefs.SetInt("R7_Disk2Up",GameSetting.Dish_Hotdog_Num);
			}
			else
			{
				GameSetting.Dish_Hotdog_Num = PlayerPrefs.GetInt("R7_Disk2Up");
			}
			for (int i = 0; i < 3; i++) {
				if (i < GameSetting.Dish_Hotdog_Num) {
					DishTaco [i].SetActive (true);
				} else {
					DishTaco [i].SetActive (false);
				}		
			}
			if (GameSetting.Dish_Hotdog_Num < 3) {
				LoadInfo (idProduct, GameSetting.Dish_Hotdog_Num + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			} else {
				objPriceAll.SetActive (false);
				objPrice.SetActive (false);
				DishTaco [4].SetActive (true);
			}	
			break;
		case Product_Type7.Burrito:
			if(!PlayerPrefs.HasKey("R7_BurritoUp") )
			{
				PlayerPrefs.SetInt("R7_BurritoUp",GameSetting.R7_BurritoUp);
			}
			else
			{
				GameSetting.R7_BurritoUp = PlayerPrefs.GetInt("R7_BurritoUp");
			}
			// Unlike the pans and dishes, only one object is active here: the one at index
			// level−1. For example, level 2 shows only entry 1, and level 0 shows none.
			for (int i = 0; i < 3; i++) {
				if (i == (GameSetting.R7_BurritoUp - 1)) {
					BurritoLv [i].SetActive (true);
				} else {
					BurritoLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_BurritoUp < 3)
			{
				// For example, at level 1 this reads the row with `Rank` = 2, which is the upgrade
				// the player would buy next.
				LoadInfo(idProduct,GameSetting.R7_BurritoUp + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				BurritoLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Taco:
			if(!PlayerPrefs.HasKey("R7_TacoUp") )
			{
				PlayerPrefs.SetInt("R7_TacoUp",GameSetting.R7_TacoUp);
			}
			else
			{
				GameSetting.R7_TacoUp = PlayerPrefs.GetInt("R7_TacoUp");
			}
			for (int i = 0; i < 3; i++) {
				// Taco uses `<=` against level−1, so its visuals accumulate like the pans. For
				// example, level 2 shows entries 0 and 1.
				if (i <= (GameSetting.R7_TacoUp - 1)) {
					TacoLv [i].SetActive (true);
				} else {
					TacoLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_TacoUp < 3)
			{
				LoadInfo(idProduct,GameSetting.R7_TacoUp + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				TacoLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Meat:
			if(!PlayerPrefs.HasKey("R7_Meat2Up") )
			{
				PlayerPrefs.SetInt("R7_Meat2Up",GameSetting.R7_Meat2Up);
			}
			else
			{
				GameSetting.R7_Meat2Up = PlayerPrefs.GetInt("R7_Meat2Up");
			}
			for (int i = 0; i < 3; i++) {
				// Meat, like Burrito, shows only the object matching the current level.
				if (i == (GameSetting.R7_Meat2Up - 1)) {
					MeatLv [i].SetActive (true);
				} else {
					MeatLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_Meat2Up < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_Meat2Up + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				MeatLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Cheese:
			if(!PlayerPrefs.HasKey("R7_Cheese2Up") )
			{
				PlayerPrefs.SetInt("R7_Cheese2Up",GameSetting.R7_Cheese2Up);
			}
			else
			{
				GameSetting.R7_Cheese2Up = PlayerPrefs.GetInt("R7_Cheese2Up");
			}
			for (int i = 0; i < 3; i++) {
				if (i == (GameSetting.R7_Cheese2Up - 1)) {
					CheeseLv [i].SetActive (true);
				} else {
					CheeseLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_Cheese2Up < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_Cheese2Up+1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				CheeseLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Guacaole:
			// Logs the in-memory value before it is synced with `PlayerPrefs`, so it can differ
			// from the stored level.
			print("GameSetting.R7_GuacaoleUp ="+GameSetting.R7_GuacaoleUp);
			if(!PlayerPrefs.HasKey("R7_GuacaoleUp") )
			{
				PlayerPrefs.SetInt("R7_GuacaoleUp",GameSetting.R7_GuacaoleUp);
			}
			else
			{
				GameSetting.R7_GuacaoleUp = PlayerPrefs.GetInt("R7_GuacaoleUp");
			}
			for (int i = 0; i < 3; i++) {
				if (i == (GameSetting.R7_GuacaoleUp - 1)) {
					GuacaoleLv [i].SetActive (true);
				} else {
					GuacaoleLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_GuacaoleUp < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_GuacaoleUp + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				GuacaoleLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Chilli:
			if(!PlayerPrefs.HasKey("R7_ChilliUp") )
			{
				PlayerPrefs.SetInt("R7_ChilliUp",GameSetting.R7_ChilliUp);
			}
			else
			{
				GameSetting.R7_ChilliUp = PlayerPrefs.GetInt("R7_ChilliUp");
			}
			for (int i = 0; i < 3; i++) {
				if (i == (GameSetting.R7_ChilliUp - 1)) {
					ChilliLv [i].SetActive (true);
				} else {
					ChilliLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_ChilliUp < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_ChilliUp + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				ChilliLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Coke:
			if(!PlayerPrefs.HasKey("R7_CokeUp") )
			{
				PlayerPrefs.SetInt("R7_CokeUp",GameSetting.CokeUp);
			}
			else
			{
				GameSetting.CokeUp = PlayerPrefs.GetInt("R7_CokeUp");
			}
			// Coke has no visual array and no price panel toggling. Below level 3 it only loads
			// the next rank's price, unlock level and name, and at max it changes nothing.
			if( GameSetting.CokeUp < 3 )
			{
				LoadInfo(idProduct,GameSetting.CokeUp + 1);
			}
			break;
		case Product_Type7.Soda:
			if(!PlayerPrefs.HasKey("R7_Soda2Up") )
			{
				PlayerPrefs.SetInt("R7_Soda2Up",GameSetting.R7_Soda2Up);
			}
			else
			{
				GameSetting.R7_Soda2Up = PlayerPrefs.GetInt("R7_Soda2Up");
			}
			for (int i = 0; i < 3; i++) {
				// Soda shows a single object for its level, the same as Meat and Cheese.
				if (i == (GameSetting.R7_Soda2Up -1)) {
					SodaLv [i].SetActive (true);
				} else {
					SodaLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_Soda2Up < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_Soda2Up + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				SodaLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Yorgurt:
			if(!PlayerPrefs.HasKey("R7_YorgurtUp") )
			{
				PlayerPrefs.SetInt("R7_YorgurtUp",GameSetting.R7_YorgurtUp);
			}
			else
			{
				GameSetting.R7_YorgurtUp = PlayerPrefs.GetInt("R7_YorgurtUp");
			}
			for (int i = 0; i < 3; i++) {
				if (i == (GameSetting.R7_YorgurtUp - 1)) {
					YorgurtLv [i].SetActive (true);
				} else {
					YorgurtLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_YorgurtUp < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_YorgurtUp + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				YorgurtLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Salad:
			if(!PlayerPrefs.HasKey("R7_SaladUp") )
			{
				PlayerPrefs.SetInt("R7_SaladUp",GameSetting.R7_SaladUp);
			}
			else
			{
				GameSetting.R7_SaladUp = PlayerPrefs.GetInt("R7_SaladUp");
			}
			for (int i = 0; i < 3; i++) {
				if (i == (GameSetting.R7_SaladUp - 1)) {
					SaladLv [i].SetActive (true);
				} else {
					SaladLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_SaladUp < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_SaladUp + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				SaladLv[4].SetActive(true);
			}
			break;
		case Product_Type7.MachineNacho:
			if(!PlayerPrefs.HasKey("R7_MachineNachoUp") )
			{
				PlayerPrefs.SetInt("R7_MachineNachoUp",GameSetting.R7_MachineNachoUp);
			}
			else
			{
				GameSetting.R7_MachineNachoUp = PlayerPrefs.GetInt("R7_MachineNachoUp");
			}
			for (int i = 0; i < 3; i++) {
				// The nacho machine also shows only the object for its current level.
				if (i == (GameSetting.R7_MachineNachoUp - 1)) {
					MachineNachoLv [i].SetActive (true);
				} else {
					MachineNachoLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_MachineNachoUp < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_MachineNachoUp+1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
				}
			}
			else
			{
				objPriceAll.SetActive(false);
				objPrice.SetActive(false);
				MachineNachoLv[4].SetActive(true);
			}
			break;
		case Product_Type7.Nacho:
			if(!PlayerPrefs.HasKey("R7_NachoUp") )
			{
				PlayerPrefs.SetInt("R7_NachoUp",GameSetting.R7_NachoUp);
			}
			else
			{
				GameSetting.R7_NachoUp = PlayerPrefs.GetInt("R7_NachoUp");
			}
			for (int i = 0; i < 3; i++) {
				if (i == (GameSetting.R7_NachoUp - 1)) {
					NachoLv [i].SetActive (true);
				} else {
					NachoLv [i].SetActive (false);
				}
			}
			if( GameSetting.R7_NachoUp < 3 )
			{
				LoadInfo(idProduct,GameSetting.R7_NachoUp + 1);
				if (priceGem > 0) {
					txtPriceCoin.text = price.ToString ();
					txtPriceGem.text = priceGem.ToString ();
					objPriceAll.SetActive (true);
					objPrice.SetActive (false);
				} else {
					objPriceAll.SetActive (false);
					objPrice.SetActive (true);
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
		// `levelUnlock` now holds the next rank's required level, or its previous value when the
		// item is maxed or was not queried. For example, with `Num_Levels` 5 and `levelUnlock` 7
		// the lock icon shows and both price backgrounds switch to the disabled sprite.
		if(GameSetting.Num_Levels >= levelUnlock)
		{
			iconLock.SetActive(false);
			// Both price backgrounds are swapped so the single price and the combined coin price
			// look the same enabled or disabled.
			txtPrice.transform.parent.GetComponent<Image> ().sprite = enalbe;
			txtPriceCoin.transform.parent.GetComponent<Image> ().sprite = enalbe;
		}
		else 
		{
			iconLock.SetActive(true);
			txtPrice.transform.parent.GetComponent<Image> ().sprite = disable;
			txtPriceCoin.transform.parent.GetComponent<Image> ().sprite = disable;
		}
	}
	/// <summary>
	/// Reads the `UpgradeRestaurant7` row for product `id` at rank `index` into the fields the
	/// purchase popup uses. Column 3 is the coin price, written both as text and as an int. Column
	/// 4 is the required level, column 5 the item name, and column 6 the gem price. If several rows
	/// match, the last one wins. If none match, every field keeps its previous value.
	/// </summary>
	protected void LoadInfo(int id, int index)
	{
		ConnectDB ();
		string sql = "select * from UpgradeRestaurant7 where IdProduct=@id and Rank=@rank";
		_cmd = new SqliteCommand( sql, _conn );
		// The id and rank are bound as parameters in string form and compared against the
		// `IdProduct` and `Rank` columns.
		_cmd.Parameters.AddWithValue( "@id", id.ToString() );
		_cmd.Parameters.AddWithValue( "@rank", index.ToString() );
		_reader = _cmd.ExecuteReader();
		while( _reader.Read() ) {
			txtPrice.text = _reader.GetInt32(3).ToString();
			price = _reader.GetInt32(3);
			levelUnlock = _reader.GetInt32(4);
			_nameItem = _reader.GetString(5);
			priceGem = _reader.GetInt32 (6);
		}
		// Only the connection is closed here. `_cmd` and `_reader` stay in their fields until the
		// next query replaces them.
		_conn.Close();
	}
	/// <summary>
	/// Opens the upgrade popup when the slot is tapped and fills it from this slot's state. A
	/// locked slot never opens it. It also stays closed while child 5 is active, which is the
	/// object `OnEnable` activates at max level when child 5 is the fifth array entry. `ClickItem`
	/// repeats this logic for a button callback.
	/// </summary>
	public void OnPointerDown( UnityEngine.EventSystems.PointerEventData eventData)
	{	
		if(iconLock.activeInHierarchy)
			return;
		if(transform.GetChild (5).gameObject.activeInHierarchy)
			return;
		SoundManager.instance.SoundButtonClick ();
		popupInfo.SetActive(true);
		infoProduct7 = popupInfo.GetComponent<SetInfoProduct7>();
		// `txtPrice.text` must hold an integer, which `LoadInfo` provides. Parsing it back gives
		// the coin price of the next rank.
		infoProduct7._price = int.Parse(txtPrice.text);
		infoProduct7._priceGem = priceGem;
		infoProduct7.idProductItem = idProduct;
		infoProduct7.nameItem.text = _nameItem;
		switch(_type7)
		{
		case Product_Type7.Pan_Burrito:
			infoProduct7._typeName = _type7;
			// For pans, `txt1`/`txt2` show the current and next level numbers, and `txt3`/`txt4`
			// show column 2 for those ranks. `setNew` is then taken from the next rank's value.
			txt1.text = GameSetting.Round_Pan_Num.ToString();
			txt2.text = (GameSetting.Round_Pan_Num + 1).ToString();
			// At level 0 this queries rank 0. If no such row exists, `txt3` keeps whatever text it
			// had before.
			ShowInfo (idProduct, GameSetting.Round_Pan_Num, txt3);
			ShowInfo (idProduct, GameSetting.Round_Pan_Num+1, txt4);
			infoProduct7.setNew = int.Parse (txt4.text);
			break;
		case Product_Type7.Pan_Taco:
			infoProduct7._typeName = _type7;
			txt1.text = GameSetting.Square_Pan_Num.ToString();
			txt2.text = (GameSetting.Square_Pan_Num + 1).ToString();
			ShowInfo (idProduct, GameSetting.Square_Pan_Num, txt3);
			ShowInfo (idProduct, GameSetting.Square_Pan_Num+1, txt4);
			infoProduct7.setNew = int.Parse (txt4.text);
			break;
		case Product_Type7.Dish_Burrito:
			infoProduct7._typeName = _type7;
			// The dish cases fill only `txt1` and `txt2` and leave `infoProduct7.setNew`
			// unchanged.
			ShowInfo(idProduct,GameSetting.Dish_Bugger_Num,txt1);
			ShowInfo(idProduct,GameSetting.Dish_Bugger_Num+1,txt2);
			break;
		case Product_Type7.Dish_Taco:
			infoProduct7._typeName = _type7;
			ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num,txt1);
			ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num+1,txt2);
			break;
		case Product_Type7.Burrito:
			infoProduct7._typeName = _type7;
			// At level 0 there is no current rank to look up, so `"0"` is written directly instead
			// of querying.
			if (GameSetting.R7_BurritoUp > 0) {
				ShowInfo (idProduct, GameSetting.R7_BurritoUp, txt1);
			} else {
				txt1.text = "0";
			}
			ShowInfo (idProduct, GameSetting.R7_BurritoUp + 1, txt2);
			// `setNew` is parsed from the next rank's column-2 text, so that text must be an
			// integer or `int.Parse` throws.
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Taco:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_TacoUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_TacoUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_TacoUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Meat:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_Meat2Up >0)
			{
				ShowInfo(idProduct,GameSetting.R7_Meat2Up,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_Meat2Up +1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Cheese:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_Cheese2Up >0)
			{
				ShowInfo(idProduct,GameSetting.R7_Cheese2Up,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_Cheese2Up+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Guacaole:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_GuacaoleUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_GuacaoleUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_GuacaoleUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Chilli:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_ChilliUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_ChilliUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_ChilliUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Coke:
			infoProduct7._typeName = _type7;
			// Coke shows level numbers plus values, the same layout as the pans.
			txt1.text = GameSetting.CokeUp.ToString();
			txt2.text = (GameSetting.CokeUp + 1).ToString();
			ShowInfo (idProduct, GameSetting.CokeUp, txt3);
			ShowInfo (idProduct, GameSetting.CokeUp+1, txt4);
			infoProduct7.setNew = int.Parse (txt4.text);
			break;
		case Product_Type7.Soda:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_Soda2Up >0)
			{
				ShowInfo(idProduct,GameSetting.R7_Soda2Up,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_Soda2Up+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Yorgurt:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_YorgurtUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_YorgurtUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_YorgurtUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Salad:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_SaladUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_SaladUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_SaladUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.MachineNacho:
			infoProduct7._typeName = _type7;
			// In this handler the nacho machine uses the four-field layout. `ClickItem` uses the
			// `txt1`/`txt2` layout for it instead.
			txt1.text = GameSetting.R7_MachineNachoUp.ToString();
			txt2.text = (GameSetting.R7_MachineNachoUp + 1).ToString();
			ShowInfo (idProduct, GameSetting.R7_MachineNachoUp, txt3);
			ShowInfo (idProduct, GameSetting.R7_MachineNachoUp+1, txt4);
			infoProduct7.setNew = int.Parse (txt4.text);
			break;
		case Product_Type7.Nacho:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_NachoUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_NachoUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_NachoUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		}
	}
	/// <summary>
	/// Re-runs the `OnEnable` refresh without toggling the object, for example after a purchase
	/// changes a stored level.
	/// </summary>
	public void updateState()
	{
		OnEnable ();
	}
	/// <summary>
	/// Repeats `OnPointerDown` for use as a UI callback, with the same lock and child-5 guards. The
	/// only difference is the MachineNacho case, which uses the current/next value layout in
	/// `txt1`/`txt2`.
	/// </summary>
	public void ClickItem()
	{
		if(iconLock.activeInHierarchy)
			return;
		if(transform.GetChild (5).gameObject.activeInHierarchy)
			return;
		SoundManager.instance.SoundButtonClick ();
		popupInfo.SetActive(true);
		infoProduct7 = popupInfo.GetComponent<SetInfoProduct7>();
		infoProduct7._price = int.Parse(txtPrice.text);
		infoProduct7._priceGem = priceGem;
		infoProduct7.idProductItem = idProduct;
		infoProduct7.nameItem.text = _nameItem;
		switch(_type7)
		{
		case Product_Type7.Pan_Burrito:
			infoProduct7._typeName = _type7;
			txt1.text = GameSetting.Round_Pan_Num.ToString();
			txt2.text = (GameSetting.Round_Pan_Num + 1).ToString();
			ShowInfo (idProduct, GameSetting.Round_Pan_Num, txt3);
			ShowInfo (idProduct, GameSetting.Round_Pan_Num+1, txt4);
			infoProduct7.setNew = int.Parse (txt4.text);
			break;
		case Product_Type7.Pan_Taco:
			infoProduct7._typeName = _type7;
			txt1.text = GameSetting.Square_Pan_Num.ToString();
			txt2.text = (GameSetting.Square_Pan_Num + 1).ToString();
			ShowInfo (idProduct, GameSetting.Square_Pan_Num, txt3);
			ShowInfo (idProduct, GameSetting.Square_Pan_Num+1, txt4);
			infoProduct7.setNew = int.Parse (txt4.text);
			break;
		case Product_Type7.Dish_Burrito:
			infoProduct7._typeName = _type7;
			ShowInfo(idProduct,GameSetting.Dish_Bugger_Num,txt1);
			ShowInfo(idProduct,GameSetting.Dish_Bugger_Num+1,txt2);
			break;
		case Product_Type7.Dish_Taco:
			infoProduct7._typeName = _type7;
			ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num,txt1);
			ShowInfo(idProduct,GameSetting.Dish_Hotdog_Num+1,txt2);
			break;
		case Product_Type7.Burrito:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_BurritoUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_BurritoUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_BurritoUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Taco:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_TacoUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_TacoUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_TacoUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Meat:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_Meat2Up >0)
			{
				ShowInfo(idProduct,GameSetting.R7_Meat2Up,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_Meat2Up +1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Cheese:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_Cheese2Up >0)
			{
				ShowInfo(idProduct,GameSetting.R7_Cheese2Up,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_Cheese2Up+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Guacaole:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_GuacaoleUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_GuacaoleUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_GuacaoleUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Chilli:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_ChilliUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_ChilliUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_ChilliUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Coke:
			infoProduct7._typeName = _type7;
			txt1.text = GameSetting.CokeUp.ToString();
			txt2.text = (GameSetting.CokeUp + 1).ToString();
			ShowInfo (idProduct, GameSetting.CokeUp, txt3);
			ShowInfo (idProduct, GameSetting.CokeUp+1, txt4);
			infoProduct7.setNew = int.Parse (txt4.text);
			break;
		case Product_Type7.Soda:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_Soda2Up >0)
			{
				ShowInfo(idProduct,GameSetting.R7_Soda2Up,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_Soda2Up+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Yorgurt:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_YorgurtUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_YorgurtUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_YorgurtUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Salad:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_SaladUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_SaladUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_SaladUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.MachineNacho:
			infoProduct7._typeName = _type7;
			// Here the nacho machine writes `"0"` at level 0 instead of querying rank 0, then
			// reads the next rank's value into `txt2`.
			if(GameSetting.R7_MachineNachoUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_MachineNachoUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_MachineNachoUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		case Product_Type7.Nacho:
			infoProduct7._typeName = _type7;
			if(GameSetting.R7_NachoUp >0)
			{
				ShowInfo(idProduct,GameSetting.R7_NachoUp,txt1);
			}
			else
			{
				txt1.text = "0";
			}
			ShowInfo(idProduct,GameSetting.R7_NachoUp+1,txt2);
			infoProduct7.setNew = int.Parse (txt2.text);
			break;
		}
	}
	/// <summary>
	/// Writes column 2 of the `UpgradeRestaurant7` row for `id` and rank `index` into `txt`. It
	/// uses the same query as `LoadInfo` and opens and closes its own connection each time. If
	/// several rows match, the last one wins. If no row matches, `txt` keeps its current text,
	/// which the callers later parse as an integer.
	/// </summary>
	protected void ShowInfo(int id, int index, Text txt)
	{
		ConnectDB ();
		string sql = "select * from UpgradeRestaurant7 where IdProduct=@id and Rank=@rank";
		_cmd = new SqliteCommand( sql, _conn );
		_cmd.Parameters.AddWithValue( "@id", id.ToString() );
		_cmd.Parameters.AddWithValue( "@rank", index.ToString() );
		_reader = _cmd.ExecuteReader();
		while( _reader.Read() ) {
			txt.text = _reader.GetInt32(2).ToString();
		}
		_conn.Close();
	}
}
