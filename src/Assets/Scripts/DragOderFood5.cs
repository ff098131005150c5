/*
 * Handles taps on a finished dish in restaurant 5 and routes it to a waiting customer or to the
 * bin. A tap on a dish with a nonzero idFood prices it from GameSetting, finds tagged customers
 * whose order holds that id and serves the one with the most time left. Serving spawns a flying
 * food effect, clears the dish and its pan slot in GameManage, and pays coins, gems or hearts
 * according to GameSetting.isFinish. When no customer wants the dish, two taps within half a
 * second throw a burrito or taco away. Each serve also advances a shared static combo counter kept
 * on GameManage.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class DragOderFood5 : MonoBehaviour, IPointerClickHandler {

	/// <summary>
	/// Picks which pan dictionary in GameManage is freed and which payout branch runs after a
	/// serve.
	/// </summary>
	public ListFood _listFoodOrder;
	public enum ListFood
	{ 
		BurritoOrder  = 0,
		TacoOrder = 1,
		Coke = 2,
		Nacho = 3
	}
	/// <summary>
	/// Holds the served item's id; 0 marks an empty dish, and every click branch except the tap
	/// timer reset is gated on or ends by setting it to 0.
	/// </summary>
	public int idFood;
	/// <summary>
	/// Suffix for the "Hotdog" key in SetState_ListDish_Hotdog that is reset when a taco leaves
	/// this dish.
	/// </summary>
	public int PanSucsageID;
	/// <summary>
	/// Suffix for the "Bugger" key in SetState_ListDish_Bugger that is reset when a burrito leaves
	/// this dish.
	/// </summary>
	public int PanMeatID;
	/// <summary>
	/// Largest _timeLeft seen so far while choosing a customer; reset to 0 on each serve.
	/// </summary>
	private float min;
	/// <summary>
	/// Candidate customers for the current tap; filled and then cleared within a single click.
	/// </summary>
	public List<GameObject> _listObjet;
	private int idCus;
	protected GameManage _manage;
	/// <summary>
	/// Looks up the GameManage on the object tagged "GameController" on first use and caches it, so
	/// later reads skip the scene search.
	/// </summary>
	protected GameManage Manage
	{
		get
		{
			if (_manage == null) 
			{
				_manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage> ();
			}
			return _manage;
		}
	}
	/// <summary>
	/// Sum of ingredient prices for the current idFood; an id with no case keeps the value from the
	/// previous tap.
	/// </summary>
	protected int PriceFood;

	void Start()
	{
		_listObjet = new List<GameObject>();
	}
	private float timeTap;
	/// <summary>
	/// Accumulates seconds since the last timer reset, which the click handler compares against 0.5
	/// to detect a double tap.
	/// </summary>
	void Update()
	{
		timeTap += Time.deltaTime;
	}
	public void OnPointerClick (PointerEventData eventData){

		if (idFood != 0) 
		{


			 
						// Each id maps to a fixed set of prices; for example 30002 adds burrito,
						// cheese and salad, and 30013 is the nacho price alone.
						switch (this.idFood) {
						case 30001:
			PriceFood = GameSetting.R5_PriceBurrito +  GameSetting.R5_PriceCheese ;

							break;
						case 30002:
				PriceFood = GameSetting.R5_PriceBurrito +  GameSetting.R5_PriceCheese + GameSetting.R5_PriceSalad;

							break;
						case 30003:
				PriceFood = GameSetting.R5_PriceBurrito +  GameSetting.R5_PriceCheese + GameSetting.R5_PriceSalad + GameSetting.R5_PriceGuacaole;

							break;
						case 30004:
				PriceFood = GameSetting.R5_PriceBurrito +  GameSetting.R5_PriceCheese + GameSetting.R5_PriceSalad + GameSetting.R5_PriceGuacaole + GameSetting.R5_PriceChilli;
							break;
						case 30005:
				PriceFood = GameSetting.R5_PriceBurrito +  GameSetting.R5_PriceCheese + GameSetting.R5_PriceSalad + GameSetting.R5_PriceGuacaole + GameSetting.R5_PriceChilli + GameSetting.R5_PriceYorgurt;

							break;
						case 30006:
				PriceFood = GameSetting.R5_PriceBurrito +  GameSetting.R5_PriceCheese + GameSetting.R5_PriceSalad + GameSetting.R5_PriceYorgurt;

							break;
						case 30007:
				PriceFood = GameSetting.R5_PriceTaco +  GameSetting.R5_PriceMeat2;

							break;
						case 30008:
				PriceFood = GameSetting.R5_PriceTaco +  GameSetting.R5_PriceMeat2 + GameSetting.R5_PriceSalad;

							break;
						case 30009:
				PriceFood = GameSetting.R5_PriceTaco +  GameSetting.R5_PriceMeat2 + GameSetting.R5_PriceSalad + GameSetting.R5_PriceGuacaole;

							break;
						case 30010:
				PriceFood = GameSetting.R5_PriceTaco +  GameSetting.R5_PriceMeat2 + GameSetting.R5_PriceSalad + GameSetting.R5_PriceGuacaole + GameSetting.R5_PriceChilli;

							break;
						case 30011:
				PriceFood = GameSetting.R5_PriceTaco +  GameSetting.R5_PriceMeat2 + GameSetting.R5_PriceSalad + GameSetting.R5_PriceGuacaole + GameSetting.R5_PriceChilli + GameSetting.R5_PriceYorgurt;

							break;
						case 30012:
				PriceFood = GameSetting.R5_PriceSoda2;


							break;
						case 30013:
				PriceFood = GameSetting.R5_PriceNacho;


							break;
						};

			// Adds each customer whose idFood array contains this dish's id; the break keeps one
			// customer from being added twice.
			GameObject[] customer = GameObject.FindGameObjectsWithTag ("Player");
			for (int i = 0; i < customer.Length; i++) {
				for (int j = 0; j < customer [i].GetComponent<PlayerController>().idFood.Length; j++) {
					if (customer [i].GetComponent<PlayerController>().idFood [j] == this.idFood) {
						_listObjet.Add (customer [i]);
						break;
					}
				}
			}
			if (_listObjet.Count > 0) {
				min = 0f;
				idCus = 0;
				// Keeps the customer with the largest _timeLeft: times 3.2 and 7.5 give idCus 1.
				// If no time is above 0, idCus stays 0.
				for (int i = 0; i < _listObjet.Count; i++) {
					if (_listObjet [i] != null && (min < _listObjet [i].GetComponent<PlayerController> ()._timeLeft)) {
						min = _listObjet [i].GetComponent<PlayerController> ()._timeLeft;
						idCus = i;
					}
				}
				// Only the first matching slot is filled, because the break at the end of this
				// block leaves the loop, so one dish serves one item.
				for (int i = 0; i < _listObjet [idCus].GetComponent<PlayerController> ().idFood.Length; i++) {
					if (_listObjet [idCus].GetComponent<PlayerController> ().idFood [i] == this.idFood) {
						_listObjet [idCus].GetComponent<PlayerController> ().idFood [i] = 0;
						_listObjet [idCus].GetComponent<PlayerController> ().OrderSussuce (i);
						Vector3 camMos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
						// Turns the id into a prefab suffix: 30007 loads "Food7".
						int nameEffect = idFood - 30000;
						GameObject Food = Instantiate (Resources.Load ("Downloaded Map2/OrderEffect5/Food" + nameEffect), new Vector3 (camMos.x, camMos.y, 0), Quaternion.identity) as GameObject;
						Food.transform.SetParent (this.transform);
						// During the tutorial the effect is moved three levels up instead of
						// staying under the dish.
						if (TutorialRes5.isTutorial) {
							Food.transform.SetParent (this.transform.parent.parent.parent);
						}
						Food.transform.localScale = Vector3.one;
						// The nacho effect is placed beside the dish, under the same parent and at
						// the same local position.
						if (this.idFood == 30013)
						{
							Food.transform.SetParent (this.transform.parent);
							Food.transform.localPosition = this.transform.localPosition;
						}
						Food.GetComponent<MoveOrder> ()._target = _listObjet [idCus].transform;

						// Empties the dish visual. A glass is refilled by swapping its sprite and
						// restarting its Clock timer at TimeSoda, or at half that with fast
						// cooking on.
						if (this.transform.FindChild ("Burrito") != null) {
							this.transform.FindChild ("Burrito").gameObject.SetActive (false);
						} else if (this.transform.FindChild ("Taco") != null) {
							this.transform.FindChild ("Taco").gameObject.SetActive (false);
						} else if (this.transform.FindChild ("Glass") != null) {
							this.transform.FindChild ("Glass").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_Soda2Up + "/tea0");
							GameObject _timeobj = this.transform.FindChild ("Clock").gameObject;
							_timeobj.SetActive (true);
							_timeobj.GetComponent<TimeCooking5> ()._timeNum = GameSetting.TimeSoda;
							if (GameConstan.fastCooking) {
								_timeobj.GetComponent<TimeCooking5> ()._timeNum = GameSetting.TimeSoda / 2f;
							}
						}
						else if (this.idFood == 30013)
						{
							// Frees the fryer slot keyed "Fried" plus the Fried component's index,
							// then hides the image and clears the id.
							int index = this.gameObject.GetComponent<Fried> ().index;
							Manage.List_Fried ["Fried"+index] = 0;

							this.gameObject.GetComponent<Image> ().enabled = false;
							this.idFood = 0;
						}


						// Checks only slots 0 to 2, so the customer's idFood array must have at
						// least three entries. When all three are zero, the customer is retagged
						// so later searches for "Player" skip them.
						if (_listObjet [idCus].GetComponent<PlayerController> ().idFood [0] == 0 && _listObjet [idCus].GetComponent<PlayerController> ().idFood [1] == 0 && _listObjet [idCus].GetComponent<PlayerController> ().idFood [2] == 0) {
							_listObjet [idCus].GetComponent<PlayerController> ().OrderDone ();

							_listObjet [idCus].tag = "PlayerDone";
							// Heart customers add a heart as well as coins; others get coins only.
							// Both pay only in the isFinish modes 3, 10, 13 and 15.
							if(_listObjet[idCus].GetComponent<PlayerController>().isHeart)
							{
								CaculatorHeart();
							}
							else
							{
								CaculatorGameEnd();
							}

						}

                        // Burrito and taco dishes also release their pan slot. Every kind then
                        // calls CaculatorCoins and clears idFood, so the next tap on an empty dish
                        // does nothing but play the sound.
                        switch (_listFoodOrder) {
                            case ListFood.BurritoOrder:
                                {
                                    Manage.SetState_ListDish_Bugger["Bugger" + PanMeatID] = 0;
                                    CaculatorCoins();
                                    this.idFood = 0;

                                    break;
                                }
                            case ListFood.TacoOrder:
                                {
                                    Manage.SetState_ListDish_Hotdog["Hotdog" + PanSucsageID] = 0;
                                    CaculatorCoins();
                                    this.idFood = 0;
                                    break;
                                }
                            case ListFood.Coke:
                                {
                                    CaculatorCoins();
                                    idFood = 0;
                                    break;
                                }
                            case ListFood.Nacho:
                                {
                                    CaculatorCoins();
                                    this.idFood = 0;
                                    break;
                                }
                        }
						/////// if nó là tutorial.
						if(TutorialRes5.isTutorial)
						{
							// Level 161 finishes the Day1 tutorial and hides the burrito on the
							// first tutorial dish; any other level finishes Day2 and hides the
							// taco.
							if(GameSetting.Num_Levels >= 161 &&  GameSetting.Num_Levels < 162)
							{
								
								TutorialRes5.instance.FinishTutorial("TutorialRes5Day1");
								TutorialRes5.instance.btnDish1.transform.FindChild("Burrito").gameObject.SetActive(false);
							}
							else
							{
								
								TutorialRes5.instance.FinishTutorial("TutorialRes5Day2");
								TutorialRes5.instance.btnDish2.transform.FindChild("Taco").gameObject.SetActive(false);
							}
						}

					break;

					}
				}

				// A serve more than one second after the last one restarts the chain at 1;
				// otherwise the count rises. Counts 3 and 4 spawn a combo badge, and 5 spawns the
				// last badge and resets the count to 0.
				if (GameManage.coutTimeCombo > 1f && GameManage.coutCombo > 0) {
					GameManage.coutCombo = 1;
				} else if (GameManage.coutTimeCombo <= 1f || GameManage.coutCombo == 0) {
					GameManage.coutCombo++;
					if (GameManage.coutCombo == 3) {
						CallCombo ( _listObjet [idCus].gameObject, 3);
					} else if (GameManage.coutCombo == 4) {
						// Resets the numberCombo of one ComboController in the scene before
						// showing the 4 badge; at 5 every ComboController is reset.
						ComboController com = GameObject.FindObjectOfType<ComboController>();
						if (com) {
							com.numberCombo = 0;
						}
						CallCombo ( _listObjet [idCus].gameObject, 4);
					} else if (GameManage.coutCombo == 5) {
						GameManage.coutCombo = 0;
						ComboController[] comAll = GameObject.FindObjectsOfType<ComboController>();
						if (comAll.Length > 0) {
							for (int i = 0; i < comAll.Length; i++) {
								comAll [i].numberCombo = 0;
							}
						}

						CallCombo ( _listObjet [idCus].gameObject, 5);
					}
				} else {
					GameManage.coutCombo = 0;
				}

				// Restarts the combo window and empties the candidate list so the next tap
				// searches again.
				GameManage.coutTimeCombo = 0f;
				_listObjet.Clear ();
		} else if(timeTap>= 0.5f){
			timeTap = 0f;
			}
			else 
			{
				if (this.transform.FindChild ("Burrito") != null) 
				{
					this.idFood = 0;
				Manage.SetState_ListDish_Bugger["Bugger" + PanMeatID] = 0;

					this.transform.FindChild ("Burrito").gameObject.SetActive (false);
					Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
					SoundManager.instance.SoundRecycleBin();

				} else if (this.transform.FindChild ("Taco") != null) {
					this.idFood = 0;
					Manage.SetState_ListDish_Hotdog ["Hotdog" + PanSucsageID] = 0;
					this.transform.FindChild ("Taco").gameObject.SetActive (false);
					Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
					SoundManager.instance.SoundRecycleBin();
				}
			}
		}
		// Runs on every click, whatever branch was taken.
		SoundManager.instance.Sound_TapFood ();

	}

	/// <summary>
	/// Pays PriceFood in coins and XP for each dish served, with a gem in modes 4, 12 and 14. Modes
	/// 3, 10, 13 and 15 have no case here, so they are paid only through the order-complete
	/// methods, using the price of the last dish.
	/// </summary>
	private void CaculatorCoins()
	{
		switch(GameSetting.isFinish)
		{
			
		case 1:
		case 2:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
			case 11:
				
				GameSetting.Current_Coins += PriceFood;
				TopBar.instance.updateProgressCoin();
				TopBar.instance.updateProcessXP(PriceFood);
			break;
		    case 4:
			case 12:
			case 14:
			GameSetting.Current_Gems ++ ;
				GameSetting.Current_Coins += PriceFood;
				TopBar.instance.updateProcessXP(PriceFood);
				TopBar.instance.updateProgressGem();
			break;
       	}
	}

	/// <summary>
	/// Adds one heart plus the last dish's coins and XP, for the heart modes only.
	/// </summary>
	private void CaculatorHeart()
	{
		switch(GameSetting.isFinish)
		{
		case 10:
		case 13:
			case 15:
				case 3:
			GameSetting.Current_Heart ++;
			GameSetting.Current_Coins += PriceFood;
			TopBar.instance.updateProcessXP(PriceFood);
			TopBar.instance.updateProgressHeart();
			break;
		}
	}
	private void CaculatorGameEnd()
	{
		switch(GameSetting.isFinish)
		{
		
		case 10:
		case 13:
		case 15:
		case 3:
			GameSetting.Current_Coins += PriceFood;
			TopBar.instance.updateProcessXP(PriceFood);
			break;
		}
	}

	/// <summary>
	/// After the delay, spawns a combo badge only if coutCombo still equals number, so a count that
	/// moved on in the meantime shows nothing.
	/// </summary>
	IEnumerator comboStar(GameObject g, float time , int number)
	{
		yield return new WaitForSeconds(time);
		print (g.name);
		if (GameManage.coutCombo == number) {
			GameObject _go = Instantiate (Resources.Load ("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
			_go.transform.parent = g.transform.parent;
			_go.transform.localScale = Vector3.one;
			_go.transform.localPosition = g.transform.localPosition;
			_go.GetComponent<ComboController> ().numberCombo = number;
			_go.SetActive (true);
		}
	}

	/// <summary>
	/// Spawns the combo prefab as a sibling of the customer at the customer's local position,
	/// carrying the combo number.
	/// </summary>
	void CallCombo(GameObject g, int number)
	{
		GameObject _go = Instantiate (Resources.Load ("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
		_go.transform.SetParent(g.transform.parent);
		_go.transform.localScale = Vector3.one;
		_go.transform.localPosition = g.transform.localPosition;
		_go.GetComponent<ComboController> ().numberCombo = number;
		_go.SetActive (true);

	}
}
