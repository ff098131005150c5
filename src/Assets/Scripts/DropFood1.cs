/*
 * Handles an ingredient dropped onto one of six dish slots and advances that dish's build state in
 * the shared GameManage. OnDrop uses the dragged object's name to pick one of four add methods. It
 * uses this object's own name, cached in Start, to pick a slot index from 0 to 5: indices 0 to 2
 * address the Bugger lists and 3 to 5 the Hotdog lists. Each add method reads the slot's state
 * code; if the dish does not yet hold that ingredient, it writes the next code, sets idFood on the
 * slot's DragOderFood1, swaps the sprite loaded from Resources and plays a sound. Any name or
 * state that matches no case leaves everything untouched.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Implements IDropHandler, so the EventSystem calls OnDrop when a dragged UI object is released
/// over this object. The GameObject's name must be one of btnDish1 to btnDish6 for a drop to have
/// any effect.
/// </summary>
public class DropFood1 : MonoBehaviour, IDropHandler
{

	/// <summary>
	/// Copy of this GameObject's name, taken once in Start. OnDrop switches on it, so renaming the
	/// object at runtime does not change the slot it edits. A drop arriving before Start would find
	/// the field still null and match no case.
	/// </summary>
	private string nameDish;
	/// <summary>
	/// Left null until the Manage getter first runs, then reused by every add method.
	/// </summary>
	protected GameManage _manage ;
	
	/// <summary>
	/// Resolves GameManage on first access and caches it, so the add methods need no setup order
	/// with Start. The null test uses Unity's overloaded equality, so a destroyed GameManage also
	/// counts as null and triggers a fresh lookup.
	/// </summary>
	protected GameManage Manage
	{
		get
		{
			if(this._manage == null)
			{
				// If no active object carries the GameController tag, the search returns null and
				// GetComponent throws. If the object lacks GameManage, the cache stays null and
				// the search repeats on the next access.
				this._manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
			}
			return _manage;
		}
	}

	void Start ()
	{
		nameDish = gameObject.name;
	}
	void Update ()
	{

	}

	/// <summary>
	/// Applies the salad step to slot i. In each branch the eight tested codes are exactly the
	/// states without salad, so a repeated salad drop, or any other unlisted code, falls through
	/// every test and changes nothing. The tests are separate ifs rather than else-if. That works
	/// only because no code written here equals a code tested later in the same branch; keep it
	/// true when adding cases, or one drop could apply two steps.
	/// </summary>
	void addSalad(int i)
	{

		int p=0;
		if (i<3) {
			// Bugger code 2 is the empty base. Trace: salad takes 2 to 3, then a Guacaole drop
			// takes 3 to 4 in addGuacaole. The reverse order goes 2 to 100 there and then 100 to 4
			// below, so both orders end on the same code, idFood and sprite.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==2)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 2;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 3;
				// The folder comes from GameSetting.BurritoUp, so with BurritoUp equal to 1 the
				// path is Restaurant2/Up1/burrito_2.
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_2");
				p=1;
				// Only salad on an empty base plays Sound_Salad; every other step, here and in the
				// other add methods, plays Sound_TapFood.
				SoundManager.instance.Sound_Salad();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==100)
			{
				// Code 100 is what a single Guacaole drop leaves. Adding salad gives 4 with idFood
				// 3 and burrito_3, the same values addGuacaole writes when it reaches 4 from code
				// 3.
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 3;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 4;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_3");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Codes 312 and 407 are left by a single chilli or yogurt drop; adding salad turns
			// them into the two-step codes 12 and 7.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==312)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 16;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 12;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_7");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==407)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 6;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 7;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_6");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// The remaining inputs are the salad-free two-step codes 112, 107 and 507 and the
			// three-step code 212. Salad turns them into 5, 13, 14 and finally 6, the code reached
			// once all four drops have landed.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==112)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 4;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 5;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_4");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==107)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 17;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 13;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_9");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==507)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 18;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 14;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_8");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==212)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 5;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 6;
				Manage.Bugger[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_5");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Runs after the tests whether or not a state changed, so during the tutorial any
			// salad drop on slots 0 to 2, even a repeated one, moves TutorialRes2 to step 7.
			if(TutorialRes2.isTutorial)
			{
				TutorialRes2.instance.SetStep (7);
			}
		}
		else
		{
			// Shifts slots 3 to 5 down to Hotdog indices 0 to 2. For example, btnDish4 passes 4,
			// which reads key Hotdog1 and Hotdog[1].
			i-=3;
			// Hotdog codes form a separate table: 3 here is the empty base, not the salad code it
			// means for Bugger. This base step also requires GameSetting.FoodID2 above zero, as in
			// addGuacaole, while addChilli and addYogurt start from 3 without that check.
			if(p==0 && GameSetting.FoodID2>0 && Manage.SetState_ListDish_Hotdog["Hotdog"+i]==3)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 8;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 4;
				Manage.Hotdog[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_2");
				SoundManager.instance.Sound_Salad();
			}
			// Every Hotdog result sets idFood to the new code plus four; for example, code 109
			// becomes 9 with idFood 13. The Bugger codes follow no single offset like this.
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==109)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 13;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 9;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_6");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==108)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 12;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 8;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_7");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==105)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 9;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 5;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_3");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==308)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 15;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 11;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_8");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==209)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 14;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 10;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_9");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==208)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 10;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 6;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_4");
				SoundManager.instance.Sound_TapFood();
			}
			// Code 508 already holds the other three drops, so salad completes it as 7, the code
			// every add method writes when the fourth Hotdog drop lands.
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==508)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 11;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 7;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_5");
				SoundManager.instance.Sound_TapFood();
			}
		}
	}

	/// <summary>
	/// Guacaole step with the same layout as addSalad. Each branch matches the eight codes that
	/// lack this drop and writes the code that adds it, with the same one-step-per-call rule
	/// between the separate ifs.
	/// </summary>
	void addGuacaole(int i)
	{

		int p=0;
		if (i<3) {
			// On the empty base this gives 100, with idFood equal to the code; later salad, chilli
			// or yogurt drops read 100 as their starting point.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==2)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 100;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 100;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_10");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==3)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 3;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 4;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_3");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// 312 plus this drop gives 112 with idFood 116 and burrito_11, the same triple
			// addChilli writes from 100, which keeps the result independent of drop order.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==312)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 116;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 112;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_11");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==407)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 106;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 107;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_12");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Codes 7, 12 and 14 already include salad, so this drop moves them to 13, 5 and 6
			// respectively.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==7)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 17;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 13;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_9");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==12)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 4;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 5;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_4");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// 507 followed by this drop gives 212, the Bugger code holding every drop except
			// salad.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==507)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 216;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 212;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_13");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==14)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 5;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 6;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_5");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
		}
		else
		{
			i-=3;
			// Same FoodID2 gate as the salad base step: with FoodID2 at zero or below, a Guacaole
			// drop on an empty Hotdog slot does nothing.
			if(p==0 && GameSetting.FoodID2>0 && Manage.SetState_ListDish_Hotdog["Hotdog"+i]==3)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 109;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 105;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_10");
				SoundManager.instance.Sound_TapFood();
			}
			// Code 4 is the Hotdog salad code; this drop turns it into 5, just as addSalad does
			// from 105.
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==4)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 9;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 5;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_3");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==109)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 213;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 209;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_13");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==108)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 212;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 208;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_14");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==8)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 10;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 6;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_4");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==9)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 14;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 10;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_9");
				SoundManager.instance.Sound_TapFood();
			}
			// 308 holds chilli and yogurt; this drop makes it 508 with idFood 512.
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==308)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 512;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 508;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_16");
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==11)
			{
				Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 11;
				Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 7;
				Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_5");
				SoundManager.instance.Sound_TapFood();
			}
		}

	}
	
	/// <summary>
	/// Chilli step with the same pattern. The Bugger branch turns the eight chilli-free codes into
	/// their chilli counterparts, and the Hotdog branch does the same, with no FoodID2 gate on base
	/// code 3.
	/// </summary>
	void addChilli(int i)
	{

		int p=0;
		if (i<3) {
			// On the empty base chilli yields 312 with idFood 316. The gap between code and idFood
			// differs from code to code, so both values must change together wherever a code is
			// written.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==2)
			{
				Manage.ListDish_Bugger [i].GetComponent<DragOderFood1> ().idFood = 316;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 312;
				Manage.Bugger [i].sprite = Resources.Load <Sprite> ("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_14");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==3)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 16;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 12;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_7");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==100)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 116;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 112;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_11");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==407)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 506;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 507;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_16");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==107)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 216;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 212;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_13");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Code 4 holds salad and Guacaole, so chilli yields 5; addSalad reaches 5 from 112 and
			// addGuacaole from 12, with the same idFood and sprite.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==4)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 4;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 5;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_4");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==7)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 18;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 14;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_8");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Code 13 lacks only chilli, so this is the last step to the complete code 6.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==13)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 5;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 6;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_5");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
		}
		else
		{
			i-=3;
			if(p==0)
			{ 
				// Chilli on the empty Hotdog base gives 108 with idFood 112.
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==3)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 112;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 108;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_11");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==4)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 12;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 8;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_7");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==105)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 212;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 208;
					Manage.Hotdog[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_14");
					SoundManager.instance.Sound_TapFood();
				}
				// Code 109 is yogurt alone; chilli makes it 308, which addYogurt also produces
				// from 108.
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==109)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 312;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 308;
					Manage.Hotdog[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_15");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==5)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 10;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 6;
					Manage.Hotdog[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_4");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==9)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 15;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 11;
					Manage.Hotdog[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_8");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==209)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 512;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 508;
					Manage.Hotdog[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_16");
					SoundManager.instance.Sound_TapFood();
				}
				// Code 10 lacks only chilli, so this completes the Hotdog dish at code 7.
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==10)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 11;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 7;
					Manage.Hotdog[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_5");
					SoundManager.instance.Sound_TapFood();
				}
			}
		}
	}

	/// <summary>
	/// Yogurt step with the same layout. The Bugger base 2 becomes 407 and the Hotdog base 3
	/// becomes 109; as in addChilli, the Hotdog base step has no FoodID2 condition.
	/// </summary>
	void addYogurt(int i)
	{

		int p=0;
		if (i<3) {
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==2)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 406;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 407;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_15");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==3)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 6;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 7;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_6");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Code 100 holds only the Guacaole drop, so yogurt gives 107 with idFood 106, the same
			// pair addGuacaole writes from 407.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==100)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 106;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 107;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_12");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==312)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 506;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 507;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_16");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==12)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 18;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 14;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_8");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==4)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 17;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 13;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_9");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==112)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 216;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 212;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_13");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
			// Code 5 has every drop but yogurt; yogurt completes it as 6 with idFood 5 and
			// burrito_5.
			if(Manage.SetState_ListDish_Bugger["Bugger"+i]==5)
			{
				Manage.ListDish_Bugger[i].GetComponent<DragOderFood1>().idFood = 5;
				Manage.SetState_ListDish_Bugger["Bugger"+i] = 6;
				Manage.Bugger[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.BurritoUp+"/burrito_5");
				p=1;
				SoundManager.instance.Sound_TapFood();
			}
		}
		else
		{
			i-=3;
			if(p==0)
			{ 
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==3)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 113;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 109;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_12");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==4)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 13;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 9;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_6");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==105)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 213;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 209;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_13");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==108)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 312;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 308;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_15");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==8)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 15;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 11;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_8");
					SoundManager.instance.Sound_TapFood();
				}
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==5)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 14;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 10;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_9");
					SoundManager.instance.Sound_TapFood();
				}
				// Code 208 holds Guacaole and chilli; yogurt makes it 508, which still needs only
				// salad.
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==208)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 512;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 508;
					Manage.Hotdog[i].sprite = Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_16");
					SoundManager.instance.Sound_TapFood();
				}
				// Code 6 lacks only yogurt. The result, 7 with idFood 11 and taco_5, matches what
				// the other three methods write for a finished Hotdog dish.
				if(Manage.SetState_ListDish_Hotdog["Hotdog"+i]==6)
				{
					Manage.ListDish_Hotdog[i].GetComponent<DragOderFood1>().idFood = 11;
					Manage.SetState_ListDish_Hotdog["Hotdog"+i] = 7;
					Manage.Hotdog[i].sprite =Resources.Load <Sprite>("Restaurant2/Up"+GameSetting.TacoUp+"/taco_5");
					SoundManager.instance.Sound_TapFood();
				}
			}
		}

	}
	/// <summary>
	/// Dispatches on the dragged object's name first and on this object's name second. Any other
	/// dragged name, or a dish name outside btnDish1 to btnDish6, matches nothing and the drop is
	/// ignored.
	/// </summary>
	public void OnDrop(PointerEventData eventData)
	{
		if(eventData.pointerDrag.name == "btnSalad")
		{
			switch( nameDish )
			{
			// btnDish1, btnDish3 and btnDish5 map to Bugger slots 0, 1 and 2.
			case "btnDish1":
				addSalad(0);	
				break;
			case "btnDish3":
				addSalad(1);			
				break;
			case "btnDish5":
				addSalad(2);		
				break;
			// btnDish2, btnDish4 and btnDish6 pass 3, 4 and 5, which become Hotdog slots 0, 1 and
			// 2 after the add method subtracts three.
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
		else if(eventData.pointerDrag.name == "btnGuacaole")
		{
			// Same slot mapping as the salad case; all four switch blocks must stay in step if a
			// dish name changes.
			switch( nameDish )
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
		else if(eventData.pointerDrag.name == "btnChilli")
		{
			// Chilli drops use the identical name-to-index table.
			switch( nameDish )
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
		else if(eventData.pointerDrag.name == "btnYogurt")
		{
			// Yogurt drops use the identical table as well.
			switch( nameDish )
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
