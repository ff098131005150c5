/*
 * Handles drops of four topping buttons onto six dish slots and moves each slot through a fixed
 * table of state codes. OnDrop reads the dragged object's name and this object's own name, cached
 * in Start, then calls one of the four add methods with a slot index. Slot indexes 0 to 2 address
 * the Bugger dictionary keys and arrays, and 3 to 5 are shifted down by three to address the
 * Hotdog ones. On a matching state code, each add method writes a new code into the shared
 * GameManage dictionary, sets idFood on the slot's DragOderFood5 component, swaps the slot's
 * sprite and plays a sound. The codes behave as sets, so the same combination reached in any order
 * ends in the same code, idFood and sprite, and a drop already present in the slot's code matches
 * no test and changes nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Attached to each dish slot's UI object and implements IDropHandler, so the EventSystem calls
/// OnDrop when a dragged object is released over it. Which slot the component stands for comes only
/// from the object's name.
/// </summary>
public class DropFood5 : MonoBehaviour, IDropHandler {

    /// <summary>
    /// Copy of this GameObject's name, taken once in Start. OnDrop matches it against btnDish1 to
    /// btnDish6, and any other name makes every drop do nothing. Renaming the object after Start
    /// has no effect on it.
    /// </summary>
    string nameDish;

    // Use this for initialization
    void Start () {
        nameDish = gameObject.name;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Backing field for Manage. It is filled on first use and reused for every later drop.
    /// </summary>
    protected GameManage _manage = null;
    /// <summary>
    /// Every access in the add methods goes through this getter, so no setup call is needed beyond
    /// the tagged object existing in the scene.
    /// </summary>
    protected GameManage Manage
    {
        get
        {
            // Finds the object tagged GameController and takes its GameManage component. Unity's
            // overloaded == also treats a destroyed component as null, so the lookup runs again if
            // the cached one was destroyed. Without a GameController-tagged object carrying a
            // GameManage, none of the state lookups below can succeed.
            if (_manage == null) { _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>(); }
            return _manage;
        }
    }
    /// <summary>
    /// Applies a btnSalad drop to slot i, which must be 0 to 5 as OnDrop passes it. The if blocks
    /// are not chained with else, so each one tests the state as left by the blocks above it. Their
    /// order ensures that no block's new code is tested by a later block, so at most one transition
    /// happens per drop. For example, 2 becomes 3, and the remaining tests for 100, 312 and so on
    /// all fail.
    /// </summary>
    private void addSalad(int i)
    {
        int dd = 0;
        // In the Bugger table, 2 is the code from which all four add methods start. The single
        // drops give salad 3, Guacaole 100, chilli 312 and yogurt 407. Pairs, triples and finally
        // 6 (all four) follow.
        if (i < 3)
        {
            // Only the first salad drop on the bare code uses Sound_Salad. Every other transition
            // in this file plays Sound_TapFood.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                // idFood, state code and sprite always change together. Each resulting code has
                // one fixed idFood and sprite whichever method reached it; for example, code 4 is
                // always 30003 with burrito_3.
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30002;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 3;
                // The folder comes from GameSetting.R5_BurritoUp, so a value of 2 would load
                // Downloaded Map2/Restaurant5/Up2/burrito_2. Every burrito sprite here uses that
                // same setting.
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_2");
                dd = 1;
                SoundManager.instance.Sound_Salad();
            }
            // 100 holds only the Guacaole drop. Salad gives the combined code 4, the same code
            // addGuacaole produces from 3.
            if(Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30003;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 4;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_3");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 312 holds only the chilli drop. Salad gives 12, which addChilli also reaches from 3.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30016;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 12;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_7");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 407 holds only the yogurt drop. Salad gives 7, which addYogurt also reaches from 3.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30006;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 7;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_6");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 112 is Guacaole plus chilli. Salad completes the three-part code 5.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 112)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_4");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 107 is Guacaole plus yogurt. Salad gives the three-part code 13.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 107)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_9");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 507 is chilli plus yogurt. Salad gives the three-part code 14.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 507)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_8");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 212 already holds Guacaole, chilli and yogurt. Salad gives 6, the burrito code every
            // method's last drop ends in.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 212)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_5");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // Runs after the burrito tests whether or not any of them matched. During the
            // tutorial, any salad drop on slots 0 to 2 therefore moves it to step 7. Taco slots
            // and the other three add methods never touch the tutorial.
            if (TutorialRes5.isTutorial)
            {
                TutorialRes5.instance.SetStep(7);
            }
        }
        else
        {
            // Slots 3 to 5 map onto Hotdog index 0 to 2. For example, btnDish4 passes 4, which
            // gives key Hotdog1 and array element 1.
            i = i - 3;
            // The Hotdog table mirrors the burrito one with its own codes. 3 is the start code,
            // and the first salad drop gives 4 with Sound_Salad. This start step also needs
            // GameSetting.FoodID2 above zero, as does the Guacaole start step; the chilli and
            // yogurt start steps do not check it.
            if (dd == 0 && GameSetting.FoodID2 > 0 && Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30008;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 4;
                // Taco sprites load from the folder chosen by GameSetting.R5_TacoUp, a setting
                // separate from the burrito folder.
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_2");
                SoundManager.instance.Sound_Salad();
            }
            // 109 holds only the yogurt drop, and salad gives 9. The later blocks test codes this
            // chain never produces, which keeps each drop to one step.
            if(Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30013;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 9;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_6");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30012;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 8;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_7");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30009;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 5;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_3");
                SoundManager.instance.Sound_TapFood();
            }
            // 308 is chilli plus yogurt. Salad gives the three-part code 11.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 308)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30015;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_8");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 209)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30014;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_9");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 208)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30010;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_4");
                SoundManager.instance.Sound_TapFood();
            }
            // 508 is Guacaole, chilli and yogurt. Salad gives 7, the taco code holding all four.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 508)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30011;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_5");
                SoundManager.instance.Sound_TapFood();
            }
        }
    }

    /// <summary>
    /// Applies a btnGuacaole drop with the same slot split and one-step-per-drop ordering as
    /// addSalad. Its single-drop codes are 100 on the Bugger side and 105 on the Hotdog side. No
    /// test matches a code that already includes Guacaole, so repeating the drop does nothing.
    /// Worked burrito path: from 2 the drop gives 100, and a later chilli drop turns 100 into 112,
    /// the same code this method makes from 312.
    /// </summary>
    private void addGuacaole(int i)
    {
        int dd = 0;
        if (i < 3)
        {
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30100;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 100;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_10");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // With salad already present (3), Guacaole gives 4. This is identical to addSalad from
            // 100, so idFood 30003 and burrito_3 match.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30003;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 4;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_3");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30116;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 112;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_11");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30106;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 107;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_12");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 7 (salad plus yogurt) becomes 13, the same result addSalad gives from 107.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 7)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_9");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 12)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_4");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 507 becomes 212. addChilli from 107 and addYogurt from 112 land on the same code and
            // idFood 30216.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 507)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_13");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 14 already holds the other three drops, so this gives the complete code 6.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 14)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_5");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            i = i - 3;
            // From the taco start code 3, Guacaole gives 105. Like the salad start step, it is
            // skipped while GameSetting.FoodID2 is zero or below, and no later block tests 3, so
            // the drop then changes nothing.
            if (dd == 0 && GameSetting.FoodID2 > 0 && Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30109;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 105;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_10");
                SoundManager.instance.Sound_TapFood();
            }
            // 4 (salad only) becomes 5, the same code addSalad gives from 105.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30009;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 5;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_3");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30213;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 209;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_13");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30212;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 208;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_14");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 8)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30010;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_4");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 9)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30014;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_9");
                SoundManager.instance.Sound_TapFood();
            }
            // 308 becomes 508. addChilli from 209 and addYogurt from 208 reach the same code and
            // idFood 30512.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 308)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30512;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_16");
                SoundManager.instance.Sound_TapFood();
            }
            // 11 holds salad, chilli and yogurt, so Guacaole completes code 7.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 11)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30011;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_5");
                SoundManager.instance.Sound_TapFood();
            }
        }
    }

    /// <summary>
    /// Applies a btnChilli drop, built like addSalad. Its single-drop codes are 312 for burrito
    /// slots and 108 for taco slots. No test matches a code that already includes chilli. Unlike
    /// the salad and Guacaole start steps on tacos, the taco start step here does not look at
    /// GameSetting.FoodID2.
    /// </summary>
    private void addChilli(int i)
    {
        int dd = 0;
        if (i < 3)
        {
            // From 2, chilli gives 312. The later tests for 3, 100, 407 and so on cannot match
            // 312, so no second step fires in the same drop.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30316;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 312;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_14");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30016;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 12;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_7");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30116;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 112;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_11");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 407 (yogurt only) becomes 507, the same code addYogurt gives from 312.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30506;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 507;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_16");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 107)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_13");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 4 (salad plus Guacaole) becomes the three-part code 5.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 4)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_4");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 7)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_8");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 13 holds salad, Guacaole and yogurt, so chilli completes code 6.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 13)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_5");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            i = i - 3;
            // The taco start code 3 becomes 108 with no GameSetting.FoodID2 check.
            if (dd == 0 && Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30112;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 108;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_11");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30012;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 8;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_7");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30212;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 208;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_14");
                SoundManager.instance.Sound_TapFood();
            }
            // 109 (yogurt only) becomes 308, which addYogurt also reaches from 108.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30312;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 308;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_15");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 5)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30010;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_4");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 9)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30015;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_8");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 209)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30512;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_16");
                SoundManager.instance.Sound_TapFood();
            }
            // 10 holds salad, Guacaole and yogurt, so chilli completes the taco code 7.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 10)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30011;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_5");
                SoundManager.instance.Sound_TapFood();
            }
        }
    }

    /// <summary>
    /// Applies a btnYogurt drop, built like addSalad. Its single-drop codes are 407 for burritos
    /// and 109 for tacos. Full taco trace: 3, then yogurt gives 109, salad 9, chilli 11 and
    /// Guacaole 7. Every other order of the four drops also ends in 7 with idFood 30011.
    /// </summary>
    private void addYogurt(int i)
    {
        int dd = 0;
        if (i < 3)
        {
            // Burrito trace from here: 2, then yogurt gives 407, chilli 507, salad 14 and Guacaole
            // 6, the same end code as any other order.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30406;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 407;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_15");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30006;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 7;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_6");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30106;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 107;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_12");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 312 (chilli only) becomes 507, matching addChilli from 407.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30506;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 507;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_16");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 12 (salad plus chilli) becomes 14, matching addChilli from 7 and addSalad from 507.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 12)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_8");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 4)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_9");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 112)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_13");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 5 holds salad, Guacaole and chilli, so yogurt completes code 6.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 5)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood5>().idFood = 30005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_5");
                dd = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            i = i - 3;
            // The taco start code 3 becomes 109 with no GameSetting.FoodID2 check.
            if (dd == 0 && Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30113;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 109;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_12");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30013;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 9;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_6");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30213;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 209;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_13");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30312;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 308;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_15");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 8)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30015;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_8");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 5)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30014;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_9");
                SoundManager.instance.Sound_TapFood();
            }
            // 208 (Guacaole plus chilli) becomes 508, the same code reached from 308 and 209.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 208)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30512;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_16");
                SoundManager.instance.Sound_TapFood();
            }
            // 6 holds salad, Guacaole and chilli, so yogurt gives the full taco code 7.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 6)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood5>().idFood = 30011;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_5");
                SoundManager.instance.Sound_TapFood();
            }
        }

}

/// <summary>
/// Called by the EventSystem when a drag ends over this object. pointerDrag is the object being
/// dragged: its name picks the add method, and nameDish picks the slot. A drop of any other object,
/// or onto an object with another name, falls through every branch and changes nothing.
/// </summary>
public void OnDrop(PointerEventData eventData)
    {
        // The tests are exact, case-sensitive name matches, so renaming a topping button in the
        // scene stops its drops from having any effect.
        if (eventData.pointerDrag.name == "btnSalad")
        {
            // Odd-numbered dishes map to slots 0 to 2 and even-numbered ones to 3 to 5. For
            // example, btnDish3 is burrito slot 1, and btnDish2 is taco slot 0 (Hotdog0).
            switch (nameDish)
            {
                case "btnDish1":
                    addSalad(0);
                    break;
                case "btnDish3":
                    addSalad(1);
                    break;
                case "btnDish5":
                    addSalad(2);
                    break;
                case "btnDish2":
                    addSalad(3);
                    break;
                case "btnDish4":
                    addSalad(4);
                    break;
                case "btnDish6":
                    addSalad(5);
                    break;
            }
        }
        else if (eventData.pointerDrag.name == "btnGuacaole")
        {
            // Same dish-to-slot mapping as the salad switch. A change of slot layout has to be
            // repeated in all four switches.
            switch (nameDish)
            {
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
        }
        else if (eventData.pointerDrag.name == "btnChilli")
        {
            // Same mapping again, here routing to addChilli.
            switch (nameDish)
            {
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
        }
        else
        {
            // The yogurt test sits in an if nested inside the final else. It behaves like one more
            // else-if branch, and any other dragged name ends here with no effect.
            if (eventData.pointerDrag.name == "btnYogurt")
            {
                // Last copy of the dish-to-slot mapping, routing to addYogurt.
                switch (nameDish)
                {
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
}
