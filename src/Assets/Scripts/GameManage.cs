/*
 * Runs one level of a restaurant cooking game, from the moment its object is enabled until a win,
 * loss or purchase popup appears. OnEnable resets the per-level counters and station states, then
 * starts two timed chains. InitChar schedules itself again and again to send customers to four
 * order slots, and CountDownTimer ticks the level clock once a second. Update calls CheckGameOver
 * every frame, which compares coins, hearts or gems with GameSetting.STAR1 for the mode in
 * GameSetting.isFinish and then opens a buy-more or win popup once, latched by _StateGame, or
 * opens the lose popup. GameWin shows at most one pending popup per call and otherwise banks the
 * coins and loads the next scene; showRateCouter and showSbrOrAds use plist settings kept in
 * PlayerPrefs to decide which popups to queue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using PlistCS;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Facebook.Unity;

public class GameManage : MonoBehaviour
{
	public static List<GameObject> _listCus = null;
	/// <summary>
	/// Ten icons whose sprites UpdateImage swaps for the current restaurant and upgrade tier. The
	/// same ItemN slot maps to a different food in each restaurant range.
	/// </summary>
	public Image Item1;
	public Image Item2;
	public Image Item3;
	public Image Item4;
	public Image Item5;
	public Image Item6;
	public Image Item7;
	public Image Item8;
	public Image Item9;
	public Image Item10;

	/// <summary>
	/// Static, so it is shared across instances and scenes. OnEnable and NeedCusbuy zero it, and
	/// CheckGameOver compares it with GameSetting.CUS_NUM to decide when a counted level is done.
	/// </summary>
	public static int num_customer;
	/// <summary>
	/// Station arrays indexed by slot. OnEnable activates the first N entries of Square_Pan,
	/// Round_Pan, ListDish_Bugger and ListDish_Hotdog, where N comes from GameSetting counts, so
	/// each array must be at least that long.
	/// </summary>
	public GameObject[] Square_Pan;
	public GameObject[] Clock_Square;
	public GameObject[] ListDish_Hotdog;
	public GameObject[] Effect_Done_Burger;
	public GameObject[] Round_Pan;
	public GameObject[] Clock_Round;
	public GameObject[] ListDish_Bugger;
	public GameObject[] Fried;
	public GameObject[] Effect_Done_Hotdog;
	public Image[] Sausage;
	public Image[] Hotdog;
	public Image[] Meat;
	public Image[] Bugger;
	public GameObject RecycleBin;
	public GameObject ClockMachine;
	public GameObject Soda;
	public GameObject ClockCoke;
	public GameObject Background;
	public GameObject Coke1;
	public GameObject Coke2;
	public GameObject Coke3;
	/// <summary>
	/// Selects which soda upgrade value UpgradeCoke reads (1 to 7). The default 0 matches no
	/// branch, so the three coke objects keep whatever state the scene gave them.
	/// </summary>
	public int Restaurant_NR = 0;
	public GameObject[] ClockCokeUp1;
	public GameObject[] ClockCokeUp2;
	/// <summary>
	/// Per-station state maps that OnEnable rebuilds. Each key is a prefix plus a slot index, such
	/// as "Meat0" or "Fried2", and each value starts at 0.
	/// </summary>
	public Dictionary<string, int> SetState_Square_Pan;
	public Dictionary<string, int> SetState_ListDish_Hotdog;
	public Dictionary<string, int> Setstate_Machine;
	public Dictionary<string, int> SetState_Round_Pan;
	public Dictionary<string, int> SetState_ListDish_Bugger;
	public Dictionary<string, int> List_Fried;
	public Dictionary<string, int> StateMachine;
	/// <summary>
	/// Four order slots. InitChar reads ListOrder.checkCus on indices 0 to 3 and sets it to true
	/// when it sends a customer there, so at least four entries are required.
	/// </summary>
	public GameObject[] ListOrders;
	/// <summary>
	/// Spawn positions; InitChar only ever uses index 0 or 1.
	/// </summary>
	public Transform[] Spawnpoints;
	public GameObject[] ListFireWork;
	/// <summary>
	/// Customer prefabs. _rand picks one and moves forward by one on every InitChar call, wrapping
	/// at Player.Length, so successive customers cycle through the list.
	/// </summary>
	public GameObject[] Player;
	protected int _rand;
	public GameObject closed;
	/// <summary>
	/// Coin effects; CheckGameOver and RemoveAllCoin only look at the first four entries.
	/// </summary>
	public GameObject[] coins;
	/// <summary>
	/// Press counter shared by PauseGame and ResumeGame. It goes back to 0 whenever it reaches 2.
	/// </summary>
	private int settime = 0;

	/// <summary>
	/// OnEnable sets this to the enabled component; if more than one is enabled, the last one wins.
	/// </summary>
	public static GameManage instance;

	public Text _textMissionDone;
	public GameObject _gameWin;
	public GameObject _gameLose;
	public GameObject goldPopup;
	public GameObject _CusBuy;
	public GameObject gemPopup;

	public GameObject _gameMission;
	public GameObject backgroundMusic;
	public GameObject _CusBuyTime;
	/// <summary>
	/// Latch that stops CheckGameOver from reopening the buy or win popup every frame. NeedCusbuy,
	/// NeedTimeBuy, GameWin and OnEnable clear it so the checks can run again.
	/// </summary>
	public bool _StateGame = false;
	public bool _checkInitCus = false;
	public GameObject popupPause;
	public static bool _isClaim = false;
	public static int _numberMissionDone = 0;
	public GameObject PopupStarterPack; 
	public bool showAdsGameoverLoading = false;
	public GameObject backgroundCruise;
	public GameObject backgroundIndoor;
	public GameObject backgroundOutdoor;
	public GameObject tableCruise;
	public GameObject tableIndoor;
	public GameObject tableOutdoor;
	/// <summary>
	/// Static combo state. Update adds each frame's time to coutTimeCombo, and nothing in this
	/// class resets either value.
	/// </summary>
	public static int coutCombo = 0;
	public static float coutTimeCombo = 0;
	private int idSpawnpoint = 0;
	/// <summary>
	/// The order slot InitChar tries first. OnEnable randomises it to 0..3, and the slot search
	/// moves it forward, wrapping from 3 back to 0.
	/// </summary>
	public int idListOrder = 0;
	/// <summary>
	/// Customers sent so far this level; InitChar and CheckGameOver compare it with
	/// GameSetting.CUS_NUM.
	/// </summary>
	public int CountCus = 0;
	Dictionary<string, object> parameters = new Dictionary<string, object>();
	/// <summary>
	/// Pending popups queued by ShowRate and showSbrOrAds. GameWin consumes one per call, the
	/// rating popup first.
	/// </summary>
	public bool hasRate = false;
	public bool hasStaterPack = false;

	/// <summary>
	/// Checks pending popups in a fixed order and handles only the first that applies. When it
	/// shows a popup it returns without banking coins or loading a scene. The milestone chain uses
	/// the saved is_show_congrast value as a stage counter: level 30 needs stage 0, level 70 needs
	/// stage 1, and so on up to level 240 with stage 5. Each popup advances the stage by one, so
	/// each milestone shows once and only in order. For example, level 70 with stage still at 0
	/// shows nothing.
	/// </summary>
	public void GameWin()
	{
		if (GameSetting.Num_Levels == 30 && PlayerPrefs.GetInt ("is_show_congrast") == 0) {
			showCongratualation();
			SoundManager.instance.SoundButtonClick ();
		} else if (GameSetting.Num_Levels == 70 && PlayerPrefs.GetInt ("is_show_congrast") == 1) {
			showCongratualation2 ();
			SoundManager.instance.SoundButtonClick ();
		} else if (GameSetting.Num_Levels == 120 && PlayerPrefs.GetInt ("is_show_congrast") == 2) {
			showCongratualation3 ();
			SoundManager.instance.SoundButtonClick ();
		} else if (GameSetting.Num_Levels == 160 && PlayerPrefs.GetInt ("is_show_congrast") == 3) {
			showCongratualation4 ();
			SoundManager.instance.SoundButtonClick ();
		} else if (GameSetting.Num_Levels == 200 && PlayerPrefs.GetInt ("is_show_congrast") == 4) {
			showCongratualation5 ();
			SoundManager.instance.SoundButtonClick ();
		} else if (GameSetting.Num_Levels == 240 && PlayerPrefs.GetInt ("is_show_congrast") == 5) {
			showCongratualation6 ();
			SoundManager.instance.SoundButtonClick ();
		} else if (hasRate) {
			hasRate = false;
			ShowRatePopUp ();
			SoundManager.instance.SoundButtonClick ();
		}else if (hasStaterPack) {
			hasStaterPack = false;
			PopupStarterPack.SetActive (true);
			SoundManager.instance.SoundButtonClick ();
		} else {
			// With no popup pending, this plays the loading tune and clears the win state. It then
			// adds the level's Current_Coins to the stored total, reports them to the coin mission
			// and loads the next scene.
			_gameWin.GetComponent<AudioSource> ().clip = Resources.Load<AudioClip> ("Music/loading_screen");
			_gameWin.GetComponent<AudioSource> ().Play ();
			if (GameSetting._gameState == GameSetting.GameState.isGameover) {
				GameSetting._gameState = GameSetting.GameState.isPlaying;
			}
			_StateGame = false;
			GameConstan.IsGameWin = false;
			GameConstan.AddCoin (GameSetting.Current_Coins);
			GameConstan.UpdateMission (GameSetting.Current_Coins, "COINS");
			// The two ranges cover every level: level 160 and below loads build index 2, and 161
			// and above loads index 11, each after a three-second delay.
			if (GameSetting.Num_Levels <= 160) {
				loadingDay (this.transform.root, 3, 2);
			}
			if (GameSetting.Num_Levels >= 161) {
				loadingDay (this.transform.root, 3, 11);
			}
			// Clears any ad flag that showSbrOrAds raised for this game-over.
			ShowAdsLoading ();
		}
	}

	/// <summary>
	/// Only shows the lose popup. InitChar stops rescheduling itself once this popup is active.
	/// </summary>
	public void GameOver()
	{
		_gameLose.SetActive(true);
	}

	/// <summary>
	/// Spends 2 gems to continue a counted level with three more customers. It resets the sent and
	/// served counters and the spawn point, restarts the InitChar chain after one second and
	/// returns the game to playing. With fewer than 2 gems, only the gem popup opens and nothing
	/// else changes.
	/// </summary>
	public void NeedCusbuy()
	{
		SoundManager.instance.SoundButtonClick();
		if (GameConstan.GetGem() >= 2)
		{
			_StateGame = false;
			// CUS_NUM is replaced, not increased, so the level now ends after three more served
			// customers and the top bar shows 3.
			GameSetting.CUS_NUM = 3;
			num_customer = 0;
			idSpawnpoint = 0;
			CountCus = 0;
			TopBar.instance.txtCUS_NUM.text = GameSetting.CUS_NUM.ToString();
			Invoke("InitChar", 1f);
			GameConstan.AddGem(-2);
			_CusBuy.SetActive(false);
			BackgroudMusic.Intance.PlayMusic();
			GameSetting._gameState = GameSetting.GameState.isPlaying;
		} else {
			gemPopup.SetActive (true);
		}
	}

	/// <summary>
	/// The same 2-gem purchase for timed levels. The clock is set to 30 seconds (not extended by
	/// 30), and CountDownTimer counts down from there. While the buy-time popup was open, InitChar
	/// kept retrying every second, so spawning resumes once the popup closes.
	/// </summary>
	public void NeedTimeBuy()
	{
		SoundManager.instance.SoundButtonClick();
		if (GameConstan.GetGem() >= 2)
		{
			_StateGame = false;
			GameSetting.TIME_LEVEL = 30;
			TopBar.instance.updateProcessTimer();
			CountCus = 0;
			GameConstan.AddGem(-2);
			_CusBuyTime.SetActive(false);
			BackgroudMusic.Intance.PlayMusic();
			GameSetting._gameState = GameSetting.GameState.isPlaying;
		} else {
			gemPopup.SetActive (true);
		}
	}

	/// <summary>
	/// Chooses background art by level: 35 and below gets type 1, later levels get type 2. Only
	/// UpdateImage's first branch calls this, for levels under 31, so type 1 is the result reached
	/// from there.
	/// </summary>
	private void displayBG(){
		if(GameSetting.Num_Levels <=35){
			displayTypeBackground (1);
		} else {
			displayTypeBackground (2);
		}
	}
	/// <summary>
	/// Changes sprites on backgroundCruise and tableCruise only, loading each by name from
	/// Resources. Any type other than 1 to 3 uses the type 1 pair. Resources.Load returns null for
	/// a missing name, which leaves the Image without a sprite.
	/// </summary>
	private void displayTypeBackground(int typeBG){
		switch (typeBG) {
		case 1:
			backgroundCruise.GetComponent<Image>().sprite = Resources.Load<Sprite>("BG-cruise");
			tableCruise.GetComponent<Image>().sprite = Resources.Load<Sprite>("table-cruise");
			break;
		case 2:
			backgroundCruise.GetComponent<Image>().sprite = Resources.Load<Sprite>("BG");
			tableCruise.GetComponent<Image>().sprite = Resources.Load<Sprite>("table-no");
			break;
		case 3:
			backgroundCruise.GetComponent<Image>().sprite = Resources.Load<Sprite>("BG-outdoor");
			tableCruise.GetComponent<Image>().sprite = Resources.Load<Sprite>("table-outdor");
			break;
		default:
			backgroundCruise.GetComponent<Image>().sprite = Resources.Load<Sprite>("BG-cruise");
			tableCruise.GetComponent<Image>().sprite = Resources.Load<Sprite>("table-cruise");
			break;
		}
	}

	/// <summary>
	/// Sets up a fresh level each time the object is enabled. The state maps are rebuilt before
	/// being filled, so Dictionary.Add does not throw on keys left over from a previous enable.
	/// Sausage pans and hotdog dishes are activated only when GameSetting.FoodID2 is above 0. Meat
	/// pans, burger dishes and the three fryer entries are always set up.
	/// </summary>
	void OnEnable()
	{
		instance = this;
		UpdateImage();
		PlayerController.hungry = false;
		num_customer = 0;
		GameSetting.Current_Coins = 0;
		GameSetting.Current_Heart = 0;
		GameSetting.Current_Gems = 0;
		// The int version of Random.Range excludes the upper bound, so the first customer prefab
		// index is 0 to 7.
		_rand = UnityEngine.Random.Range(0, 8);

		SetState_Round_Pan = new Dictionary<string, int>();
		SetState_Square_Pan = new Dictionary<string, int>();
		SetState_ListDish_Hotdog = new Dictionary<string, int>();
		SetState_ListDish_Bugger = new Dictionary<string, int>();
		Setstate_Machine = new Dictionary<string, int>();
		List_Fried = new Dictionary<string, int>();
		StateMachine = new Dictionary<string, int>();
		StateMachine.Add("Machine", 0);
		if (GameSetting.FoodID2 > 0)
		{
			for (int i = 0; i < GameSetting.Square_Pan_Num; i++)
			{
				Square_Pan[i].SetActive(true);
				SetState_Square_Pan.Add("Sausage" + i, 0);
			}
		}
		for (int i = 0; i < 3; i++)
		{
			List_Fried.Add("Fried" + i, 0);
		}
		for (int i = 0; i < GameSetting.Round_Pan_Num; i++)
		{
			Round_Pan[i].SetActive(true);
			SetState_Round_Pan.Add("Meat" + i, 0);
		}
		for (int i = 0; i < GameSetting.Dish_Bugger_Num; i++)
		{
			ListDish_Bugger[i].SetActive(true);
			SetState_ListDish_Bugger.Add("Bugger" + i, 0);
		}
		if (GameSetting.FoodID2 > 0)
		{
			for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++)
			{
				ListDish_Hotdog[i].SetActive(true);
				SetState_ListDish_Hotdog.Add("Hotdog" + i, 0);
			}
		}
		// Picks a random starting slot (0 to 3) and schedules the first customer after a random
		// delay taken from ListTimeCusRandom. The clock starts ticking every second from now.
		idListOrder = UnityEngine.Random.Range(0, 4);
		Invoke("InitChar", UnityEngine.Random.Range(GameSetting.ListTimeCusRandom[0], GameSetting.ListTimeCusRandom[1]));
		InvokeRepeating("CountDownTimer", 0f, 1f);
		// Each active booster uses up one of its stored charges when a level starts.
		if (GameConstan.notFire)
		{
			GameConstan.AddNumberNotFire(-1);
		}
		if (GameConstan.doubleCoin)
		{
			GameConstan.AddNumberDoubleCoin(-1);
		}
		if (GameConstan.fastCooking)
		{
			GameConstan.AddNumberFastCook(-1);
		}
		_textMissionDone.text = GameConstan.getNumberMission().ToString();
		GameSetting.isFBLogin = true;
		GameSetting.isTestGame = false;
		_StateGame = false;
	}

	/// <summary>
	/// Turns the background music object on or off and swaps the ButtonSound sprite on the pause
	/// popup to match. FindChild needs a direct child with exactly that name.
	/// </summary>
	public void toggleMusic(){
		if (backgroundMusic.activeSelf) {
			popupPause.transform.FindChild ("ButtonSound").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("sound-btn-on");
			backgroundMusic.SetActive (false);
		} else {
			popupPause.transform.FindChild ("ButtonSound").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("sound-btn-off");
			backgroundMusic.SetActive (true);
		}
	}

	/// <summary>
	/// Marks the game as paused and plays the click sound. While the gold popup is open it stops
	/// there, so time keeps running and the pause popup stays closed.
	/// </summary>
	public void PauseGame()
	{
		GameSetting._gameState = GameSetting.GameState.isPause;
		SoundManager.instance.SoundButtonClick ();
		if (goldPopup.activeInHierarchy) {
			return;
		}
		settime += 1;
		if (settime == 1) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1f;
			settime = 0;
		}
		Time.timeScale = 0;

		// Opens the pause popup and copies the AdsOnPause value from the plist text stored under
		// KEY_CONTENT_PLIST into its own PlayerPrefs key. If that key is missing from the plist,
		// the dictionary lookup throws.
		popupPause.SetActive (true);
		Dictionary<string,object> dict = (Dictionary<string,object>)Plist.readPlistSource(PlayerPrefs.GetString("KEY_CONTENT_PLIST"));
		PlayerPrefs.SetString ("AdsOnPause", dict ["AdsOnPause"].ToString ());
		string isShow = PlayerPrefs.GetString ("AdsOnPause");
		if (isShow == "ON") {
		}
	}
	/// <summary>
	/// Moves the counter it shares with PauseGame. After a pause that left it at 1, this call takes
	/// it to 2, sets timeScale back to 1 and resets it to 0. If the counter is 0 when this is
	/// called, time is frozen instead.
	/// </summary>
	public void ResumeGame()
	{
		settime += 1;
		if (settime == 1) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1f;
			settime = 0;
		}
	}
	public void QuitMission()
	{
		_gameMission.gameObject.SetActive(false);
	}
	/// <summary>
	/// Sends at most one customer per call and keeps the chain alive by scheduling its own next
	/// call with Invoke. Once the win or lose popup is showing, it returns without rescheduling,
	/// which ends the chain. Modes 1, 3, 4, 5, 9 and 11 to 15 stop at GameSetting.CUS_NUM
	/// customers. Modes 2, 6, 7, 8 and 10 have no cap. Any other isFinish value sends no one and
	/// schedules nothing.
	/// </summary>
	public void InitChar()
	{
		if (_gameWin.activeInHierarchy || _gameLose.activeInHierarchy)
			return;
		
		// Moves the spawn point forward and wraps it back to 0 once it passes 1.
		idSpawnpoint++;
		if (idSpawnpoint > 1)
		{
			idSpawnpoint = 0;
		}
		// Tutorials always use order slot 0 and spawn point 0.
		if (TutorialController.isTutorial || TutorialRes2.isTutorial)
		{
			idListOrder = 0;
			idSpawnpoint = 0;
		}
		switch (GameSetting.isFinish)
		{
			case 1: case 3: case 4: case 5: case 9: case 11: case 12: case 13: case 14: case 15:
				// When CountCus already equals CUS_NUM, nothing is scheduled, so the chain for a
				// counted level ends here.
				if (CountCus < GameSetting.CUS_NUM)
				{
					_checkInitCus = false;
					// Looks for any free slot among the four. This guarantees that the search loop
					// below finds one and ends.
					for (int i = 0; i < 4; i++)
					{
						if (ListOrders[i].GetComponent<ListOrder>().checkCus == false)
						{
							_checkInitCus = true;
							break;
						}
					}
					//check out init if Tutorial
					if (CheckOutInitCustomer())
					{
						// CheckOutInitCustomer holds back the tutorial's next customer. Retrying
						// every second lets that customer appear once the tutorial step allows it.
						Invoke("InitChar", 1f);
					} else if (_checkInitCus == true && !_CusBuyTime.activeInHierarchy)
					{
						// Walks the slots round-robin from idListOrder, wrapping from 3 to 0,
						// until it reaches the free one found above. For example, starting at 2
						// with only slot 1 free, it checks 2, 3, 0 and then 1.
						while(true)
						{
							if (ListOrders[idListOrder].GetComponent<ListOrder>().checkCus == false)
							{
								// The customer is parented to Background without keeping its world
								// position. It is then placed at the spawn point's local position
								// and moved to sibling index 0, so it is drawn behind the other
								// children.
								GameObject _cus = Instantiate(Player[_rand], Spawnpoints[idSpawnpoint].localPosition, Quaternion.identity) as GameObject;
								_cus.transform.SetParent(Background.transform, false);
								_cus.transform.localPosition = Spawnpoints[idSpawnpoint].localPosition;
								_cus.transform.SetSiblingIndex(0);
								_cus.GetComponent<PlayerController>()._target = ListOrders[idListOrder].transform;
								// indexCustomer is 1-based: prefab 0 gives 1.
								_cus.GetComponent<PlayerController>().indexCustomer = _rand + 1;
								// The next call is scheduled before CountCus grows, so sending the
								// last customer still schedules one more call. That call finds
								// CountCus equal to CUS_NUM and ends the chain.
								if (CountCus < GameSetting.CUS_NUM)
								{
									Invoke("InitChar", UnityEngine.Random.Range(GameSetting.ListTimeCusRandom[0], GameSetting.ListTimeCusRandom[1]));
								}
								CountCus++;
								if (CountCus == GameSetting.CUS_NUM)
								{
									closed.SetActive(true);
								}
								ListOrders[idListOrder].GetComponent<ListOrder>().checkCus = true;
								// The top bar shows how many customers are still to come. For
								// example, with CUS_NUM 10, the fourth customer leaves it at 6.
								TopBar.instance.txtCUS_NUM.text = (GameSetting.CUS_NUM - CountCus).ToString();
								TopBar.instance.numberCus = GameSetting.CUS_NUM - CountCus;
								TopBar.instance.updateProcess();
								_checkInitCus = false;
								break;
							}
							if (idListOrder < 3)
							{
								idListOrder++;
							}
							else
							{
								idListOrder = 0;
							}
						}
					}else
					{
						// Either no slot is free or the buy-time popup is open, so it tries again
						// in one second.
						Invoke("InitChar", 1f);
					}
				}
			break;
			// Timed modes use the same slot search, but every customer sent schedules another
			// call, and CountCus keeps growing without a limit.
			case 2: case 6: case 7: case 8: case 10:
				_checkInitCus = false;
				for (int i = 0; i < 4; i++)
				{
					if (ListOrders[i].GetComponent<ListOrder>().checkCus == false)
					{
						_checkInitCus = true;
						break;
					}
				}
				if (CheckOutInitCustomer())
				{
					Invoke("InitChar", 1f);
				} else if (_checkInitCus == true && !_CusBuyTime.activeInHierarchy)
				{
					while (true)
					{
						if (ListOrders[idListOrder].GetComponent<ListOrder>().checkCus == false)
						{
							GameObject _cus = Instantiate(Player[_rand], Spawnpoints[idSpawnpoint].localPosition, Quaternion.identity) as GameObject;
							_cus.transform.SetParent(Background.transform, false);
							_cus.transform.localPosition = Spawnpoints[idSpawnpoint].localPosition;
							_cus.transform.SetSiblingIndex(0);
							_cus.GetComponent<PlayerController>()._target = ListOrders[idListOrder].transform;
							_cus.GetComponent<PlayerController>().indexCustomer = _rand + 1;
							Invoke("InitChar", UnityEngine.Random.Range(GameSetting.ListTimeCusRandom[0], GameSetting.ListTimeCusRandom[1]));
							CountCus++;
							ListOrders[idListOrder].GetComponent<ListOrder>().checkCus = true;
							_checkInitCus = false;
							break;
						}
						if (idListOrder < 3)
						{
							idListOrder++;
						}
						else
						{
							idListOrder = 0;
						}
					}
				}else
				{
					Invoke("InitChar", 1f);
				}
			break;
		}
		// Runs even when no one was sent, so the spawn point and the prefab index both move on
		// every call. _rand wraps to 0 at Player.Length.
		idSpawnpoint++;
		_rand++;
		if (_rand >= Player.Length)
		{
			_rand = 0;
		}
	}
	
	/// <summary>
	/// Every frame, the combo timer grows by the frame's time and the level's end conditions are
	/// checked.
	/// </summary>
	void Update()
	{
		coutTimeCombo += Time.deltaTime;
		CheckGameOver();
	}

	/// <summary>
	/// Decides the level's outcome each frame from the mode in GameSetting.isFinish. The goal is
	/// measured against GameSetting.STAR1: coins in modes 1, 2, 5, 6, 7, 8, 9 and 11, hearts in 3,
	/// 10, 13 and 15, and gems in 4, 12 and 14. Counted modes end when num_customer reaches
	/// CUS_NUM, and timed modes end when TIME_LEVEL reaches 0. Below the goal a buy popup opens, at
	/// or above it the win popup opens, and _StateGame stops either from reopening.
	/// </summary>
	private void CheckGameOver()
	{
		//Movement Focus
		if (GameSetting.isFinish == 1 || GameSetting.isFinish == 3 || GameSetting.isFinish == 4 || GameSetting.isFinish == 5 || GameSetting.isFinish == 9 || GameSetting.isFinish == 11 || GameSetting.isFinish == 12 || GameSetting.isFinish == 13 || GameSetting.isFinish == 14 || GameSetting.isFinish == 15)
		{
			// In counted modes, no result is judged while any customer is within 700 units of the
			// centre on x or while any of the first four coins is showing. The popup therefore
			// waits until the counter is clear.
			PlayerController[] listCus = FindObjectsOfType<PlayerController>();
			if (listCus.Length > 0)
			{
				for (int i = 0; i < listCus.Length; i++)
				{
					if (listCus[i].transform.localPosition.x < 700 && listCus[i].transform.localPosition.x > -700)
					{
						return;
					}
				}
			}
			for (int i = 0; i < 4; i++)
			{
				if (coins[i].activeInHierarchy)
				{
					return;
				}
			}
		}
		switch (GameSetting.isFinish)
		{
			case 1:
				// Example with CUS_NUM 10 and STAR1 100: after the tenth customer, 80 coins opens
				// the buy-customers popup and 120 coins opens the win popup. The win branch also
				// needs every customer to have been sent (CUS_NUM - CountCus == 0).
				if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Coins < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Coins >= GameSetting.STAR1 && !_StateGame && GameSetting.CUS_NUM - CountCus == 0 && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 2:
				// When the clock reaches 0 below the goal, the buy-time popup opens and the
				// customers still on screen are removed. At or above the goal, the coins on screen
				// are cleared and the win popup opens.
				if (GameSetting.TIME_LEVEL == 0 && GameSetting.Current_Coins < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuyTime.SetActive(true);
					_StateGame = true;
					RemoveCustomer();
				}
				else if (GameSetting.TIME_LEVEL == 0 && GameSetting.Current_Coins >= GameSetting.STAR1 && !_StateGame)
				{
					RemoveAllCoin();
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 3:
				if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Heart < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Heart >= GameSetting.STAR1 && !_StateGame && GameSetting.CUS_NUM - CountCus == 0 && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 4:
				if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Gems < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Gems >= GameSetting.STAR1 && !_StateGame && GameSetting.CUS_NUM - CountCus == 0 && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 5:
				// Extra loss rules are checked before the goal: hungry customers in modes 5, 8, 13
				// and 14, burnt food in modes 6 and 11, and recycle-bin items in modes 7, 9, 12
				// and 15. They are not latched by _StateGame, so the lose popup is set active
				// again every frame while the flag holds.
				if (PlayerController.hungry)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Coins < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Coins >= GameSetting.STAR1 && !_StateGame && GameSetting.CUS_NUM - CountCus == 0 && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 6:
				// Reads the burn flags of four DragButton classes. UpdateImage resets only the one
				// that matches the current level range.
				if(DragButton.isBurnt || DragButton1.isBurnt || DragButton3.isBurnt || DragButton4.isBurnt)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (GameSetting.TIME_LEVEL == 0 && GameSetting.Current_Coins < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuyTime.SetActive(true);
					_StateGame = true;
					RemoveCustomer();
				}
				else if (GameSetting.Current_Coins >= GameSetting.STAR1 && !_StateGame && GameSetting.TIME_LEVEL == 0)
				{
					RemoveAllCoin();
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 7:
				if (DragButton.ItemsRecycleBin || DragButton1.ItemsRecycleBin || DragButton3.ItemsRecycleBin || DragButton4.ItemsRecycleBin)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (GameSetting.TIME_LEVEL == 0 && GameSetting.Current_Coins < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuyTime.SetActive(true);
					_StateGame = true;
					RemoveCustomer();
				}
				else if (GameSetting.Current_Coins >= GameSetting.STAR1 && !_StateGame && GameSetting.TIME_LEVEL == 0)
				{
					RemoveAllCoin();
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 8:
				if (PlayerController.hungry)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (GameSetting.TIME_LEVEL == 0 && GameSetting.Current_Coins < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuyTime.SetActive(true);
					_StateGame = true;
					RemoveCustomer();
				}
				else if (GameSetting.Current_Coins >= GameSetting.STAR1 && !_StateGame && GameSetting.TIME_LEVEL == 0)
				{
					RemoveAllCoin();
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			// Modes 9 and 11 to 15 win on served customers alone, without the CountCus check that
			// modes 1, 3, 4 and 5 use.
			case 9:
				if (DragButton.ItemsRecycleBin || DragButton1.ItemsRecycleBin || DragButton3.ItemsRecycleBin || DragButton4.ItemsRecycleBin)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Coins < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Coins >= GameSetting.STAR1 && !_StateGame && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 10:
				if (GameSetting.TIME_LEVEL == 0 && GameSetting.Current_Heart < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuyTime.SetActive(true);
					_StateGame = true;
					RemoveCustomer();
				}
				else if (GameSetting.Current_Heart >= GameSetting.STAR1 && !_StateGame && GameSetting.TIME_LEVEL == 0)
				{
					RemoveAllCoin();
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 11:
				if (DragButton.isBurnt || DragButton1.isBurnt || DragButton3.isBurnt)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Coins < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Coins >= GameSetting.STAR1 && !_StateGame && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 12:
				if (DragButton.ItemsRecycleBin || DragButton1.ItemsRecycleBin || DragButton3.ItemsRecycleBin || DragButton4.ItemsRecycleBin)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Gems < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Gems >= GameSetting.STAR1 && !_StateGame && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 13:
				if (PlayerController.hungry)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Heart < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Heart >= GameSetting.STAR1 && !_StateGame && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 14:
				if (PlayerController.hungry)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Gems < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Gems >= GameSetting.STAR1 && !_StateGame && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
			case 15:
				if (DragButton.ItemsRecycleBin || DragButton1.ItemsRecycleBin || DragButton3.ItemsRecycleBin || DragButton4.ItemsRecycleBin)
				{
					_gameLose.SetActive(true);
					return;
				}
				else if (num_customer == GameSetting.CUS_NUM && GameSetting.Current_Heart < GameSetting.STAR1 && !_StateGame)
				{
					_CusBuy.SetActive(true);
					_StateGame = true;
				}
				else if (GameSetting.Current_Heart >= GameSetting.STAR1 && !_StateGame && num_customer == GameSetting.CUS_NUM)
				{
					_gameWin.SetActive(true);
					_StateGame = true;
				}
			break;
		}
	}

	//remove Coins do Main Character.
	public void RemoveAllCoin()
	{
		// Has CoinsEffect destroy each of the first four coins that is currently showing, so coins
		// must hold at least four entries.
		for (int i = 0; i < 4; i++)
		{
			if (coins[i].activeInHierarchy)
			{
				coins[i].GetComponent<CoinsEffect>().DestroyCoins();
			}
		}
	}

	//remove Customer do Main Character.
	public void RemoveCustomer()
	{
		// Finds every PlayerController in the scene at call time and has each one remove its
		// character. Customers sent afterwards are not affected.
		PlayerController[] listCus = FindObjectsOfType<PlayerController>();
		for (int i = 0; i < listCus.Length; i++)
		{
			listCus[i].RemoveCharacter();
		}
	}

	/// <summary>
	/// Returns true to hold back the next customer during tutorials. In the first tutorial, the
	/// second customer waits for step 6, the third waits for step 9, and none come from step 10 on.
	/// The second tutorial allows only one customer. Outside tutorials it always returns false.
	/// </summary>
	private bool CheckOutInitCustomer()
	{
		if (TutorialController.isTutorial && CountCus == 1 && TutorialController.CurrentStep != 6)
		{
			return true;
		}
		if (TutorialController.isTutorial && CountCus == 2 && TutorialController.CurrentStep != 9)
		{
			return true;
		}
		if (TutorialController.isTutorial == true && TutorialController.CurrentStep >= 10)
		{
			return true;
		}
		if (TutorialRes2.isTutorial && CountCus == 1)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// InvokeRepeating from OnEnable calls this every second. It lowers TIME_LEVEL by one unless it
	/// is already 0, the gold popup is open or the first tutorial is running, and it always
	/// refreshes the timer text. Because it stops at 0, CheckGameOver's TIME_LEVEL == 0 tests stay
	/// true once reached.
	/// </summary>
	private void CountDownTimer()
	{
		if (GameSetting.TIME_LEVEL > 0 && !goldPopup.activeInHierarchy && !TutorialController.isTutorial)
		{
			GameSetting.TIME_LEVEL--;
		}
		TopBar.instance.txtTimer.text = GameSetting.TIME_LEVEL.ToString();
	}
	/// <summary>
	/// Waits the given number of seconds, then loads the scene with build index idScene
	/// asynchronously and yields each frame until the load finishes.
	/// </summary>
	IEnumerator LoadNewScene(int time, int idScene)
	{
		yield return new WaitForSeconds(time);
		AsyncOperation async = SceneManager.LoadSceneAsync(idScene);

		while (!async.isDone)
		{
			yield return null;
		}
	}
	/// <summary>
	/// Starts the delayed scene load on this component. In the same call it puts a Loading prefab
	/// from Resources under the given transform, at the parent's origin and unit scale, and starts
	/// its Animlogo animation with timeLoad 5. The prefab needs a direct child named Animlogo that
	/// has a LoadingAnimation.
	/// </summary>
	public void loadingDay(Transform transform, int timeAnimation, int nextScene)
	{
		StartCoroutine(LoadNewScene(timeAnimation, nextScene));
		GameObject loading = Instantiate(Resources.Load("Loading")) as GameObject;
		loading.transform.SetParent(transform);
		loading.transform.localPosition = Vector3.zero;
		loading.transform.localScale = Vector3.one;
		loading.transform.FindChild("Animlogo").GetComponent<LoadingAnimation>().timeLoad = 5;
		loading.transform.FindChild("Animlogo").GetComponent<LoadingAnimation>().Animation();
	}
	/// <summary>
	/// Picks the restaurant by level range: 1-30, 31-70, 71-120, 121-160, 161-200, 201-240 or
	/// 241-280. It loads each Item icon from that restaurant's Resources folder with the stored
	/// upgrade tier in the path, so MeatUp 2 gives Upgrade/Up2/burgers. It then clears one
	/// DragButton class's burn and recycle-bin flags. Level 281 and above matches no branch and
	/// changes nothing.
	/// </summary>
	void UpdateImage()
	{
		if (GameSetting.Num_Levels < 31) {
			displayBG();
			Item1.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.MeatUp + "/burgers");
			Item2.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.SausageUp + "/hotdogs");
			Item3.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burgerbun");
			Item4.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.HotdogUp + "/hotdogbun");
			Item5.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.TomatoUp + "/tomato");
			Item6.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.LettuceUp + "/lettuce");
			Item7.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.CheeseUp + "/cheese");
			Item8.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.ChetkupUp + "/ketchup");
			Item9.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.MachineUp + "/Machine0");
			Item10.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.CokeUp + "/coke");
			UpgradeCoke ();

			DragButton.isBurnt = false;
			DragButton.ItemsRecycleBin = false;
		}
		else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71) {
			Item1.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.Cheese2Up + "/cheese");
			Item2.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.Meat2Up + "/meat");
			Item3.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.SaladUp + "/salad");
			Item4.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.GuacaoleUp + "/guacamole");
			Item5.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito");
			Item6.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco");
			Item7.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.ChilliUp + "/chilli");
			Item8.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.YorgurtUp + "/yogurt");
			Item9.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.MachineNachoUp + "/nacho_machine");
			Item10.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.Soda2Up + "/freezer");
			UpgradeCoke ();

			DragButton1.isBurnt = false;
			DragButton1.ItemsRecycleBin = false;
		}
		else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121) {
			Item1.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_Cheese2Up + "/cheese");
			Item2.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_Meat2Up + "/meat");
			Item3.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_SaladUp + "/salad");
			Item4.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_GuacaoleUp + "/guacamole");
			Item5.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito");
			Item6.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco");
			Item7.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_ChilliUp + "/chilli");
			Item8.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_YorgurtUp + "/yogurt");
			Item9.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_MachineNachoUp + "/nacho_machine");
			Item10.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_Soda2Up + "/freezer");
			UpgradeCoke ();
			DragButton3.isBurnt = false;
			DragButton3.ItemsRecycleBin = false;
		}
		else if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161) {
			Item1.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_Cheese2Up + "/cheese");
			Item2.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_Meat2Up + "/meat");
			Item3.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_SaladUp + "/salad");
			Item4.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_GuacaoleUp + "/guacamole");
			Item5.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito");
			Item6.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco");
			Item7.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_ChilliUp + "/chilli");
			Item8.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_YorgurtUp + "/yogurt");
			Item9.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_MachineNachoUp + "/nacho_machine");
			Item10.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_Soda2Up + "/freezer");
			UpgradeCoke ();
			DragButton4.isBurnt = false;
			DragButton4.ItemsRecycleBin = false;
		}
		else if (GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201) 
		{
			Item1.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_Cheese2Up + "/cheese");
			Item2.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_Meat2Up + "/meat");
			Item3.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_SaladUp + "/salad");
			Item4.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_GuacaoleUp + "/guacamole");
			Item5.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito");
			Item6.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco");
			Item7.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_ChilliUp + "/chilli");
			Item8.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_YorgurtUp + "/yogurt");
			Item9.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_MachineNachoUp + "/nacho_machine");
			Item10.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_Soda2Up + "/freezer");
			UpgradeCoke ();
			DragButton5.isBurnt = false;
			DragButton5.ItemsRecycleBin = false;
		}
		else if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 241) 
		{
			Item1.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_Cheese2Up + "/cheese");
			Item2.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_Meat2Up + "/meat");
			Item3.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_SaladUp + "/salad");
			Item4.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_GuacaoleUp + "/guacamole");
			Item5.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito");
			Item6.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco");
			Item7.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_ChilliUp + "/chilli");
			Item8.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_YorgurtUp + "/yogurt");
			Item9.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_MachineNachoUp + "/nacho_machine");
			Item10.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_Soda2Up + "/freezer");
			UpgradeCoke ();
			DragButton6.isBurnt = false;
			DragButton6.ItemsRecycleBin = false;
		}
		else if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 281) 
		{
			Item1.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_Cheese2Up + "/cheese");
			Item2.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_Meat2Up + "/meat");
			Item3.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_SaladUp + "/salad");
			Item4.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_GuacaoleUp + "/guacamole");
			Item5.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito");
			Item6.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco");
			Item7.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_ChilliUp + "/chilli");
			Item8.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_YorgurtUp + "/yogurt");
			Item9.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_MachineNachoUp + "/nacho_machine");
			Item10.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_Soda2Up + "/freezer");
			UpgradeCoke ();
			DragButton6.isBurnt = false;
			DragButton6.ItemsRecycleBin = false;
		}

	}
    /// <summary>
    /// Shows exactly one of Coke1, Coke2 and Coke3 for tier 1, 2 or 3 of the soda value that
    /// Restaurant_NR selects: CokeUp for 1, Soda2Up for 2, and R3_ to R7_Soda2Up for 3 to 7. A tier
    /// outside 1 to 3, or a Restaurant_NR outside 1 to 7, leaves all three as they were.
    /// </summary>
    void UpgradeCoke()
    {
        if (Restaurant_NR == 1)
        {
            switch (GameSetting.CokeUp)
            {
                case 1:
                    Coke1.SetActive(true);
                    Coke2.SetActive(false);
                    Coke3.SetActive(false);
                    break;

                case 2:
                    Coke1.SetActive(false);
                    Coke2.SetActive(true);
                    Coke3.SetActive(false);
                    break;

                case 3:
                    Coke1.SetActive(false);
                    Coke2.SetActive(false);
                    Coke3.SetActive(true);
                    break;
            }
        }
        else if (Restaurant_NR == 2)
        {
            switch (GameSetting.Soda2Up)
            {
                case 1:
                    Coke1.SetActive(true);
                    Coke2.SetActive(false);
                    Coke3.SetActive(false);
                    break;

                case 2:
                    Coke1.SetActive(false);
                    Coke2.SetActive(true);
                    Coke3.SetActive(false);
                    break;

                case 3:
                    Coke1.SetActive(false);
                    Coke2.SetActive(false);
                    Coke3.SetActive(true);
                    break;
            }
        }
        else if (Restaurant_NR == 3)
        {
            switch (GameSetting.R3_Soda2Up)
            {
                case 1:
                    Coke1.SetActive(true);
                    Coke2.SetActive(false);
                    Coke3.SetActive(false);
                    break;

                case 2:
                    Coke1.SetActive(false);
                    Coke2.SetActive(true);
                    Coke3.SetActive(false);
                    break;

                case 3:
                    Coke1.SetActive(false);
                    Coke2.SetActive(false);
                    Coke3.SetActive(true);
                    break;
            }
        }
        else if (Restaurant_NR == 4)
        {
            switch (GameSetting.R4_Soda2Up)
            {
                case 1:
                    Coke1.SetActive(true);
                    Coke2.SetActive(false);
                    Coke3.SetActive(false);
                    break;

                case 2:
                    Coke1.SetActive(false);
                    Coke2.SetActive(true);
                    Coke3.SetActive(false);
                    break;

                case 3:
                    Coke1.SetActive(false);
                    Coke2.SetActive(false);
                    Coke3.SetActive(true);
                    break;
            }
        }
		else if (Restaurant_NR == 5) 
		{
			switch (GameSetting.R5_Soda2Up)
			{
			case 1:
				Coke1.SetActive(true);
				Coke2.SetActive(false);
				Coke3.SetActive(false);
				break;

			case 2:
				Coke1.SetActive(false);
				Coke2.SetActive(true);
				Coke3.SetActive(false);
				break;

			case 3:
				Coke1.SetActive(false);
				Coke2.SetActive(false);
				Coke3.SetActive(true);
				break;
			}
		}
		else if (Restaurant_NR == 6) 
		{
			switch (GameSetting.R6_Soda2Up)
			{
			case 1:
				Coke1.SetActive(true);
				Coke2.SetActive(false);
				Coke3.SetActive(false);
				break;

			case 2:
				Coke1.SetActive(false);
				Coke2.SetActive(true);
				Coke3.SetActive(false);
				break;

			case 3:
				Coke1.SetActive(false);
				Coke2.SetActive(false);
				Coke3.SetActive(true);
				break;
			}
		}
		else if (Restaurant_NR == 7) 
		{
			switch (GameSetting.R7_Soda2Up)
			{
			case 1:
				Coke1.SetActive(true);
				Coke2.SetActive(false);
				Coke3.SetActive(false);
				break;

			case 2:
				Coke1.SetActive(false);
				Coke2.SetActive(true);
				Coke3.SetActive(false);
				break;

			case 3:
				Coke1.SetActive(false);
				Coke2.SetActive(false);
				Coke3.SetActive(true);
				break;
			}
		}
    }
	/// <summary>
	/// At a given game-over count, decides whether to queue the rating popup or pass on to
	/// showSbrOrAds with the sum of the stored lost and won counts. Once isAlreadyRateGame exists,
	/// it always passes on. Otherwise it copies the rate settings from the plist text into
	/// PlayerPrefs. With CanRate_ set to YES, it rates on multiples of rateCounter1 up to twice
	/// that value, and after that every rateCounter2 counts, measured from rateCounter1.
	/// </summary>
	public void showRateCouter(int numberGameover){
		Dictionary<string,object> dict = (Dictionary<string,object>)Plist.readPlistSource(PlayerPrefs.GetString("KEY_CONTENT_PLIST"));
		if (PlayerPrefs.HasKey ("isAlreadyRateGame")) {
			Debug.Log ("i'm rated this game");

			showSbrOrAds (PlayerPrefs.GetInt ("indextGameLost") + PlayerPrefs.GetInt ("IndextGameWin"));

		} else {
			PlayerPrefs.SetString ("rateCounter1", dict ["rateCounter1"].ToString ());
			PlayerPrefs.SetString ("rateCounter2", dict ["rateCounter2"].ToString ());
			PlayerPrefs.SetString ("CanRate_", dict ["CanRate_"].ToString ());
			PlayerPrefs.SetString ("RateSystem", dict ["RateSystem"].ToString ());
			// int.Parse throws on text that is not a whole number, and a zero counter makes the %
			// below throw DivideByZeroException.
			int num1 = int.Parse (PlayerPrefs.GetString ("rateCounter1"));
			int num2 = int.Parse (PlayerPrefs.GetString ("rateCounter2"));
			string isShow = PlayerPrefs.GetString ("CanRate_");
			string Rate = PlayerPrefs.GetString ("RateSystem");;
			Debug.Log ("RateSystem ======== " + Rate);
			PlayerPrefs.SetString ("rateText", dict ["rateText"].ToString ());
			PlayerPrefs.SetString ("rateTextStand", dict ["rateTextStand"].ToString ());
			if (isShow == "YES") {
				// Example with rateCounter1 3 and rateCounter2 5: counts 3, 6, 8 and 13 rate,
				// while 1, 2, 4, 5 and 7 go to showSbrOrAds. For a count of 0, the C# remainder
				// (0-3)%5 is -3, so it also passes on.
				if (numberGameover > 0 && numberGameover <= 2 * num1) {
					if (numberGameover % num1 == 0) {
						// ON sets RatingManager.showRateStand to false and OFF sets it to true;
						// any other value leaves it as it was.
						if (Rate == "ON") {
							RatingManager.showRateStand = false;
						}
						if (Rate == "OFF") {
							RatingManager.showRateStand = true;
						}
						ShowRate ();
					} else {
						showSbrOrAds (PlayerPrefs.GetInt ("indextGameLost") + PlayerPrefs.GetInt ("IndextGameWin"));
					}
				} else if ((numberGameover - num1) % num2 == 0) {
					if (Rate == "ON") {
						RatingManager.showRateStand = false;
					}
					if (Rate == "OFF") {

						RatingManager.showRateStand = true;
					}
					ShowRate ();
				} else {
					showSbrOrAds (PlayerPrefs.GetInt ("indextGameLost") + PlayerPrefs.GetInt ("IndextGameWin"));
				}
			} else {
				showSbrOrAds (PlayerPrefs.GetInt ("indextGameLost") + PlayerPrefs.GetInt ("IndextGameWin"));
			}
		}

	}
	/// <summary>
	/// Only queues the popup; GameWin opens it on its next call.
	/// </summary>
	public void ShowRate()
	{
		hasRate = true;
	}
	/// <summary>
	/// Instantiates the Prefab/Rating resource as a child of this object, at its origin and unit
	/// scale, and activates it.
	/// </summary>
	public void ShowRatePopUp()
	{
		GameObject popup = Instantiate(Resources.Load("Prefab/Rating")) as GameObject;
		popup.transform.SetParent(this.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;
		popup.SetActive(true);
	}
	/// <summary>
	/// Builds the same Prefab/Rating popup in the same way as ShowRatePopUp.
	/// </summary>
	public void showRateStand(){
		GameObject popup = Instantiate(Resources.Load("Prefab/Rating")) as GameObject;
		popup.transform.SetParent(this.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;
		popup.SetActive(true);
	}
	/// <summary>
	/// Queues at most one of a starter-pack offer or a game-over ad, using the plist's SPShowEvery
	/// and AdsShowEvery intervals. It does nothing once is_buy_starter_pack is saved. The starter
	/// pack takes precedence: with SPShowEvery 5 and AdsShowEvery 3, count 15 queues the pack and
	/// count 9 queues the ad. If the pack is due but SkeletonIRVExample.HasInternet is false,
	/// nothing is queued, not even the ad. The ad is also skipped once buyAnyThing is saved.
	/// </summary>
	public void showSbrOrAds(int indexGameOver){
		Dictionary<string,object> dict = (Dictionary<string,object>)Plist.readPlistSource(PlayerPrefs.GetString("KEY_CONTENT_PLIST"));
		if (PlayerPrefs.HasKey ("is_buy_starter_pack")) {
			Debug.Log ("i'm BuyStarterpack this game");
			return;
		}
		PlayerPrefs.SetString ("AdsShowEvery", dict ["AdsShowEvery"].ToString ());
		PlayerPrefs.SetString ("SPShowEvery", dict ["SPShowEvery"].ToString ());
		if (indexGameOver > 0 && indexGameOver % int.Parse (PlayerPrefs.GetString ("SPShowEvery")) == 0) {
			if (SkeletonIRVExample.HasInternet ()) {
				hasStaterPack = true;
				Debug.Log ("show SP");
			}
		} else if (indexGameOver > 0 && indexGameOver % int.Parse (PlayerPrefs.GetString ("AdsShowEvery")) == 0) {
			if (PlayerPrefs.HasKey ("buyAnyThing")) {
				return;
			}
			showAdsGameoverLoading = true;

		}
	}
	/// <summary>
	/// Clears the flag set by showSbrOrAds and logs it.
	/// </summary>
	public void ShowAdsLoading(){
		if (showAdsGameoverLoading) {
			showAdsGameoverLoading = false;
			Debug.Log ("ShowAdsLoading-------------------" + showAdsGameoverLoading);
		}
	}
	/// <summary>
	/// Opens the first milestone popup under this object and saves stage 1, which makes GameWin's
	/// level-70 popup the next one eligible.
	/// </summary>
	void showCongratualation(){
		GameObject popup = Instantiate(Resources.Load("Prefab/Congratualation")) as GameObject;
		popup.transform.SetParent(this.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;
		popup.SetActive(true);
		PlayerPrefs.SetInt ("is_show_congrast", 1);
	}
	/// <summary>
	/// Opens the second milestone popup and saves stage 2 for GameWin's level-120 check.
	/// </summary>
	void showCongratualation2(){
		GameObject popup = Instantiate(Resources.Load("Prefab/Congratualation2")) as GameObject;
		popup.transform.SetParent(this.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;
		popup.SetActive(true);
		PlayerPrefs.SetInt ("is_show_congrast", 2);
	}
	/// <summary>
	/// Opens the third milestone popup and saves stage 3 for the level-160 check.
	/// </summary>
	void showCongratualation3(){
		GameObject popup = Instantiate(Resources.Load("Prefab/Congratualation3")) as GameObject;
		popup.transform.SetParent(this.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;
		popup.SetActive(true);
		PlayerPrefs.SetInt ("is_show_congrast", 3);
	}
	/// <summary>
	/// Opens the fourth milestone popup and saves stage 4 for the level-200 check.
	/// </summary>
	void showCongratualation4(){
		GameObject popup = Instantiate(Resources.Load("Prefab/Congratualation4")) as GameObject;
		popup.transform.SetParent(this.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;
		popup.SetActive(true);
		PlayerPrefs.SetInt ("is_show_congrast", 4);
	}
	/// <summary>
	/// Opens the fifth milestone popup and saves stage 5 for the level-240 check.
	/// </summary>
	void showCongratualation5(){
		GameObject popup = Instantiate(Resources.Load("Prefab/Congratualation5")) as GameObject;
		popup.transform.SetParent(this.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;
		popup.SetActive(true);
		PlayerPrefs.SetInt ("is_show_congrast", 5);
	}
	/// <summary>
	/// Opens the last milestone popup and saves stage 6, which none of GameWin's milestone checks
	/// match, so no further milestone popups appear.
	/// </summary>
	void showCongratualation6(){
		GameObject popup = Instantiate(Resources.Load("Prefab/Congratualation6")) as GameObject;
		popup.transform.SetParent(this.transform);
		popup.transform.localPosition = Vector3.zero;
		popup.transform.localScale = Vector3.one;
		popup.SetActive(true);
		PlayerPrefs.SetInt ("is_show_congrast", 6);
	}
}
