/*
 * Makes a dish slot a drop target for ingredient drags and advances that dish's build state. Start
 * records the slot's object name. OnDrop maps the dragged object's name to an ingredient and the
 * slot name to an index, then calls the matching add method. Each add method reads the slot's
 * state from GameManage's SetState_ListDish_Bugger or SetState_ListDish_Hotdog dictionary. On a
 * matching state it writes the next state, sets idFood on the dish's DragOderFood, loads a new
 * sprite chosen by the upgrade level and plays a sound. A drop that matches no ingredient, slot or
 * state changes nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DropFood : MonoBehaviour, IDropHandler {

	private string nameDish;
	protected GameManage _manage;
	/// <summary>
	/// Finds GameManage on the object tagged GameController on first use, then reuses the stored
	/// reference.
	/// </summary>
	protected GameManage Manage
	{
		get
		{
			if (_manage == null)
			{
				_manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
			}
			return _manage;
		}
	}
	void Start () {
		// The name is read once here and decides which slot index this target feeds.
		nameDish = gameObject.name;
	}

	
	// Update is called once per frame
	void Update () {
	
	}

	//--------------------------
	// Lectuce
	void addLectuce(int i){
		// Keys are built from the index, e.g. i = 1 reads "Bugger1". The else-if chain applies one
		// step at most: 3 goes to 4, 5 to 6, 2 to 24 and 23 to 25.
		if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 3){
			Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 3;
			Manage.SetState_ListDish_Bugger["Bugger"+i] = 4;
			// The path embeds the burger upgrade level, e.g. BurgerUp 2 loads Upgrade/Up2/burger4.
			Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.BurgerUp+"/burger4");
			SoundManager.instance.Sound_TapFood();
		}else if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 5){
			Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 5;
			Manage.SetState_ListDish_Bugger["Bugger"+i] = 6;
			Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.BurgerUp+"/burger6");
			SoundManager.instance.Sound_TapFood();
		} else if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
        {
            Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 23;
            Manage.SetState_ListDish_Bugger["Bugger" + i] = 24;
            Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger8");
            SoundManager.instance.Sound_TapFood();
        }
        else if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 23)
        {
            Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 24;
            Manage.SetState_ListDish_Bugger["Bugger" + i] = 25;
            Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger9");
            SoundManager.instance.Sound_TapFood();
        }
	}
	
	//--------------------------
	// Tomato
	void addTomato(int i){
		// These are separate ifs, but no state written here (3, 5, 6, 4) is tested by a later if
		// (23, 25, 24), so one drop still advances one step at most. Example orders: 2, tomato to
		// 3, lettuce to 4, cheese to 6; or 2, cheese to 23, lettuce to 25, tomato to 6. Both end
		// at state 6 with idFood 5 and the burger6 sprite.
		if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 2){
			Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 2;
			Manage.SetState_ListDish_Bugger["Bugger"+i] = 3;
			Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.BurgerUp+"/burger3");
			SoundManager.instance.Sound_Tomato();
		}
		if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 23){
			Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 4;
			Manage.SetState_ListDish_Bugger["Bugger"+i] = 5;
			Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.BurgerUp+"/burger5");
			SoundManager.instance.Sound_Tomato();
		}
		if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 25){
			Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 5;
			Manage.SetState_ListDish_Bugger["Bugger"+i] = 6;
			Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.BurgerUp+"/burger6");
			SoundManager.instance.Sound_Tomato();
		}
		if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 24){
			Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 3;
			Manage.SetState_ListDish_Bugger["Bugger"+i] = 4;
			Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.BurgerUp+"/burger4");
			SoundManager.instance.Sound_Tomato();
		}
	}
	
	//--------------------------
	// Chesse
	void addChesse(int i){
		// Cheese moves 3 to 5, 4 to 6, 2 to 23 and 24 to 25; at any other state it does nothing.
		if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 3){
			Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 4;
			Manage.SetState_ListDish_Bugger["Bugger"+i] = 5;
			Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.BurgerUp+"/burger5");
			SoundManager.instance.Sound_Cheese();
		}else if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 4){
			Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 5;
			Manage.SetState_ListDish_Bugger["Bugger"+i] = 6;
			Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.BurgerUp+"/burger6");
			SoundManager.instance.Sound_Cheese();
		} else if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
        {
            Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 22;
            Manage.SetState_ListDish_Bugger["Bugger" + i] = 23;
            Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger7");
            SoundManager.instance.Sound_Cheese();
        }
        else if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 24)
        {
            Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 24;
            Manage.SetState_ListDish_Bugger["Bugger" + i] = 25;
            Manage.Bugger[i].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger9");
            SoundManager.instance.Sound_Cheese();
        }
	}
	
	//--------------------------
	// TuongCa
	void addTuongca(int i){
		// Only a hotdog at state 2 accepts this ingredient, moving to state 3 with idFood 7 and
		// the hd7 sprite.
		if(Manage.SetState_ListDish_Hotdog["Hotdog"+i] == 2){
			Manage.ListDish_Hotdog[i].GetComponent<DragOderFood>().idFood = 7;
			Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 3;
			Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.HotdogUp+"/hd7");
			SoundManager.instance.Sound_TapFood();
		}
	}
	//---------------------------
	//GuacaoleWater
	void addGuacaole(int i){
		// Indices 0 to 2 address burrito slots in the burger collections and 3 to 5 address taco
		// slots in the hotdog collections, with sprites from Restaurant2 folders chosen by
		// BurritoUp or TacoUp.
		if(i < 3){
			if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 3){
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 3;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 4;
				Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_3");
				SoundManager.instance.Sound_TapFood();
			}
		}else{
			// Shifts 3 to 5 down to 0 to 2 so the index fits the hotdog keys and lists, e.g.
			// btnDish4 passes 4, which becomes "Hotdog1".
			i = i -3;
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i] == 4){
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood>().idFood = 9;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 5;
				Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_3");
				SoundManager.instance.Sound_TapFood();
			}
		}
	}
	
	//---------------------------
	//Chilli
	void addChilli(int i){
		// Follows the guacaole step: a burrito goes from 4 to 5 and a taco from 5 to 6.
		if(i < 3){
			if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 4){
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 4;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 5;
				Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_4");
				SoundManager.instance.Sound_TapFood();
			}
		}else{
			i = i -3;
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i] == 5){
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood>().idFood = 10;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 6;
				Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_4");
				SoundManager.instance.Sound_TapFood();
			}
		}
	}
	
	//---------------------------
	//Yogurt
	void addYogurt(int i){
		// A burrito at 5 goes to 6; a burrito at 3, before guacaole, goes straight to 7 with the
		// burrito_6 sprite. Tacos accept yogurt only at state 6.
		if(i < 3){
			if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 5){
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 5;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 6;
				Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_5");
				SoundManager.instance.Sound_TapFood();
			}else if(Manage.SetState_ListDish_Bugger["Bugger"+i] == 3){
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood>().idFood = 6;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 7;
				Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_6");
				SoundManager.instance.Sound_TapFood();
			}
		}else{
			i = i -3;
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i] == 6){
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood>().idFood = 11;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 7;
				Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_5");
				SoundManager.instance.Sound_TapFood();
			}
		}
	}
	//------------------------------
	
	public void OnDrop(PointerEventData eventData){

		// Odd dish buttons 1, 3 and 5 are burger slots 0 to 2, and even buttons 2, 4 and 6 are
		// hotdog slots. Lettuce, tomato and cheese react only on odd dishes and tuongca only on
		// even ones, while guacaole, chilli and yogurt accept all six.
		if (eventData.pointerDrag.name == "btnLectuce") {
			switch(nameDish){
			case "btnDish1":
				addLectuce(0);
				break;
			case "btnDish3":
				addLectuce(1);
				break;
			case "btnDish5":
				addLectuce(2);
				break;
			}
		} else if (eventData.pointerDrag.name == "btnTomato") {
			switch(nameDish){
			case "btnDish1":
				addTomato(0);
				break;
			case "btnDish3":
				addTomato(1);
				break;
			case "btnDish5":
				addTomato(2);
				break;
			}
		} else if (eventData.pointerDrag.name == "btnChesse") {
			switch(nameDish){
			case "btnDish1":
				addChesse(0);
				break;
			case "btnDish3":
				addChesse(1);
				break;
			case "btnDish5":
				addChesse(2);
				break;
			}
		} else if (eventData.pointerDrag.name == "btnTuongca") {
			switch(nameDish){
			case "btnDish2":
				addTuongca(0);
				break;
			case "btnDish4":
				addTuongca(1);
				break;
			case "btnDish6":
				addTuongca(2);
				break;
			}
		} else if (eventData.pointerDrag.name == "btnGuacaole") {
			switch(nameDish){
			case "btnDish1":
				addGuacaole(0);
				break;
			case "btnDish3":
				addGuacaole(1);
				break;
			case "btnDish5":
				addGuacaole(2);
				break;
			case "btnDish2":
				addGuacaole(3);
				break;
			case "btnDish4":
				addGuacaole(4);
				break;
			case "btnDish6":
				addGuacaole(5);
				break;
			}
		} else if (eventData.pointerDrag.name == "btnChilli") {
			switch(nameDish){
			case "btnDish1":
				addChilli(0);
				break;
			case "btnDish3":
				addChilli(1);
				break;
			case "btnDish5":
				addChilli(2);
				break;
			case "btnDish2":
				addChilli(3);
				break;
			case "btnDish4":
				addChilli(4);
				break;
			case "btnDish6":
				addChilli(5);
				break;
			}
		} else if (eventData.pointerDrag.name == "btnYogurt") {
			switch(nameDish){
			case "btnDish1":
				addYogurt(0);
				break;
			case "btnDish3":
				addYogurt(1);
				break;
			case "btnDish5":
				addYogurt(2);
				break;
			case "btnDish2":
				addYogurt(3);
				break;
			case "btnDish4":
				addYogurt(4);
				break;
			case "btnDish6":
				addYogurt(5);
				break;
			}
		}

	}





}
