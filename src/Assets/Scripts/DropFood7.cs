/*
 * Turns a drag of one of four ingredient buttons onto a dish slot into one step of that slot's
 * recipe state machine. OnDrop reads the dragged object's name to pick addSalad, addGuacaole,
 * addChilli or addYogurt. It reads the receiving object's own name, captured in Start, to pick a
 * slot index from 0 to 5. Indices 0 to 2 address the Bugger slots, drawn with burrito sprites, and
 * 3 to 5 address the Hotdog slots, drawn with taco sprites; all of them live in the shared
 * GameManage reached through Manage. On a matching state, each add method writes a new integer
 * state, the slot's DragOderFood7 idFood and its sprite back into GameManage, and then plays a
 * sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Attach one instance to each dish slot object. Its GameObject name selects the slot, so the six
/// objects must be named btnDish1 to btnDish6 for a drop to have any effect.
/// </summary>
public class DropFood7 : MonoBehaviour, IDropHandler 
{
	/// <summary>
	/// Copy of this object's name, set once in Start. Until Start runs it is null, and OnDrop's
	/// switches then match no case.
	/// </summary>
	string nameDish;

	/// <summary>
	/// Backing field for Manage, filled lazily on the first read.
	/// </summary>
	protected GameManage _manage;
	/// <summary>
	/// Looks up the GameManage on the object tagged GameController the first time it is read, then
	/// reuses it. Unity's overloaded == makes a destroyed component compare equal to null, so a new
	/// lookup runs if the cached one was destroyed. An object with that tag and a GameManage
	/// component must exist by the first drop, or the chained GetComponent call throws.
	/// </summary>
	protected GameManage Manage
	{
		get 
		{
			if (_manage == null)
			{
				_manage = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameManage> ();
			}
			return _manage;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// Read once at Start rather than on every drop, so renaming the object later does not
		// change which slot it maps to.
		nameDish = this.gameObject.name;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Applies this ingredient to slot i: the Bugger slot i when i is 0 to 2, or the Hotdog slot
	/// i-3 when i is 3 to 5. A slot's state encodes which of the four ingredients it already holds,
	/// so any order of drops reaches the same state. For example, addSalad then addGuacaole runs 2
	/// -&gt; 3 -&gt; 4, and addGuacaole then addSalad runs 2 -&gt; 100 -&gt; 4. A state that
	/// already includes this ingredient, or any state not listed here, matches no branch, and the
	/// drop does nothing.
	/// </summary>
	void addSalad(int i){
		int temp = 0; 
		// Bugger half: each branch checks the slot state and, on a match, updates the state, the
		// idFood on the slot's DragOderFood7 and the Bugger image sprite together, keeping the
		// three in step.
		if (i < 3) {
			// These ifs are independent rather than else-if, yet at most one fires per call,
			// because no branch's new state equals the state tested by any later branch. Keep that
			// true when adding branches, or a single drop would apply two steps.
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 2)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50002;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 3;
				// The sprite path depends on GameSetting.R7_BurritoUp. With R7_BurritoUp = 2 this
				// loads Downloaded Map2/Restaurant7/Up2/burrito_2. Resources.Load returns null
				// when no such asset exists, and that null is what gets assigned to the image.
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_2");
				temp=1;
				// Sound_Salad is played only when this ingredient lands on a starting state, here
				// and in the Hotdog half. Every other transition in this class plays
				// Sound_TapFood.
				SoundManager.instance.Sound_Salad();
			}
			// Worked example: after addGuacaole has moved the slot 2 -> 100 with idFood 50100,
			// this branch makes it 4 with idFood 50003 and sprite burrito_3. That is exactly what
			// addGuacaole writes when it starts from state 3.
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 100)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50003;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 4;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_3");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 312)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50016;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 12;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_7");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 407)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50006;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 7;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_6");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 112)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50004;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 5;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_4");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 107)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50017;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 13;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_9");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 507)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50018;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 14;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_8");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 212)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50005;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 6;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_5");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Runs on every drop of this ingredient onto a Bugger slot while the tutorial is
			// active, whether or not a branch above matched. Hotdog slots and the other three
			// methods never advance the tutorial.
			if (TutorialRes7.isTutorial) {
				TutorialRes7.instance.SetStep(7);
			}
		} else {
			// Maps indices 3, 4 and 5 to Hotdog slots 0, 1 and 2. For example, a drop on btnDish4
			// arrives as i = 4 and uses the key Hotdog1.
			i=i-3;
			// The Hotdog starting state is 3, whereas on the Bugger side 3 means addSalad only.
			// This first move is allowed only while GameSetting.FoodID2 is above 0. With FoodID2
			// at 0, a drop on a fresh Hotdog slot changes nothing, but the branches below still
			// apply to other states.
			if (temp==0 && GameSetting.FoodID2 > 0 && Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 3)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50008;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 4;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_2");
				SoundManager.instance.Sound_Salad();
			}
			// The remaining Hotdog branches add this ingredient to dishes that already carry
			// others. For example, 109 (addYogurt only) becomes 9 with idFood 50013, the same
			// result addYogurt writes starting from state 4.
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 109)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50013;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 9;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_6");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 108)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50012;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 8;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_7");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 105)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50009;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 5;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_3");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 308)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50015;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 11;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_8");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 209)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50014;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 10;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_9");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 208)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50010;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 6;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_4");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 508)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50011;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 7;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_5");
				SoundManager.instance.Sound_TapFood();
			}
			
		}
	}
	
	/// <summary>
	/// Adds its ingredient using the same slot split, state encoding and at-most-one-branch rule as
	/// addSalad. From the starting states it produces Bugger 100 or Hotdog 105. Combined states
	/// follow the shared table: for example, Bugger 312 (addChilli only) becomes 112 with idFood
	/// 50116, the same result addChilli gives starting from 100.
	/// </summary>
	void addGuacaole(int i){
		int temp = 0; 
		if (i < 3) {
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 2)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50100;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 100;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_10");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Bugger 3 is the addSalad-only state, so adding this ingredient lands on 4 with
			// idFood 50003, the same triple addSalad writes starting from 100.
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 3)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50003;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 4;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_3");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 312)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50116;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 112;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_11");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 407)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50106;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 107;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_12");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			// 7 holds addSalad plus addYogurt. Adding this ingredient gives the three-ingredient
			// state 13 with idFood 50017 and sprite burrito_9.
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 7)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50017;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 13;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_9");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 12)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50004;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 5;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_4");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 507)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50216;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 212;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_13");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			// 14 already has the other three ingredients, so this branch completes the dish at 6
			// with idFood 50005. No branch in any method tests state 6, so further drops leave it
			// as is.
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 14)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50005;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 6;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_5");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
		} else {
			i=i-3;
			
			// As in addSalad, the move off the Hotdog starting state 3 requires
			// GameSetting.FoodID2 above 0. It leads to 105 with idFood 50109 and sprite taco_10.
			if (temp==0 && GameSetting.FoodID2 > 0 && Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 3)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50109;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 105;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_10");
				SoundManager.instance.Sound_TapFood();
			}
			// Hotdog 4 is the addSalad-only state, so this branch yields 5, the same state
			// addSalad writes starting from 105.
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 4)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50009;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 5;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_3");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 109)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50213;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 209;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_13");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 108)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50212;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 208;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_14");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 8)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50010;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 6;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_4");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 9)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50014;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 10;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_9");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 308)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50512;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 508;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_16");
				SoundManager.instance.Sound_TapFood();
			}
			// 11 lacks only this ingredient. The result, 7 with idFood 50011, is the full Hotdog
			// state, and no branch in any method tests it.
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 11)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50011;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 7;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_5");
				SoundManager.instance.Sound_TapFood();
			}
			
		}
	}
	
	/// <summary>
	/// Adds its ingredient under the same rules as addSalad. It moves Bugger 2 to 312 and Hotdog 3
	/// to 108.
	/// </summary>
	void addChilli(int i){
		int temp = 0; 
		if (i < 3) {
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 2)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50316;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 312;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_14");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 3)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50016;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 12;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_7");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 100)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50116;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 112;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_11");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 407)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50506;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 507;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_16");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 107)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50216;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 212;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_13");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Bugger 4 holds addSalad and addGuacaole, so this branch makes the three-ingredient
			// state 5. addSalad reaches the same state from 112, and addGuacaole reaches it from
			// 12.
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 4)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50004;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 5;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_4");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 7)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50018;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 14;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_8");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			// 13 is missing only this ingredient, so the result is the full Bugger state 6.
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 13)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50005;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 6;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_5");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
		} else {
			i=i-3;
			
			// Unlike addSalad and addGuacaole, this first Hotdog move has no GameSetting.FoodID2
			// condition.
			if (temp==0 && Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 3)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50112;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 108;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_11");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 4)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50012;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 8;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_7");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 105)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50212;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 208;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_14");
				SoundManager.instance.Sound_TapFood();
			}
			// 109 (addYogurt only) plus this ingredient gives 308 with idFood 50312, the state
			// addYogurt reaches starting from 108.
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 109)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50312;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 308;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_15");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 5)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50010;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 6;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_4");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 9)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50015;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 11;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_8");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 209)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50512;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 508;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_16");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 10)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50011;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 7;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_5");
				SoundManager.instance.Sound_TapFood();
			}
		}
	}
	
	/// <summary>
	/// Adds its ingredient under the same rules; it moves Bugger 2 to 407 and Hotdog 3 to 109. In
	/// both halves, each target state always receives the same idFood and sprite, whichever of the
	/// four methods writes it. A changed id or sprite for one state therefore has to be changed in
	/// every branch that targets it.
	/// </summary>
	void addYogurt(int i){
		int temp = 0; 
		if (i < 3) {
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 2)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50406;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 407;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_15");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 3)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50006;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 7;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_6");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 100)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50106;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 107;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_12");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 312)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50506;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 507;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_16");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 12)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50018;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 14;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_8");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 4)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50017;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 13;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_9");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 112)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50216;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 212;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_13");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
			// 5 already has the other three ingredients, so this branch finishes at the full
			// Bugger state 6.
			if (Manage.SetState_ListDish_Bugger ["Bugger" + i] == 5)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood7>().idFood = 50005;
				Manage.SetState_ListDish_Bugger ["Bugger" + i] = 6;
				Manage.Bugger [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_BurritoUp+"/burrito_5");
				temp=1;
				SoundManager.instance.Sound_TapFood();
			}
		} else {
			i=i-3;
			
			// As in addChilli, no GameSetting.FoodID2 condition applies to this first Hotdog move.
			if (temp==0 && Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 3)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50113;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 109;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_12");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 4)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50013;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 9;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_6");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 105)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50213;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 209;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_13");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 108)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50312;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 308;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_15");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 8)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50015;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 11;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_8");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 5)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50014;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 10;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_9");
				SoundManager.instance.Sound_TapFood();
			}
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 208)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50512;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 508;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_16");
				SoundManager.instance.Sound_TapFood();
			}
			// 6 holds addSalad, addGuacaole and addChilli, so this step completes the Hotdog dish
			// at 7.
			if (Manage.SetState_ListDish_Hotdog ["Hotdog" + i] == 6)
			{
				Manage.ListDish_Hotdog [i].GetComponent<DragOderFood7>().idFood = 50011;
				Manage.SetState_ListDish_Hotdog ["Hotdog" + i] = 7;
				Manage.Hotdog [i].sprite= Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_TacoUp+"/taco_5");
				SoundManager.instance.Sound_TapFood();
			}
			
		}
	}
	
	/// <summary>
	/// Called by the EventSystem when a dragged pointer is released over this object. The dragged
	/// object's name selects the ingredient method, and nameDish selects the slot index. Any other
	/// dragged name or slot name leaves every state untouched.
	/// </summary>
	public void OnDrop (PointerEventData eventData)
	{
		if (eventData.pointerDrag.name == "btnSalad") {
			// The odd-numbered slot names map to indices 0 to 2 (Bugger slots), and the
			// even-numbered ones map to 3 to 5 (Hotdog slots). For example, btnDish3 maps to 1 and
			// btnDish2 maps to 3.
			switch (nameDish) {
				case "btnDish1":
				{
					addSalad (0);
				}
				break;
				case "btnDish3":
				{
					addSalad (1);
				}
				break;
				case "btnDish5":
				{
					addSalad (2);
				}
				break;
				case "btnDish2":
				{
					addSalad (3);
				}
				break;
				case "btnDish4":
				{
					addSalad (4);
				}
				break;
				case "btnDish6":
				{
					addSalad (5);
				}
				break;
			}
		} else if (eventData.pointerDrag.name == "btnGuacaole") {
			// The other three ingredients use the identical name-to-index table, so a slot renamed
			// in one switch must be renamed in all four.
			switch (nameDish) {
				case "btnDish1":
				{
					addGuacaole (0);
				}
				break;
				case "btnDish3":
				{
					addGuacaole (1);
				}
				break;
				case "btnDish5":
				{
					addGuacaole (2);
				}
				break;
				case "btnDish2":
				{
					addGuacaole (3);
				}
				break;
				case "btnDish4":
				{
					addGuacaole (4);
				}
				break;
				case "btnDish6":
				{
					addGuacaole (5);
				}
				break;
			}
		} else if (eventData.pointerDrag.name == "btnChilli") {
			switch (nameDish) {
				case "btnDish1":
				{
					addChilli (0);
				}
				break;
				case "btnDish3":
				{
					addChilli (1);
				}
				break;
				case "btnDish5":
				{
					addChilli (2);
				}
				break;
				case "btnDish2":
				{
					addChilli (3);
				}
				break;
				case "btnDish4":
				{
					addChilli (4);
				}
				break;
				case "btnDish6":
				{
					addChilli (5);
				}
				break;
			}
		} else if (eventData.pointerDrag.name == "btnYogurt") {
			switch (nameDish) {
				case "btnDish1":
				{
					addYogurt (0);
				}
				break;
				case "btnDish3":
				{
					addYogurt (1);
				}
				break;
				case "btnDish5":
				{
					addYogurt (2);
				}
				break;
				case "btnDish2":
				{
					addYogurt (3);
				}
				break;
				case "btnDish4":
				{
					addYogurt (4);
				}
				break;
				case "btnDish6":
				{
					addYogurt (5);
				}
				break;
			}
		}	
	}
}
