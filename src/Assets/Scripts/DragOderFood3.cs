/*
 * Serves a finished dish to a waiting customer when the player taps it. On a tap it prices the
 * dish from idFood, gathers every object tagged "Player" whose PlayerController.idFood array holds
 * that id, and serves the one with the largest _timeLeft. Serving clears that order slot, launches
 * a flying effect toward the customer, empties the dish, pays out according to
 * GameSetting.isFinish and advances the static combo counters in GameManage. When no customer
 * wants the dish, a second tap within 0.5 seconds throws a burrito or taco into the recycle bin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DragOderFood3 : MonoBehaviour, IPointerClickHandler
{
	public enum ListFood
	{
		BurritoOrder,
		TacoOrder,
		Coke,
		Nacho
	}

	public DragOderFood3.ListFood _listFoodOrder;

	/// <summary>
	/// Zero means the dish is empty and taps are ignored; OnPointerClick prices codes 10001 to
	/// 10013.
	/// </summary>
	public int idFood;

	/// <summary>
	/// Key suffix into Manage.SetState_ListDish_Hotdog, used to free the taco's slot when it is
	/// served or binned.
	/// </summary>
	public int PanSucsageID;

	public int PanMeatID;

	/// <summary>
	/// Despite its name, this ends up holding the largest _timeLeft among the matching customers.
	/// </summary>
	private float min;

	public List<GameObject> _listObjet;

	private int idCus;

	/// <summary>
	/// Resolved lazily through the Manage property from the object tagged "GameController".
	/// </summary>
	protected GameManage _manage;

	protected int PriceFood;

	/// <summary>
	/// Seconds since the last unmatched tap that reset it, and the basis of the double-tap discard.
	/// </summary>
	private float timeTap;

	private void Start()
	{
		this._listObjet = new List<GameObject>();
	}

	protected GameManage Manage
	{
		get
		{
			if (this._manage == null)
			{
				this._manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
			}
			return this._manage;
		}
	}

	private void Update()
	{
		this.timeTap += Time.deltaTime;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (this.idFood == 0)
		{
			return;
		}
		// Each code sums base and topping prices, e.g. 10003 is burrito + cheese + salad +
		// guacaole. An unlisted non-zero code keeps the previous PriceFood.
		switch (this.idFood)
		{
		case 10001:
			this.PriceFood = GameSetting.R3_PriceBurrito + GameSetting.R3_PriceCheese;
			break;
		case 10002:
			this.PriceFood = GameSetting.R3_PriceBurrito + GameSetting.R3_PriceCheese + GameSetting.R3_PriceSalad;
			break;
		case 10003:
			this.PriceFood = GameSetting.R3_PriceBurrito + GameSetting.R3_PriceCheese + GameSetting.R3_PriceSalad + GameSetting.R3_PriceGuacaole;
			break;
		case 10004:
			this.PriceFood = GameSetting.R3_PriceBurrito + GameSetting.R3_PriceCheese + GameSetting.R3_PriceSalad + GameSetting.R3_PriceGuacaole + GameSetting.R3_PriceChilli;
			break;
		case 10005:
			this.PriceFood = GameSetting.R3_PriceBurrito + GameSetting.R3_PriceCheese + GameSetting.R3_PriceSalad + GameSetting.R3_PriceGuacaole + GameSetting.R3_PriceChilli + GameSetting.R3_PriceYorgurt;
			break;
		case 10006:
			this.PriceFood = GameSetting.R3_PriceBurrito + GameSetting.R3_PriceCheese + GameSetting.R3_PriceSalad + GameSetting.R3_PriceYorgurt;
			break;
		case 10007:
			this.PriceFood = GameSetting.R3_PriceTaco + GameSetting.R3_PriceMeat2;
			break;
		case 10008:
			this.PriceFood = GameSetting.R3_PriceTaco + GameSetting.R3_PriceMeat2 + GameSetting.R3_PriceSalad;
			break;
		case 10009:
			this.PriceFood = GameSetting.R3_PriceTaco + GameSetting.R3_PriceMeat2 + GameSetting.R3_PriceSalad + GameSetting.R3_PriceGuacaole;
			break;
		case 10010:
			this.PriceFood = GameSetting.R3_PriceTaco + GameSetting.R3_PriceMeat2 + GameSetting.R3_PriceSalad + GameSetting.R3_PriceGuacaole + GameSetting.R3_PriceChilli;
			break;
		case 10011:
			this.PriceFood = GameSetting.R3_PriceTaco + GameSetting.R3_PriceMeat2 + GameSetting.R3_PriceSalad + GameSetting.R3_PriceGuacaole + GameSetting.R3_PriceChilli + GameSetting.R3_PriceYorgurt;
			break;
		case 10012:
			this.PriceFood = GameSetting.R3_PriceSoda2;
			break;
		case 10013:
			this.PriceFood = GameSetting.R3_PriceNacho;
			break;
		}
		GameObject[] array = GameObject.FindGameObjectsWithTag("Player");
		for (int i = 0; i < array.Length; i++)
		{
			// The break stops a customer who orders the same item twice from being added twice.
			for (int j = 0; j < array[i].GetComponent<PlayerController>().idFood.Length; j++)
			{
				if (array[i].GetComponent<PlayerController>().idFood[j] == this.idFood)
				{
					this._listObjet.Add(array[i]);
					break;
				}
			}
		}
		if (this._listObjet.Count > 0)
		{
			// If every candidate is null or has _timeLeft of zero or less, idCus stays 0 and the
			// first candidate is served.
			this.min = 0f;
			this.idCus = 0;
			for (int k = 0; k < this._listObjet.Count; k++)
			{
				if (this._listObjet[k] != null && this.min < this._listObjet[k].GetComponent<PlayerController>()._timeLeft)
				{
					this.min = this._listObjet[k].GetComponent<PlayerController>()._timeLeft;
					this.idCus = k;
				}
			}
			for (int l = 0; l < this._listObjet[this.idCus].GetComponent<PlayerController>().idFood.Length; l++)
			{
				if (this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[l] == this.idFood)
				{
					// Zeroing the slot before OrderSussuce marks that item as delivered, which the
					// completion check below relies on.
					this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[l] = 0;
					this._listObjet[this.idCus].GetComponent<PlayerController>().OrderSussuce(l);
					Vector3 vector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					// The effect prefab is picked by the code's offset, e.g. 10007 loads
					// "OrderEffect3/Food7".
					int num = this.idFood - 10000;
					GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("OrderEffect3/Food" + num), new Vector3(vector.x, vector.y, 0f), Quaternion.identity) as GameObject;
					gameObject.transform.SetParent(base.transform);
					if (TutorialRes3.isTutorial)
					{
						gameObject.transform.SetParent(base.transform.parent.parent.parent);
					}
					gameObject.transform.localScale = Vector3.one;
					if (this.idFood == 10013)
					{
						gameObject.transform.SetParent(base.transform.parent);
						gameObject.transform.localPosition = base.transform.localPosition;
					}
					gameObject.GetComponent<MoveOrder>()._target = this._listObjet[this.idCus].transform;
					if (base.transform.FindChild("Burrito") != null)
					{
						base.transform.FindChild("Burrito").gameObject.SetActive(false);
					}
					else if (base.transform.FindChild("Taco") != null)
					{
						base.transform.FindChild("Taco").gameObject.SetActive(false);
					}
					else if (base.transform.FindChild("Glass") != null)
					{
						// A served drink resets the glass sprite and restarts its refill clock
						// with TimeSoda, halved when fastCooking is on.
						base.transform.FindChild("Glass").GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_Soda2Up + "/tea0");
						GameObject gameObject2 = base.transform.FindChild("Clock").gameObject;
						gameObject2.SetActive(true);
						gameObject2.GetComponent<TimeCooking3>()._timeNum = GameSetting.TimeSoda;
						if (GameConstan.fastCooking)
						{
							gameObject2.GetComponent<TimeCooking3>()._timeNum = GameSetting.TimeSoda / 2f;
						}
					}
					else if (this.idFood == 10013)
					{
						// Only a dish with no Burrito, Taco or Glass child reaches here. It frees
						// its fried slot and hides its image.
						int index = base.gameObject.GetComponent<Fried>().index;
						this.Manage.List_Fried["Fried" + index] = 0;
						base.gameObject.GetComponent<Image>().enabled = false;
						this.idFood = 0;
					}
					// This reads the first three order slots, so every PlayerController.idFood
					// needs at least three entries. All zero means the whole order is delivered.
					if (this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[0] == 0 && this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[1] == 0 && this._listObjet[this.idCus].GetComponent<PlayerController>().idFood[2] == 0)
					{
						this._listObjet[this.idCus].GetComponent<PlayerController>().OrderDone();
						this._listObjet[this.idCus].tag = "PlayerDone";
						// For isFinish 3, 10, 13 and 15, CaculatorCoins pays nothing, so in those
						// modes only the item that completes the order credits PriceFood, through
						// one of these two methods.
						if (this._listObjet[this.idCus].GetComponent<PlayerController>().isHeart)
						{
							this.CaculatorHeart();
						}
						else
						{
							this.CaculatorGameEnd();
						}
					}
					// Clearing idFood stops the same dish from being served twice, and the burrito
					// and taco cases also free their pan slots.
					switch (this._listFoodOrder)
					{
					case DragOderFood3.ListFood.BurritoOrder:
						this.Manage.SetState_ListDish_Bugger["Bugger" + this.PanMeatID] = 0;
						this.CaculatorCoins();
						this.idFood = 0;
						break;
					case DragOderFood3.ListFood.TacoOrder:
						this.Manage.SetState_ListDish_Hotdog["Hotdog" + this.PanSucsageID] = 0;
						this.CaculatorCoins();
						this.idFood = 0;
						break;
					case DragOderFood3.ListFood.Coke:
						this.CaculatorCoins();
						this.idFood = 0;
						break;
					case DragOderFood3.ListFood.Nacho:
						this.CaculatorCoins();
						this.idFood = 0;
						break;
					}
					if (TutorialRes3.isTutorial)
					{
						// Level 71 finishes the first tutorial day, and any other tutorial level
						// finishes the second.
						if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 72)
						{
							TutorialRes3.instance.FinishTutorial("TutorialRes3Day1");
							TutorialRes3.instance.btnDish1.transform.FindChild("Burrito").gameObject.SetActive(false);
						}
						else
						{
							TutorialRes3.instance.FinishTutorial("TutorialRes3Day2");
							TutorialRes3.instance.btnDish2.transform.FindChild("Taco").gameObject.SetActive(false);
						}
					}
					break;
				}
			}
			// A serve more than one second after the previous one restarts the chain at 1.
			// Otherwise the count goes up, e.g. three quick serves take it from 0 to 3 and show
			// the x3 combo, and the fifth resets it to 0.
			if (GameManage.coutTimeCombo > 1f && GameManage.coutCombo > 0)
			{
				GameManage.coutCombo = 1;
			}
			else if (GameManage.coutTimeCombo <= 1f || GameManage.coutCombo == 0)
			{
				GameManage.coutCombo++;
				if (GameManage.coutCombo == 3)
				{
					this.CallCombo(this._listObjet[this.idCus], 3);
				}
				else if (GameManage.coutCombo == 4)
				{
					ComboController comboController = UnityEngine.Object.FindObjectOfType<ComboController>();
					if (comboController)
					{
						comboController.numberCombo = 0;
					}
					this.CallCombo(this._listObjet[this.idCus], 4);
				}
				else if (GameManage.coutCombo == 5)
				{
					GameManage.coutCombo = 0;
					ComboController[] array2 = UnityEngine.Object.FindObjectsOfType<ComboController>();
					if (array2.Length > 0)
					{
						for (int m = 0; m < array2.Length; m++)
						{
							array2[m].numberCombo = 0;
						}
					}
					this.CallCombo(this._listObjet[this.idCus], 5);
				}
			}
			else
			{
				GameManage.coutCombo = 0;
			}
			// Zeroed after each serve so the next serve measures its gap from this one.
			GameManage.coutTimeCombo = 0f;
			this._listObjet.Clear();
		}
		else if (this.timeTap >= 0.5f)
		{
			this.timeTap = 0f;
		}
		else if (base.transform.FindChild("Burrito") != null)
		{
			this.idFood = 0;
			this.Manage.SetState_ListDish_Bugger["Bugger" + this.PanMeatID] = 0;
			base.transform.FindChild("Burrito").gameObject.SetActive(false);
			this.Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
			SoundManager.instance.SoundRecycleBin();
		}
		else if (base.transform.FindChild("Taco") != null)
		{
			this.idFood = 0;
			this.Manage.SetState_ListDish_Hotdog["Hotdog" + this.PanSucsageID] = 0;
			base.transform.FindChild("Taco").gameObject.SetActive(false);
			this.Manage.RecycleBin.GetComponent<Animator>().SetTrigger("Open");
			SoundManager.instance.SoundRecycleBin();
		}
		// The tap sound plays on every tap that gets past the empty-dish check.
		SoundManager.instance.Sound_TapFood();
	}

	/// <summary>
	/// isFinish 4, 12 and 14 also add one gem. Any value not listed credits nothing here.
	/// </summary>
	private void CaculatorCoins()
	{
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
			GameSetting.Current_Coins += this.PriceFood;
			TopBar.instance.updateProgressCoin();
			TopBar.instance.updateProcessXP(this.PriceFood);
			break;
		case 4:
		case 12:
		case 14:
			GameSetting.Current_Gems++;
			GameSetting.Current_Coins += this.PriceFood;
			TopBar.instance.updateProcessXP(this.PriceFood);
			TopBar.instance.updateProgressGem();
			break;
		}
	}

	/// <summary>
	/// Used when a fully served customer has isHeart set. It adds one heart plus the coins, but
	/// only for isFinish 3, 10, 13 or 15.
	/// </summary>
	private void CaculatorHeart()
	{
		switch (GameSetting.isFinish)
		{
		case 3:
		case 10:
		case 13:
		case 15:
			GameSetting.Current_Heart++;
			GameSetting.Current_Coins += this.PriceFood;
			TopBar.instance.updateProcessXP(this.PriceFood);
			TopBar.instance.updateProgressHeart();
			break;
		}
	}

	/// <summary>
	/// Used when a fully served customer has no heart. It credits coins and XP for the same
	/// isFinish values as CaculatorHeart.
	/// </summary>
	private void CaculatorGameEnd()
	{
		switch (GameSetting.isFinish)
		{
		case 3:
		case 10:
		case 13:
		case 15:
			GameSetting.Current_Coins += this.PriceFood;
			TopBar.instance.updateProcessXP(this.PriceFood);
			break;
		}
	}

	/// <summary>
	/// Waits, then shows the combo popup at the customer only if the counter still equals number,
	/// so a chain broken or reset during the wait shows nothing.
	/// </summary>
	private IEnumerator comboStar(GameObject g, float time, int number)
	{
		yield return new WaitForSeconds(time);
		MonoBehaviour.print(g.name);
		if (GameManage.coutCombo == number)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
			gameObject.transform.parent = g.transform.parent;
			gameObject.transform.localScale = Vector3.one;
			gameObject.transform.localPosition = g.transform.localPosition;
			gameObject.GetComponent<ComboController>().numberCombo = number;
			gameObject.SetActive(true);
		}
		yield break;
	}

	/// <summary>
	/// Places the combo popup under the customer's parent at the customer's local position and tags
	/// it with the combo count.
	/// </summary>
	private void CallCombo(GameObject g, int number)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Combo"), Vector3.one, Quaternion.identity) as GameObject;
		gameObject.transform.SetParent(g.transform.parent);
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = g.transform.localPosition;
		gameObject.GetComponent<ComboController>().numberCombo = number;
		gameObject.SetActive(true);
	}
}
