/*
 * Applies topping drops to six serving plates. When an object named btnSalad, btnGuacaole,
 * btnChilli or btnYogurt is released on this plate, OnDrop turns the plate's object name into a
 * slot index and calls the matching add method. Slots 0 to 2 are burrito plates and 3 to 5 are
 * taco plates, each with an integer state in GameManage dictionaries keyed Bugger0 to Bugger2 and
 * Hotdog0 to Hotdog2. Each add method reads the plate's state and, if it has a branch for that
 * value, writes the next state, sets idFood on the plate's DragOderFood3, swaps the sprite to a
 * resource under the current upgrade folder and plays a sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Unity calls OnDrop through IDropHandler only when a dragged pointer is released over this object
/// and an event system raycaster hits it.
/// </summary>
public class DropFood3 : MonoBehaviour, IDropHandler
{
    /// <summary>
    /// Holds this GameObject's name, which OnDrop compares with btnDish1 to btnDish6 to pick a
    /// slot. It stays null until Start runs, and a null name matches no case, so an earlier drop
    /// does nothing.
    /// </summary>
    private string nameDish;

    void Start()
    {
        // The name is read only once, so renaming the plate object at runtime does not change
        // which slot it feeds.
        nameDish = this.gameObject.name;
    }

    void Update()
    {

    }
    /// <summary>
    /// Cache behind Manage. It is filled on first use, not in Start, so it does not depend on the
    /// GameController object having started first.
    /// </summary>
    protected GameManage _manage;

    /// <summary>
    /// Every access to plate lists, sprites and state dictionaries goes through this property, so
    /// the tag search runs at most once while the cached component is alive.
    /// </summary>
    protected GameManage Manage
    {
        get
        {
            // Unity's overloaded null check also treats a destroyed GameManage as null, so a
            // destroyed cache triggers a fresh lookup instead of a stale reference.
            if (_manage == null)
            {
                // Needs an object tagged GameController that carries GameManage. If no object has
                // the tag, the lookup yields null and the chained GetComponent call throws.
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            }
            return _manage;
        }
    }
    /// <summary>
    /// Adds salad to slot i. The ifs are not else-if, but no state written here matches a later
    /// test in the same branch, so one call moves a plate at most one step. Any new branch must
    /// keep that, or a single drop could chain two transitions. A state with no branch, including
    /// every state that already holds salad, is left unchanged, so salad cannot be added twice.
    /// </summary>
    private void addSalad(int i)
    {
        int a = 0;
        // Indices below 3 select burrito plates. The key is built as Bugger plus the index, for
        // example Bugger2 for i = 2, and is expected to be present.
        if (i < 3)
        {
            // A bare burrito (state 2) takes salad to state 3. This is the only burrito step here
            // that plays Sound_Salad instead of Sound_TapFood.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                // idFood and the dictionary state are separate numbers that each branch writes
                // together; state 3 pairs with 10002 here. Keeping them in step depends on every
                // branch setting both.
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10002;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 3;
                // With R3_BurritoUp at 2 this loads Restaurant3/Up2/burrito_2. Resources.Load
                // returns null when no sprite exists at that path inside a Resources folder.
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_2");
                a = 1;
                SoundManager.instance.Sound_Salad();
            }
            // 100 is where addGuacaole sends a bare burrito. Salad turns it into 4, the same
            // state, idFood and sprite that addGuacaole gives a plate at 3, so topping order does
            // not change the result.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10003;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 4;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_3");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 312 is the chilli-only state from addChilli. Salad moves it to 12, matching what
            // addChilli does to a salad plate at 3.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10016;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 12;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_7");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 407 is the yogurt-only state from addYogurt. Salad gives 7, which addYogurt also
            // produces from 3.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10006;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 7;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_6");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 112 holds guacamole and chilli from either order. Salad completes three toppings at
            // 5, which addChilli also reaches from 4 and addGuacaole from 12.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 112)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_4");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 107 holds guacamole and yogurt. Salad gives 13, also reached by guacamole on 7 and
            // yogurt on 4.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 107)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_9");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 507)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_8");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 212 holds guacamole, chilli and yogurt. Salad brings it to 6. No add method has a
            // burrito branch for 6, so later drops on a full burrito do nothing.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 212)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_5");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // This runs after the checks whether or not a branch matched, and only for burrito
            // slots. During the tutorial, any salad drop on a burrito plate sets tutorial step 7.
            if (TutorialRes3.isTutorial)
            {
                TutorialRes3.instance.SetStep(7);
            }
        }
        else
        {
            // Converts 3 to 5 into taco indices 0 to 2, so btnDish2, btnDish4 and btnDish6 feed
            // Hotdog0, Hotdog1 and Hotdog2.
            i = i - 3;
            // A bare taco (state 3) accepts salad only when GameSetting.FoodID2 is above zero.
            // addGuacaole has the same gate, but addChilli and addYogurt start a bare taco without
            // it. Once the taco has any topping, salad is applied with no FoodID2 check.
            if (a == 0 && GameSetting.FoodID2 > 0 && Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10008;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 4;
                // Taco sprites come from the R3_TacoUp folder, whose upgrade level is separate
                // from R3_BurritoUp.
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_2");
                SoundManager.instance.Sound_Salad();
            }
            // Taco states follow the burrito scheme on a base of 3. Single toppings sit at 105,
            // 108 and 109 for guacamole, chilli and yogurt, and salad maps each to its two-topping
            // state: 5, 8 and 9.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10013;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 9;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_6");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10012;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 8;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_7");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10009;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 5;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_3");
                SoundManager.instance.Sound_TapFood();
            }
            // 308 holds chilli and yogurt. Salad makes 11, also reached by chilli on 9 and yogurt
            // on 8.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 308)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10015;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_8");
                SoundManager.instance.Sound_TapFood();
            }
            // 209 holds guacamole and yogurt. Salad gives 10, the same as guacamole on 9 or yogurt
            // on 5.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 209)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10014;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_9");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 208)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10010;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_4");
                SoundManager.instance.Sound_TapFood();
            }
            // 508 holds guacamole, chilli and yogurt. Salad finishes the taco at 7, and no add
            // method has a taco branch for 7.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 508)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10011;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_5");
                SoundManager.instance.Sound_TapFood();
            }

        }




    }
    /// <summary>
    /// Adds guacamole to slot i, using the same slot split and the same one-step rule as addSalad.
    /// States that already hold guacamole have no branch here, so a second guacamole changes
    /// nothing.
    /// </summary>
    private void addGuacaole(int i)
    {
        int a = 0;
        if (i < 3)
        {
            // A bare burrito (state 2) becomes 100. addSalad, addChilli and addYogurt each have a
            // branch for 100.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10100;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 100;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_10");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // Salad plate 3 lands on 4 with idFood 10003 and sprite burrito_3, exactly what
            // addSalad gives a plate at 100.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10003;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 4;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_3");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 312 (chilli only) becomes 112, matching addChilli on a plate at 100.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10116;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 112;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_11");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10106;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 107;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_12");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // On a burrito, every state below 100 includes salad. For example, 7 (salad and
            // yogurt) gains guacamole and becomes 13.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 7)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_9");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 12)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_4");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 507 (chilli and yogurt) becomes 212 with idFood 10216, the same triple state
            // addChilli reaches from 107 and addYogurt from 112.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 507)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_13");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 14 (salad, chilli, yogurt) becomes the full burrito state 6.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 14)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_5");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            // Shifts taco slots 3 to 5 down to dictionary and list indices 0 to 2.
            i = i - 3;
            // Same FoodID2 gate as addSalad for starting a bare taco. A bare taco goes to 105.
            if (a == 0 && GameSetting.FoodID2 > 0 && Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10109;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 105;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_10");
                SoundManager.instance.Sound_TapFood();
            }
            // Taco 4 (salad only) becomes 5, as addSalad does for 105.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10009;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 5;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_3");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10213;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 209;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_13");
                SoundManager.instance.Sound_TapFood();
            }
            // 108 (chilli only) becomes 208, the same result addChilli gives 105.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10212;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 208;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_14");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 8)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10010;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_4");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 9)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10014;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_9");
                SoundManager.instance.Sound_TapFood();
            }
            // 308 (chilli and yogurt) becomes 508, also reached by chilli on 209 and yogurt on
            // 208.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 308)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10512;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_16");
                SoundManager.instance.Sound_TapFood();
            }
            // 11 (salad, chilli, yogurt) is completed to 7.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 11)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10011;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_5");
                SoundManager.instance.Sound_TapFood();
            }
                
                
        }

    }
    /// <summary>
    /// Adds chilli to slot i with the same slot split and one-step rule. States already holding
    /// chilli have no branch here.
    /// </summary>
    private void addChilli(int i)
    {
        int a = 0;
        if (i < 3)
        {
            // A bare burrito (state 2) goes to 312, the chilli-only state that the other three
            // methods build on.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10316;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 312;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_14");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10016;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 12;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_7");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10116;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 112;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_11");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 407 (yogurt only) becomes 507 with sprite burrito_16, the same result addYogurt
            // gives a plate at 312.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10506;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 507;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_16");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 107)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_13");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 4 (salad and guacamole) becomes 5, the state addSalad gives 112.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 4)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_4");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 7)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_8");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 13 already has salad, guacamole and yogurt, so chilli completes it at 6.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 13)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_5");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            // Shifts taco slots 3 to 5 down to indices 0 to 2.
            i = i - 3;
            // A bare taco (state 3) goes to 108 with no FoodID2 check, unlike salad and guacamole.
            if (a == 0 && Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10112;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 108;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_11");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10012;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 8;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_7");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10212;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 208;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_14");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10312;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 308;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_15");
                SoundManager.instance.Sound_TapFood();
            }
            // Taco 5 (salad and guacamole) gains chilli and becomes 6. On a taco, 6 is a
            // three-topping state that addYogurt finishes at 7.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 5)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10010;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_4");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 9)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10015;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_8");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 209)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10512;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_16");
                SoundManager.instance.Sound_TapFood();
            }
            // 10 (salad, guacamole, yogurt) is completed to 7.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 10)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10011;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_5");
                SoundManager.instance.Sound_TapFood();
            }
        }

    }
    /// <summary>
    /// Adds yogurt to slot i. Its branches cover the remaining cases, so every order of the four
    /// toppings ends at 6 on a burrito and 7 on a taco.
    /// </summary>
    private void addYogurt(int i)
    {
        int a = 0;
        if (i < 3)
        {
            // A bare burrito (state 2) goes to 407.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10406;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 407;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_15");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10006;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 7;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_6");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10106;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 107;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_12");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 312 (chilli only) becomes 507, matching addChilli on 407.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10506;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 507;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_16");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 12)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_8");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 4)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_9");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 112)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_13");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // 5 (salad, guacamole, chilli) becomes the full burrito state 6.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 5)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood3>().idFood = 10005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_5");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            // Shifts taco slots 3 to 5 down to indices 0 to 2.
            i = i - 3;
            // A bare taco (state 3) goes to 109, again without the FoodID2 gate.
            if (a == 0 && Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10113;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 109;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_12");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10013;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 9;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_6");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10213;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 209;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_13");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10312;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 308;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_15");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 8)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10015;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_8");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 5)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10014;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_9");
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 208)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10512;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_16");
                SoundManager.instance.Sound_TapFood();
            }
            // On a taco, 6 is the salad, guacamole and chilli state, so yogurt makes it full at 7.
            // The burrito and taco dictionaries number their states separately, and on a burrito 6
            // already means all four toppings.
            if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 6)
            {
                Manage.ListDish_Hotdog[i].GetComponent<DragOderFood3>().idFood = 10011;
                Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_5");
                SoundManager.instance.Sound_TapFood();
            }
        }

    }
    /// <summary>
    /// Compares the dragged object's name with the four topping names. The checks are independent
    /// ifs, but an object has only one name, so at most one runs. Dragging any other object, or
    /// dropping on a plate not named btnDish1 to btnDish6, changes nothing.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        if (eventData.pointerDrag.name == "btnSalad")
        {
            switch (nameDish)
            {
                // Odd-numbered plates map to 0 to 2 and so to burrito slots. For example, btnDish3
                // passes 1, which reads Bugger1 and ListDish_Bugger[1].
                case "btnDish1":
                    addSalad(0);
                    break;
                case "btnDish3":
                    addSalad(1);
                    break;
                case "btnDish5":
                    addSalad(2);
                    break;
                // Even-numbered plates map to 3 to 5, which the add methods shift down to taco
                // slots. For example, btnDish2 passes 3, which becomes Hotdog0.
                case "btnDish2":
                    addSalad(3);
                    break;
                case "btnDish4":
                    addSalad(4);
                    break;
                case "btnDish6":
                    addSalad(5);
                    break;
                default: break;
            }
        }
        // Guacamole is matched by the spelling btnGuacaole, so the topping button must carry
        // exactly that name for this branch to fire.
        if (eventData.pointerDrag.name == "btnGuacaole")
        {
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
                default: break;
            }
        }
        // Chilli drops use the same plate-to-slot table as salad and guacamole.
        if (eventData.pointerDrag.name == "btnChilli")
        {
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
                default: break;
            }
        }
        // Yogurt drops use the same table. A plate name outside it falls to default and nothing
        // happens.
        if (eventData.pointerDrag.name == "btnYogurt")
        {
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
                default: break;
            }
        }
    }
}
