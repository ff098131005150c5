/*
 * Applies ingredient drops onto six dish slots in restaurant 6, advancing each dish through a
 * fixed state table. OnDrop reads which ingredient button was dragged and which dish this object
 * is, turns the dish name into an index 0 to 5, and calls addSalad, addGuacaole, addChilli or
 * addYogurt. Those methods split the index into three Bugger slots (0 to 2) and three Hotdog slots
 * (3 to 5, shifted down by 3). For the chosen slot they read an integer state from a GameManage
 * dictionary, and on a matching state they write a new state, the matching idFood on the slot's
 * DragOderFood6 component and a new sprite. Each state stands for the set of the four ingredients
 * already on that dish, so ingredients can be added in any order but each only once.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Placed on each of the six dish objects; the whole class depends on the GameObject names btnDish1
/// to btnDish6 and on the dragged button names, so renaming either in the scene silently turns
/// drops into no-ops.
/// </summary>
public class DropFood6 : MonoBehaviour, IDropHandler
{
    /// <summary>
    /// Cached GameObject name of this dish, compared against btnDish1 to btnDish6 in OnDrop; it
    /// stays null until Start runs, and a null or unlisted name reaches the default case, so
    /// nothing happens.
    /// </summary>
    string nameDish;
    /// <summary>
    /// Backing cache for Manage, filled lazily on first use rather than in Start.
    /// </summary>
    protected GameManage _manage;

    /// <summary>
    /// Resolves the shared GameManage once, by tag, and reuses it; every add method reads and
    /// writes the dish state dictionaries, the ListDish arrays and the sprite arrays through this
    /// one instance, so all six dish objects work on the same shared state.
    /// </summary>
    protected GameManage Manage
    {
        get
        {
            if (_manage == null)
            {
                // Looks up the object tagged GameController and takes its GameManage; with Unity's
                // overloaded null check, a destroyed manager also compares equal to null and
                // triggers a fresh lookup.
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            }
            return _manage;
        }
    }

    void Start()
    {
        // Captures the object's name once; later renames of the GameObject are not picked up by
        // OnDrop.
        nameDish = gameObject.name;
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Adds the btnSalad ingredient to the dish at index i, where 0 to 2 are Bugger slots and 3 to
    /// 5 are Hotdog slots. The eight Bugger branches test exactly the eight burrito states that
    /// lack this ingredient, so a second drop of the same ingredient, or any state outside the
    /// table, matches nothing and leaves the dish unchanged. Example: state 2 becomes 3 here, and a
    /// later addChilli turns 3 into 12; addChilli first gives 2 to 312, and this method then turns
    /// 312 into 12, the same end state.
    /// </summary>
    void addSalad(int i)
    {
        int a = 0;
        // Indices 0 to 2 address the Bugger dictionary, arrays and sprite folder directly; larger
        // indices fall to the else branch.
        if (i < 3)
        {
            // The checks are separate ifs, not else-ifs, so each re-reads the dictionary after
            // earlier writes; they stay correct only because no branch here writes a state that a
            // later branch tests, so one drop moves the dish by exactly one step. Keep that
            // property when adding or reordering states. The key is "Bugger" plus the index, e.g.
            // "Bugger1" for index 1.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                // The idFood written here is tied to the target state: every method that moves a
                // burrito into state 3 writes 40002, state 4 always gets 40003, state 6 always
                // gets 40005, and so on. A new transition must reuse the same idFood and sprite as
                // the other branches that reach its target state.
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40002;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 3;
                // The sprite path is built from the upgrade level in GameSetting.R6_BurritoUp and
                // loaded from a Resources folder on each drop; with a level of 2 this reads
                // "Downloaded Map2/Restaurant6/Up2/burrito_2". A level whose folder lacks that
                // sprite name gives the image no valid sprite.
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_2");
                a = 1;
                // This first step from the empty burrito state plays Sound_Salad; all other
                // burrito steps in this file play Sound_TapFood.
                SoundManager.instance.Sound_Salad();
            }
            // State 100 holds only the addGuacaole ingredient; adding this one gives state 4, the
            // same state addGuacaole reaches from 3.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40003;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 4;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_3");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From the chilli-only state 312 to 12, which addChilli also reaches from 3.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40016;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 12;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_7");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From the yogurt-only state 407 to 7, shared with addYogurt from 3.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40006;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 7;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_6");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 112, holding both the addGuacaole and addChilli ingredients, to 5.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 112)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_4");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 107, holding the addGuacaole and addYogurt ingredients, to 13.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 107)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_9");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 507, holding the addChilli and addYogurt ingredients, to 14.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 507)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_8");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 212, which holds the other three ingredients, to 6, the burrito state with all
            // four; no add method has a branch for 6, so the dish is complete.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 212)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_5");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // Runs after the Bugger checks whether or not a branch matched, so during the tutorial
            // any btnSalad drop on a burrito slot moves the tutorial to step 7, even on a dish in
            // an unmatched state. Hotdog slots never reach this call.
            if (TutorialRes6.isTutorial)
            {
                TutorialRes6.instance.SetStep(7);
            }
        }
        else
        {
            // Maps 3, 4 and 5 to Hotdog slots 0, 1 and 2; e.g. btnDish4 arrives as 4 and uses the
            // key "Hotdog1", ListDish_Hotdog[1] and Hotdog[1]. The taco table uses its own
            // numbers: 3 is the empty taco, and the same integer means a different set of
            // ingredients than it does in the Bugger dictionary.
            i = i - 3;
            if (a == 0)
            {

                // Only this first step from the empty taco state 3 is gated on GameSetting.FoodID2
                // being positive; steps from states that already hold some ingredient run
                // regardless of it.
                if (GameSetting.FoodID2 > 0)
                {
                    // From the empty taco state 3 to 4, the taco with only this ingredient; it
                    // plays Sound_Salad like the matching burrito step.
                    if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
                    {
                        Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40008;
                        Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 4;
                        // Same path scheme as the burrito sprites, using GameSetting.R6_TacoUp and
                        // the taco_ sprite names.
                        Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_2");
                        SoundManager.instance.Sound_Salad();
                    }
                }
                // The remaining seven taco branches each hold one or more of the other
                // ingredients, so this one is added: 109, 108 and 105 go to 9, 8 and 5, and the
                // two- and three-ingredient states follow below. As in the Bugger block, no branch
                // writes a state that a later one tests.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40013;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 9;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_6");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40012;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 8;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_7");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40009;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 5;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_3");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 308, holding the addChilli and addYogurt ingredients, to 11.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 308)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40015;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_8");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 209)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40014;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_9");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 208)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40010;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_4");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 508, which holds the other three ingredients, to 7, the full taco state; no
                // method has a taco branch for 7.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 508)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40011;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_5");
                    SoundManager.instance.Sound_TapFood();
                }

            }
        }
    }

    /// <summary>
    /// Adds the btnGuacaole ingredient with the same index split and one-step rule as addSalad. Its
    /// eight burrito branches cover every burrito state without this ingredient, 2, 3, 312, 407, 7,
    /// 12, 507 and 14, and its taco branches cover 3, 4, 109, 108, 8, 9, 308 and 11. Unlike
    /// addSalad it never touches the tutorial, and every step plays Sound_TapFood.
    /// </summary>
    void addGuacaole(int i)
    {
        int a = 0;
        if (i < 3)
        {
            // From the empty burrito to 100, this ingredient alone; from there addSalad, addChilli
            // and addYogurt lead to 4, 112 and 107.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40100;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 100;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_10");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 3, the addSalad ingredient alone, to 4, the same state and idFood 40003 that
            // addSalad writes from 100.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40003;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 4;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_3");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 312 to 112; addChilli reaches 112 from 100 with the same idFood and burrito_11
            // sprite.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40116;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 112;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_11");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40106;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 107;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_12");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 7, holding the addSalad and addYogurt ingredients, to 13.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 7)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_9");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 12)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_4");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 507 to 212, the burrito state that lacks only the addSalad ingredient.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 507)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_13");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 14, which holds the other three ingredients, to the full state 6.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 14)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_5");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            i = i - 3;
            if (a == 0)
            {

                // As in addSalad, only the step out of the empty taco state depends on
                // GameSetting.FoodID2 being positive; addChilli and addYogurt have no such gate.
                if (GameSetting.FoodID2 > 0)
                {
                    if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
                    {
                        // From the empty taco to 105, this ingredient alone, with taco_10.
                        Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40109;
                        Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 105;
                        Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_10");
                        SoundManager.instance.Sound_TapFood();
                    }
                }
                // From 4, the addSalad ingredient alone, to 5, matching addSalad's step from 105.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40009;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 5;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_3");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 109, the addYogurt ingredient alone, to 209; addYogurt reaches 209 from
                // 105.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40213;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 209;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_13");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40212;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 208;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_14");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 8)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40010;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_4");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 9)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40014;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_9");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 308 to 508, the taco state that lacks only the addSalad ingredient;
                // addChilli and addYogurt also reach 508, from 209 and 208.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 308)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40512;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_16");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 11, holding the other three ingredients, to the full taco state 7.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 11)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40011;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_5");
                    SoundManager.instance.Sound_TapFood();
                }
            }
        }
    }

    /// <summary>
    /// Adds the btnChilli ingredient with the same pattern as addSalad and addGuacaole. Burrito
    /// branches cover 2, 3, 100, 407, 107, 4, 7 and 13; taco branches cover 3, 4, 105, 109, 5, 9,
    /// 209 and 10. A drop on a state that already holds this ingredient matches no branch.
    /// </summary>
    void addChilli(int i)
    {
        int a = 0;
        if (i < 3)
        {
            // From the empty burrito to 312, this ingredient alone, with burrito_14.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40316;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 312;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_14");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40016;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 12;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_7");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40116;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 112;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_11");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 407 to 507; addYogurt reaches 507 from 312 with the same idFood 40506 and
            // burrito_16.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 407)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40506;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 507;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_16");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 107)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_13");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 4, holding the addSalad and addGuacaole ingredients, to 5.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 4)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40004;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 5;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_4");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 7)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_8");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 13, holding the other three ingredients, to the full state 6.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 13)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_5");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            i = i - 3;
            if (a == 0)
            {

                // No FoodID2 check here, so this step out of the empty taco state runs whatever
                // FoodID2 holds; it leads to 108, this ingredient alone.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40112;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 108;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_11");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40012;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 8;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_7");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40212;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 208;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_14");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 109 to 308; addYogurt reaches 308 from 108.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 109)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40312;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 308;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_15");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 5)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40010;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 6;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_4");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 9)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40015;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_8");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 209)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40512;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_16");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 10, holding the other three ingredients, to the full taco state 7.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 10)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40011;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_5");
                    SoundManager.instance.Sound_TapFood();
                }
            }
        }
    }

    /// <summary>
    /// Adds the btnYogurt ingredient with the same split and one-step rule. Burrito branches cover
    /// 2, 3, 100, 312, 12, 4, 112 and 5; taco branches cover 3, 4, 105, 108, 8, 5, 208 and 6. Like
    /// addChilli it has no FoodID2 gate and no tutorial call.
    /// </summary>
    void addYogurt(int i)
    {
        int a = 0;
        if (i < 3)
        {
            // From the empty burrito to 407, this ingredient alone, with burrito_15.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 2)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40406;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 407;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_15");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 3)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40006;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 7;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_6");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 100)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40106;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 107;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_12");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 312)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40506;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 507;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_16");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 12)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40018;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 14;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_8");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 4)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40017;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 13;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_9");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 112 to 212, the burrito state that lacks only the addSalad ingredient.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 112)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40216;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 212;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_13");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
            // From 5, holding the other three ingredients, to the full state 6. As the last check,
            // it can only run on a state that was already 5 before the call, since no earlier
            // branch here writes 5.
            if (Manage.SetState_ListDish_Bugger["Bugger" + i] == 5)
            {
                Manage.ListDish_Bugger[i].GetComponent<DragOderFood6>().idFood = 40005;
                Manage.SetState_ListDish_Bugger["Bugger" + i] = 6;
                Manage.Bugger[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_5");
                a = 1;
                SoundManager.instance.Sound_TapFood();
            }
        }
        else
        {
            i = i - 3;
            if (a == 0)
            {
                // From the empty taco to 109, this ingredient alone, with taco_12; no earlier
                // branch can feed this one, because none writes 3.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 3)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40113;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 109;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_12");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 4)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40013;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 9;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_6");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 105)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40213;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 209;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_13");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 108)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40312;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 308;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_15");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 8)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40015;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 11;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_8");
                    SoundManager.instance.Sound_TapFood();
                }
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 5)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40014;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 10;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_9");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 208 to 508, the taco state lacking only the addSalad ingredient.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 208)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40512;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 508;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_16");
                    SoundManager.instance.Sound_TapFood();
                }
                // From 6, holding the other three ingredients, to the full taco state 7; this is
                // the last check, and no earlier branch here writes 6.
                if (Manage.SetState_ListDish_Hotdog["Hotdog" + i] == 6)
                {
                    Manage.ListDish_Hotdog[i].GetComponent<DragOderFood6>().idFood = 40011;
                    Manage.SetState_ListDish_Hotdog["Hotdog" + i] = 7;
                    Manage.Hotdog[i].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_5");
                    SoundManager.instance.Sound_TapFood();
                }
            }
        }
    }


    #region IDropHandler Members

    /// <summary>
    /// Called by the EventSystem when a dragged object is released over this dish. The dragged
    /// object's name picks the ingredient method, and this dish's own name picks the index; drags
    /// whose names match none of the four buttons are ignored.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        // Compares names only, so any object named btnSalad counts as that ingredient, wherever it
        // comes from.
        if (eventData.pointerDrag.name == "btnSalad")
        {
            // Odd dish names map to Bugger indices 0 to 2 and even names to 3 to 5, which the add
            // method then shifts to Hotdog slots 0 to 2; e.g. btnDish5 gives 2 and uses "Bugger2",
            // while btnDish6 gives 5 and uses "Hotdog2".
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
                // Any other dish name does nothing, which also covers a drop arriving before Start
                // has set nameDish.
                default:
                    break;

            }

        }
        else if (eventData.pointerDrag.name == "btnGuacaole")
        {
            // Same name-to-index table as the btnSalad case; the four switches must stay
            // identical, or one ingredient will land on a different slot than the others.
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
                default:
                    break;

            }
        }
        else if (eventData.pointerDrag.name == "btnChilli")
        {
            // Same dish table again, routed to addChilli.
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
                default:
                    break;

            }
        }
        else if (eventData.pointerDrag.name == "btnYogurt")
        {
            // Same dish table again, routed to addYogurt; adding a seventh dish means extending
            // all four switches and the index split in every add method.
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
                default:
                    break;

            }
        }

    }

    #endregion
}
