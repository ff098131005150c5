/*
 * Handles taps on a prepared restaurant-7 dish. A tap prices the dish from its idFood code, then
 * looks for a matching customer among objects tagged "Player" whose PlayerController.idFood array
 * holds that code, and serves the one with the most _timeLeft. Serving clears that order slot and
 * sends an effect to the customer. It then empties or refills the dish and pays out, through
 * CaculatorHeart or CaculatorGameEnd as well when the whole order is complete. Each serve also
 * advances the static combo counters in GameManage. When no customer wants the dish, two taps
 * close together throw a burrito or taco into the recycle bin.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.UI;

public class DragOderFood7 : MonoBehaviour, IPointerClickHandler {
		public enum ListFood
		{
				BurritoOrder = 0,
				TacoOrder = 1,
				Coke = 2,
				Nacho=3

		}
		/// <summary>
		/// Chooses which GameManage dish-state dictionary is cleared after a serve; Coke and Nacho
		/// clear none.
		/// </summary>
		public ListFood _listFoodOrder;
		/// <summary>
		/// Zero means the dish is empty and taps are ignored; served codes run from 50001 to 50013.
		/// </summary>
		public int idFood;
		/// <summary>
		/// Appended to "Hotdog" to key Manage.SetState_ListDish_Hotdog when a taco leaves this
		/// dish.
		/// </summary>
		public int PanSucsageID;
		/// <summary>
		/// Appended to "Bugger" to key Manage.SetState_ListDish_Bugger when a burrito leaves this
		/// dish.
		/// </summary>
		public int PanMeatID;
		float min;
		/// <summary>
		/// Filled with matching customers on each tap and cleared after a serve.
		/// </summary>
		public List<GameObject> _listObjet;
		int idCus;


		//Variable
		protected GameManage _manage;
		protected int PriceFood;
		/// <summary>
		/// Seconds since the last reset, grown in Update; used to detect a quick second tap.
		/// </summary>
		private float timeTap = 0f;

		// Use this for initialization
		void Start ()
		{
				_listObjet = new List<GameObject> ();

		}
 
		/// <summary>
		/// Finds the GameManage on the object tagged "GameController" on first use and caches it.
		/// </summary>
		protected GameManage Manage {
				get { 
						if (_manage == null) {
								_manage = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameManage> ();
						}
						return _manage;
				}
		
		}

		// Update is called once per frame
		void Update ()
		{
	
        timeTap += Time.deltaTime;
		}

		public void OnPointerClick (PointerEventData eventData)          
		{
				if (idFood == 0) {
						return;
				}
				// Price is the sum of the item's parts, e.g. 50003 costs R7_PriceBurrito +
				// R7_PriceCheese + R7_PriceSalad + R7_PriceGuacaole; any other code leaves
				// PriceFood unchanged.
				switch (idFood) {
				case 50001:
						PriceFood = GameSetting.R7_PriceBurrito + GameSetting.R7_PriceCheese;
						break;
				case 50002:
						PriceFood = GameSetting.R7_PriceBurrito + GameSetting.R7_PriceCheese + GameSetting.R7_PriceSalad;
						break;
				case 50003:
						PriceFood = GameSetting.R7_PriceBurrito + GameSetting.R7_PriceCheese + GameSetting.R7_PriceSalad + GameSetting.R7_PriceGuacaole;
						break;	
				case 50004:
						PriceFood = GameSetting.R7_PriceBurrito + GameSetting.R7_PriceCheese + GameSetting.R7_PriceSalad + GameSetting.R7_PriceGuacaole + GameSetting.R7_PriceChilli;
						break;	
				case 50005:
						PriceFood = GameSetting.R7_PriceBurrito + GameSetting.R7_PriceCheese + GameSetting.R7_PriceSalad + GameSetting.R7_PriceGuacaole + GameSetting.R7_PriceChilli + GameSetting.R7_PriceYorgurt;
						break;	
				case 50006:
						PriceFood = GameSetting.R7_PriceBurrito + GameSetting.R7_PriceCheese + GameSetting.R7_PriceSalad + GameSetting.R7_PriceYorgurt;
						break;						
				case 50007:
						PriceFood = GameSetting.R7_PriceTaco + GameSetting.R7_PriceMeat2;
						break;
				case 50008:
						PriceFood = GameSetting.R7_PriceTaco + GameSetting.R7_PriceMeat2 + GameSetting.R7_PriceSalad;
						break;
				case 50009:
						PriceFood = GameSetting.R7_PriceTaco + GameSetting.R7_PriceMeat2 + GameSetting.R7_PriceSalad + GameSetting.R7_PriceGuacaole;
						break;	
				case 50010:
						PriceFood = GameSetting.R7_PriceTaco + GameSetting.R7_PriceMeat2 + GameSetting.R7_PriceSalad + GameSetting.R7_PriceGuacaole + GameSetting.R7_PriceChilli;
						break;	
				case 50011:
						PriceFood = GameSetting.R7_PriceTaco + GameSetting.R7_PriceMeat2 + GameSetting.R7_PriceSalad + GameSetting.R7_PriceGuacaole + GameSetting.R7_PriceChilli + GameSetting.R7_PriceYorgurt;
						break;	
				case 50012:
					PriceFood = GameSetting.R7_PriceSoda2;
					break;	
				case 50013:
						
					PriceFood = GameSetting.R7_PriceNacho;
						break;	
				}
				// The inner break adds a customer only once, even if two of their slots hold this
				// code.
				GameObject[] players = GameObject.FindGameObjectsWithTag ("Player");
				for (int i = 0; i < players.Length; i++) {
						for (int j = 0; j < players [i].GetComponent<PlayerController> ().idFood.Length; j++) {
								if (players [i].GetComponent<PlayerController> ().idFood [j] == idFood) {
										_listObjet.Add (players [i]);
										break;
								}

						}

	

				}




		
				if (_listObjet.Count > 0) {

						// Picks the largest _timeLeft; the comparison is strict, so ties keep the
						// earlier customer, and if none is above zero idCus stays 0.
						min = 0f;
						idCus = 0;
						for (int i = 0; i < _listObjet.Count; i++) {
								if (_listObjet [i] != null && min < _listObjet [i].GetComponent<PlayerController> ()._timeLeft) {
										min = _listObjet [i].GetComponent<PlayerController> ()._timeLeft;
										idCus = i;

								} 
						}




						// Only the first matching slot is served; the break at the end of this
						// block stops the loop.
						for (int i = 0; i < _listObjet [idCus].GetComponent<PlayerController> ().idFood.Length; i++) {
								if (_listObjet [idCus].GetComponent<PlayerController> ().idFood [i] == idFood) {
										_listObjet [idCus].GetComponent<PlayerController> ().idFood [i] = 0;
										_listObjet [idCus].GetComponent<PlayerController> ().OrderSussuce (i);
										Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
										// The code minus 50000 names the effect prefab, e.g. 50013
										// loads "Food13".
										int ID =  idFood- 50000;
										GameObject effect = Instantiate (Resources.Load ("Downloaded Map2/OrderEffect7/Food"+ID), new Vector3 (pos.x, pos.y, 0f), Quaternion.identity) as GameObject;
										effect.transform.SetParent (transform);
										// During the tutorial the effect is moved three levels up
										// the hierarchy instead of under the dish.
										if (TutorialRes7.isTutorial) {
												effect.transform.SetParent (transform.parent.parent.parent);
										}
										effect.transform.localScale = Vector3.one;
										// Nacho effects sit beside the dish, at its local
										// position.
										if (idFood == 50013) {
												effect.transform.SetParent (transform.parent);
												effect.transform.localPosition = transform.localPosition;
										}
										effect.GetComponent<MoveOrder> ()._target = _listObjet [idCus].transform;
										if (transform.FindChild ("Burrito") != null) {

												transform.FindChild ("Burrito").gameObject.SetActive (false);

										} else if (transform.FindChild ("Taco") != null) {
												transform.FindChild ("Taco").gameObject.SetActive (false);

										} else if (transform.FindChild ("Glass") != null) {
						
												// A drink glass is refilled: its sprite is reset and
												// the clock restarts with GameSetting.TimeSoda,
												// halved under fastCooking (e.g. 10 becomes 5).
												transform.FindChild ("Glass").GetComponent<Image>().sprite =Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_Soda2Up+"/tea0");
												var Cock = transform.FindChild ("Clock").gameObject;
												Cock.SetActive (true);
												Cock.GetComponent<TimeCooking7> ()._timeNum = GameSetting.TimeSoda;
							if(GameConstan.fastCooking){
							    Cock.GetComponent<TimeCooking7>()._timeNum =(float) GameSetting.TimeSoda/2;
							}
										} else if (idFood == 50013) {
						
												// A nacho frees its fried slot in Manage.List_Fried
												// and hides itself; idFood is cleared here already.
												int index = gameObject.GetComponent<Fried> ().index;
												Manage.List_Fried ["Fried" + index] = 0;
												gameObject.GetComponent<Image> ().enabled = false;
												idFood = 0;
										}
										// The order counts as complete only when the first three
										// slots are zero. Retagging to "PlayerDone" keeps the
										// customer out of later "Player" searches.
										if (_listObjet [idCus].GetComponent<PlayerController> ().idFood [0] == 0
						                    && _listObjet [idCus].GetComponent<PlayerController> ().idFood [1] == 0
						                    && _listObjet [idCus].GetComponent<PlayerController> ().idFood [2] == 0) {
                        
												_listObjet [idCus].GetComponent<PlayerController> ().OrderDone ();
						                        _listObjet [idCus].tag = "PlayerDone";
                        if (_listObjet [idCus].GetComponent<PlayerController> ().isHeart) {
                            CaculatorHeart();
                        } else {
                            CaculatorGameEnd(); 
                        }

			
          }
					// Frees the pan slot for burritos and tacos, pays for this one item and
					// empties the dish.
					switch (_listFoodOrder) {
										case ListFood.BurritoOrder:
												Manage.SetState_ListDish_Bugger ["Bugger" + PanMeatID] = 0;
                        
                        CaculatorCoins();
												idFood = 0;
												break;
										case ListFood.TacoOrder:
												Manage.SetState_ListDish_Hotdog ["Hotdog" + PanSucsageID] = 0;
                        
                        CaculatorCoins();
											
												idFood = 0;
												break;
										case ListFood.Coke:
                        
                        CaculatorCoins();
                        idFood = 0;
											
												break;
										
										case ListFood.Nacho:
												CaculatorCoins();
												idFood = 0;
												break;
										
					}
										// Finishes the day-1 tutorial on level 241, otherwise day
										// 2, and hides the tutorial dish.
										if (TutorialRes7.isTutorial) {
												if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 242) {
														TutorialRes7.instance.FinishTutorial ("TutorialRes7Day1");
														TutorialRes7.instance.btnDish1.transform.FindChild ("Burrito").gameObject.SetActive (false);
												} else {
														TutorialRes7.instance.FinishTutorial ("TutorialRes7Day2");
														TutorialRes7.instance.btnDish2.transform.FindChild ("Taco").gameObject.SetActive (false);
												}

										}
										break;
								}
						}

            // Serves with coutTimeCombo at most 1 build the streak; e.g. coutCombo 2 with
            // coutTimeCombo 0.5 becomes 3 and shows a combo of 3. A slower serve restarts the
            // streak at 1. At 5 the counter wraps to 0 and every live ComboController is reset.
            if (GameManage.coutTimeCombo >1 && GameManage.coutCombo > 0) {
								GameManage.coutCombo = 1;
						} else if (GameManage.coutTimeCombo <=1 || GameManage.coutCombo == 0) {
								GameManage.coutCombo += 1;

								if (GameManage.coutCombo == 3) {
										CallCombo (_listObjet [idCus], 3);

								} else if (GameManage.coutCombo == 4) {
										ComboController tem = FindObjectOfType<ComboController> ();
										if (tem) {
												tem.numberCombo = 0;
										}
										CallCombo (_listObjet [idCus], 4);
								} else if (GameManage.coutCombo == 5) {
										GameManage.coutCombo = 0;
										ComboController[] tem = FindObjectsOfType<ComboController> ();
										if (tem.Length > 0) {
												for (int i = 0; i < tem.Length; i++) {
														tem [i].numberCombo = 0;
												}
										}
										CallCombo (_listObjet [idCus], 5);
								}
						} else {
								GameManage.coutCombo = 0;
						}
						// Restarts the combo timer, so it measures the time since this serve.
						GameManage.coutTimeCombo = 0;
						_listObjet.Clear ();
				} else {
						// A tap at least 0.5 s after the last reset only restarts the timer. A tap
						// within 0.5 s discards the burrito or taco, frees its pan slot and opens
						// the bin.
						if (timeTap >= 0.5f) {
                timeTap = 0;
						} else if (transform.FindChild ("Burrito") != null) {
								idFood = 0;
								Manage.SetState_ListDish_Bugger ["Bugger" + PanMeatID] = 0;
								transform.FindChild ("Burrito").gameObject.SetActive (false);
					      Manage.RecycleBin.GetComponent<Animator> ().SetTrigger("Open");
								SoundManager.instance.SoundRecycleBin ();
						} else if (transform.FindChild ("Taco") != null) {
								idFood = 0;
								Manage.SetState_ListDish_Hotdog ["Hotdog" + PanSucsageID] = 0;
								transform.FindChild ("Taco").gameObject.SetActive (false);

								Manage.RecycleBin.GetComponent<Animator> ().SetTrigger ("Open");
								SoundManager.instance.SoundRecycleBin ();
						}

				}
				// Plays on every tap that passes the empty-dish check.
				SoundManager.instance.Sound_TapFood();
		}

		/// <summary>
		/// Pays PriceFood in coins and XP only in the modes listed, with one gem added in modes 4,
		/// 12 and 14; other isFinish values add nothing here.
		/// </summary>
		void CaculatorCoins () {
				switch (GameSetting.isFinish) {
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
            GameSetting.Current_Gems += 1;
            GameSetting.Current_Coins += PriceFood;
            TopBar.instance.updateProcessXP(PriceFood);
            TopBar.instance.updateProgressGem();
					
						break;
				}

		}

		/// <summary>
		/// Called when a customer with isHeart finishes their order in modes 3, 10, 13 and 15. It
		/// adds one heart plus the price of the last item served, not the whole order.
		/// </summary>
		void CaculatorHeart() {
				switch (GameSetting.isFinish) {
				case 10:
				case 13:
				case 15:
				case 3:
            GameSetting.Current_Heart += 1;
            GameSetting.Current_Coins += PriceFood;
            TopBar.instance.updateProcessXP(PriceFood);
            TopBar.instance.updateProgressHeart();
					break;
				
				}
		}

    /// <summary>
    /// Pays the last item's price in coins and XP when a customer without isHeart finishes their
    /// order in modes 3, 10, 13 and 15.
    /// </summary>
    void CaculatorGameEnd() {
        switch (GameSetting.isFinish) {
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
		/// After the delay, spawns a combo star by the customer only if the combo counter still
		/// equals number.
		/// </summary>
		IEnumerator comboStar (GameObject g, float time, int number)
		{
      
				yield return new WaitForSeconds (time);
				print (g.name);
				if (GameManage.coutCombo == number) {
						GameObject star = Instantiate (Resources.Load ("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
						star.transform.parent = g.transform.parent;
						star.transform.localScale = Vector3.one;
						star.transform.localPosition = g.transform.localPosition;
						star.GetComponent<ComboController> ().numberCombo = number;
						star.SetActive (true);
			  }
				

		}

		/// <summary>
		/// Spawns a Combo prefab under the customer's parent at the customer's local position and
		/// sets its combo number.
		/// </summary>
		void CallCombo (GameObject g, int number)
		{
				GameObject star = Instantiate (Resources.Load ("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
				star.transform.SetParent (g.transform.parent);
				star.transform.localScale = Vector3.one;
				star.transform.localPosition = g.transform.localPosition;
				star.GetComponent<ComboController> ().numberCombo = number;
				star.SetActive (true);
		}
}
