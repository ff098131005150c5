/*
 * Runs one customer: it walks the customer to the counter, places an order, tracks the wait, and
 * sends the customer off, served or not. Update walks the customer to _target. On arrival it draws
 * Food_ID with generateRandomNumber, applies any tutorial override and calls ShowOrder, which
 * builds an order card under MenuOrder and fills the three idFood slots through the Random*
 * helpers for the current level band. The public methods OrderSussuce, cupcakeEat and OrderDone
 * are the entry points for served items and for completion. OrderDone's delayed CheckDone sets
 * isOrderDone and the coin bonus, and Update passes that bonus to the counter's ListOrder when the
 * customer leaves. The static fields hungry, curr_custom and lastRandomNumber are shared by every
 * customer instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Each instance destroys its own GameObject six seconds after it starts to leave, or at once on
/// its next Update when the lose screen is active.
/// </summary>
public class PlayerController : MonoBehaviour {

	//biến
	public Transform _target; //vị trí quầy
	/// <summary>
	/// Must carry a CountTimeOrder component: Update sets its _TimeWait to GameSetting.TIME_CUS on
	/// arrival, and a served item or the R key sets its ResetTime flag.
	/// </summary>
	public GameObject _OrderBanner;  //đồng hồ nồ
	/// <summary>
	/// OnEnable sets this to true only when GameSetting.isFinish is 3, 10, 13 or 15; otherwise it
	/// keeps its Inspector value, and this class never clears it.
	/// </summary>
	public bool isHeart; //hiệu ứng tim khi hoàn thành đơn hàng
	/// <summary>
	/// Set per prefab; Start plays the walking clip only for the values 1, 2, 4, 8 and 9.
	/// </summary>
	public int indexCustomer;
    /// <summary>
    /// Static and shared by all customers: it is set to true when any customer leaves unserved
    /// outside the first tutorial and not at game over, and this class never sets it back to false.
    /// </summary>
    public static bool hungry = false;

	/// <summary>
	/// Coin bonus for this customer, written by CheckDone as 3 or 1 and passed to the counter's
	/// CoinsEffect on a served departure; it stays 0 if the order was finished at 25 seconds or
	/// later.
	/// </summary>
	private int bonus;
	private bool isBoy;

	/*biến restaurant 1*/
	public int[] idFood; //order order số lượng food
	/// <summary>
	/// Copy of idFood taken right after ShowOrder, so OrderSussuce can turn a slot index into the
	/// ordered code whatever later happens to idFood.
	/// </summary>
	private int[] orderFood;
	/// <summary>
	/// Becomes true when the order is placed and stays true. It stops Update from placing a second
	/// order and turns on the greeting, waiting and leaving logic.
	/// </summary>
	public bool isOrder;
	/// <summary>
	/// Set by CheckDone 0.7 seconds after OrderDone; on its next frame Update sends the customer
	/// away served.
	/// </summary>
	public bool isOrderDone;
	/// <summary>
	/// Order template from 1 to GameSetting.NUM_FOOD, which ShowOrder maps to a card prefab and a
	/// slot layout for the current level band.
	/// </summary>
	public int Food_ID; //order food
	/// <summary>
	/// Seconds waited since the order appeared or since the last served item, because CheckSussuce
	/// and cupcakeEat reset it to 0. It only grows when no restaurant tutorial is active.
	/// </summary>
	public float _timeLeft;
	/// <summary>
	/// Snapshot of _timeLeft taken in OrderDone, so CheckDone scores the moment of completion
	/// rather than 0.7 seconds later.
	/// </summary>
	private float timeCout;
	public Image[] imgFood;
	//biến spirte animation
	private Animator anim;
	private bool stateOrder1;
	private bool stateOrder2;
	private bool stateOrder3;
	/// <summary>
	/// Leaving flag. Once it is true the customer walks right, the walk-to-counter movement is
	/// skipped, and the wait timer and mood checks stop.
	/// </summary>
	private bool hideOrderBanner;
	/// <summary>
	/// Keeps State4 from being set again on every frame after the 25-second mark.
	/// </summary>
	private bool setAim;
	//chiên khoai
	public GameObject FrieEffect1;
	public GameObject FrieEffect2;

	[SerializeField] private GameObject[] listMenuOrder;
	/// <summary>
	/// Parent for the instantiated order card. Inside GetComponent&lt;MenuOrder&gt;() the same name
	/// means the MenuOrder component type, because a type argument is resolved as a type and not as
	/// this field.
	/// </summary>
	[SerializeField] private Transform MenuOrder;
	/// <summary>
	/// The card created by ShowOrder. Its MenuOrder component receives the drawn food sprites and,
	/// in CheckSussuce, the SetDone call for a served slot.
	/// </summary>
	public GameObject objInitFood;

	//âm thanh
	public AudioSource characterSound;
	public AudioClip sound_move;
	public AudioClip sound_hello1;
	public AudioClip sound_hello2;
	public AudioClip sound_hello3;
    public AudioClip sound_eat;
    public AudioClip sound_eatFood;
    public AudioClip sound_drink;
    public AudioClip sound_Happy;
    public AudioClip sound_angry1;
	public AudioClip sound_angry2;
	/// <summary>
	/// Each flag lets its clip play once per customer: the greeting on the first frame after
	/// ordering, and the angry clip on the first frame at or past 25 seconds.
	/// </summary>
	private bool isSound_hello;
	private bool isSound_angry;
	/// <summary>
	/// Static count of served customers across all instances, raised once per served departure;
	/// this class never resets it.
	/// </summary>
	public static long curr_custom;

    /// <summary>
    /// Lazily finds the object tagged GameController and caches its GameManage. It is used only to
    /// show the lose screen, while the other calls go through GameManage.instance.
    /// </summary>
    protected GameManage Manage
    {
        get
        {
            // Unity's overloaded equality also treats a destroyed GameManage as null, so a stale
            // cache leads to a fresh lookup.
            if (_manage == null)
            {
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
            }
            return _manage;
        }
    }
    protected GameManage _manage;

    private void OnEnable()
	{
		// Runs on each enable, so re-enabling a customer restarts its wait timer from 0.
		_timeLeft = 0;

        // Only these four isFinish values turn the heart effect on; any other value leaves isHeart
        // unchanged.
        switch (GameSetting.isFinish)
		{
			case 3:
			case 10:
			case 13:
			case 15:
				isHeart = true;
				break;
		}

    }
	// Use this for initialization
	void Start () {
		// Cached here because Update uses anim on every frame, and Start runs before the first
		// Update.
		anim = GetComponent<Animator>();
		// Only these customer indices get the walking clip; the others are silent until the
		// greeting plays.
		if (indexCustomer == 1 || indexCustomer == 2 || indexCustomer == 4 || indexCustomer == 8 || indexCustomer == 9)
		{
			characterSound.clip = sound_move;
			// The volume is copied when the clip starts, so a later change to volumSound does not
			// affect a clip that is already playing.
			characterSound.volume = SettingSoundMusic.volumSound;
			characterSound.Play();
		}
	}

	//hàm xử lý số lượng food và loại food theo id order


	private void RandomBurger(int id, GameObject obj, int index)
	{
		// Fills slot index with a burger code and sets the sprite of the card's listFood image at
		// the same index, both from one draw. id is the menu level taken from GameSetting.FoodID1.
		// Random.Range on ints excludes its upper bound, so level 1 draws 1 or 2, level 2 draws 1
		// to 3 and level 3 draws 1 to 5. The sprite number is the code plus 1: code 2 shows
		// burger3 from the folder for GameSetting.BurgerUp.
		switch (id)
		{
			// Level 0 offers no choice and gives the pair code 1 with burger2, the same pair a
			// random case gives when it draws 1.
			case 0:
				idFood[index] = 1;
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Upgrade/Up" +GameSetting.BurgerUp + "/burger2");
				break;
			case 1:
				int min = Random.Range(1, 3);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger" + (min + 1));
				idFood[index] = min;
				break;
			case 2:
				int random = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger" + (random + 1));
				idFood[index] = random;
				break;
			case 3:
				// The widest range, 1 to 5, so sprites burger2 to burger6 can appear.
				int burger = Random.Range(1, 6);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger" + (burger + 1));
				idFood[index] = burger;
				break;
		}
	}

	//hàm xử lý số lượng food và loại food theo id order

	private void RandomHotdog(int id, GameObject obj, int index)
	{
		// Hot dog codes start at 6, which keeps them apart from burger codes 1 to 5. Unlike
		// burgers, the sprite number equals the code (hd6 or hd7). An id other than 1 or 2 leaves
		// the slot and its sprite unchanged.
		switch (id)
		{
			case 1:
				idFood[index] = 6;
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.HotdogUp + "/hd6");

				break;
			case 2:
				// Random.Range(6, 8) yields 6 or 7, so level 2 picks evenly between the two hot
				// dog variants.
				int min = Random.Range(6, 8);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.HotdogUp + "/hd" + min);
				idFood[index] = min;
				break;
		}
	}

	//hàm xử lý số lượng food và loại food theo id order

	private void RandomBurrito(int id, GameObject obj, int index)
	{
		// Burrito version for levels 31 to 70. It loads burrito_n from the Restaurant2 folder for
		// GameSetting.BurritoUp and stores n itself, so burrito codes run 1 to 6. Menu level 1
		// draws 1 or 2, level 2 draws 1 to 3, level 3 draws 1 to 4 and level 4 draws 1 to 6.
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				// During the second restaurant's tutorial the draw is replaced by 2, so every
				// tutorial burrito shows burrito_2 and stores code 2.
				if (TutorialRes2.isTutorial)
				{
					min = 2;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + min);
				idFood[index] = min;
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + randoms);
				idFood[index] = randoms;
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + burger);
				idFood[index] = burger;
				break;
			case 4:
				int Burrito4 = Random.Range(1, 7);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + Burrito4);
				idFood[index] = Burrito4;
				break;
		}
	}

	//hàm xử lý số lượng food và loại food theo id order

	private void RandomTaco(int id, GameObject obj, int index)
	{
		// The taco sprite taco_n uses n from 1 to 5, but the stored code is n + 6, which puts
		// tacos at 7 to 11, above every burrito code. Example: at level 3 a draw of 4 loads taco_4
		// and stores 10.
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				// The tutorial forces taco_1, so the stored code is 7.
				if (TutorialRes2.isTutorial)
				{
					min = 1;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_" + min);
				idFood[index] = min + 6;
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_" + randoms);
				idFood[index] = (randoms + 6);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_" + burger);
				idFood[index] = (burger + 6);
				break;
			case 4:
				int Taco4 = Random.Range(1, 6);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_" + Taco4);
				idFood[index] = (Taco4 + 6);
				break;
		}
	}

	/// <summary>
	/// Same draws as RandomBurrito, for levels 71 to 120. Sprites come from Restaurant3 with
	/// GameSetting.R3_BurritoUp, the tutorial check is TutorialRes3's, and 10000 is added to each
	/// code so this band has its own range. Example: a draw of 3 stores 10003. Each stored code is
	/// also written to the Unity console.
	/// </summary>
	private void RandomBurrito3(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes3.isTutorial)
				{
					min = 2;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + min);
				idFood[index] = min + 10000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + randoms);
				idFood[index] = randoms + 10000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + burger);
				idFood[index] = burger + 10000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Burrito4 = Random.Range(1, 7);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + Burrito4);
				idFood[index] = Burrito4 + 10000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Taco codes for levels 71 to 120 add both the taco offset 6 and the band offset 10000: a draw
	/// of 2 loads taco_2 and stores 10008, and the tutorial case stores 10007.
	/// </summary>
	private void RandomTaco3(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes3.isTutorial)
				{
					min = 1;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + min);
				idFood[index] = min + 6 + 10000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + randoms);
				idFood[index] = randoms + 6 + 10000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + burger);
				idFood[index] = burger + 6 + 10000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Taco4 = Random.Range(1, 6);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_" + Taco4);
				idFood[index] = Taco4 + 6 + 10000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Fourth band, levels 121 to 160. It uses Restaurant4 sprites with GameSetting.R4_BurritoUp
	/// and an offset of 20000, so codes run from 20001 to 20006, and a TutorialRes4 draw is always
	/// 20002.
	/// </summary>
	private void RandomBurrito4(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes4.isTutorial)
				{
					min = 2;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_" + min);
				idFood[index] = min + 20000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_" + randoms);
				idFood[index] = randoms + 20000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_" + burger);
				idFood[index] = burger + 20000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Burrito4 = Random.Range(1, 7);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_" + Burrito4);
				idFood[index] = Burrito4 + 20000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Offsets 20000 and 6 together: taco_5 becomes 20011, and the TutorialRes4 override gives
	/// taco_1 and 20007.
	/// </summary>
	private void RandomTaco4(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes4.isTutorial)
				{
					min = 1;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_" + min);
				idFood[index] = min + 6 + 20000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_" + randoms);
				idFood[index] = randoms + 6 + 20000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_" + burger);
				idFood[index] = burger + 6 + 20000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Taco4 = Random.Range(1, 6);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_" + Taco4);
				idFood[index] = Taco4 + 6 + 20000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Fifth band, levels 161 to 200. It loads Restaurant5 sprites under the Downloaded Map2
	/// resource folder with GameSetting.R5_BurritoUp and adds 30000, so a TutorialRes5 burrito is
	/// always burrito_2 with code 30002.
	/// </summary>
	private void RandomBurrito5(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes5.isTutorial)
				{
					min = 2;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_" + min);
				idFood[index] = min + 30000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_" + randoms);
				idFood[index] = randoms + 30000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_" + burger);
				idFood[index] = burger + 30000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Burrito4 = Random.Range(1, 7);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_" + Burrito4);
				idFood[index] = Burrito4 + 30000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Codes here run from 30007 to 30011; menu level 1 can only yield 30007 or 30008, and only
	/// 30007 during the TutorialRes5 tutorial.
	/// </summary>
	private void RandomTaco5(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes5.isTutorial)
				{
					min = 1;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_" + min);
				idFood[index] = min + 6 + 30000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_" + randoms);
				idFood[index] = randoms + 6 + 30000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_" + burger);
				idFood[index] = burger + 6 + 30000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Taco4 = Random.Range(1, 6);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_" + Taco4);
				idFood[index] = Taco4 + 6 + 30000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Sixth band, levels 201 to 240. It uses Restaurant6 sprites with GameSetting.R6_BurritoUp and
	/// offset 40000, so codes run from 40001 to 40006.
	/// </summary>
	private void RandomBurrito6(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes6.isTutorial)
				{
					min = 2;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_" + min);
				idFood[index] = min + 40000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_" + randoms);
				idFood[index] = randoms + 40000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_" + burger);
				idFood[index] = burger + 40000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Burrito4 = Random.Range(1, 7);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_" + Burrito4);
				idFood[index] = Burrito4 + 40000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Example: at menu level 4 a draw of 4 loads taco_4 and stores 4 + 6 + 40000 = 40010.
	/// </summary>
	private void RandomTaco6(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes6.isTutorial)
				{
					min = 1;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_" + min);
				idFood[index] = min + 6 + 40000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_" + randoms);
				idFood[index] = randoms + 6 + 40000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_" + burger);
				idFood[index] = burger + 6 + 40000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Taco4 = Random.Range(1, 6);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_" + Taco4);
				idFood[index] = Taco4 + 6 + 40000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Seventh band, levels 241 to 280. It uses Restaurant7 sprites with GameSetting.R7_BurritoUp
	/// and offset 50000, and TutorialRes7 forces burrito_2, code 50002.
	/// </summary>
	private void RandomBurrito7(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes7.isTutorial)
				{
					min = 2;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_" + min);
				idFood[index] = min + 50000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_" + randoms);
				idFood[index] = randoms + 50000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_" + burger);
				idFood[index] = burger + 50000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Burrito4 = Random.Range(1, 7);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_" + Burrito4);
				idFood[index] = Burrito4 + 50000;
				Debug.Log(idFood[index]);
				break;
		}
	}

	/// <summary>
	/// Taco codes run from 50007 to 50011 here, and the TutorialRes7 override gives 50007.
	/// </summary>
	private void RandomTaco7(int id, GameObject obj, int index)
	{
		switch (id)
		{
			case 1:
				int min = Random.Range(1, 3);
				if (TutorialRes7.isTutorial)
				{
					min = 1;
				}
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_" + min);
				idFood[index] = min + 6 + 50000;
				Debug.Log(idFood[index]);
				break;
			case 2:
				int randoms = Random.Range(1, 4);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_" + randoms);
				idFood[index] = randoms + 6 + 50000;
				Debug.Log(idFood[index]);
				break;
			case 3:
				int burger = Random.Range(1, 5);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_" + burger);
				idFood[index] = burger + 6 + 50000;
				Debug.Log(idFood[index]);
				break;
			case 4:
				int Taco4 = Random.Range(1, 6);
				obj.GetComponent<MenuOrder>().listFood[index].sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_" + Taco4);
				idFood[index] = Taco4 + 6 + 50000;
				Debug.Log(idFood[index]);
				break;
		}
	}


	/// <summary>
	/// Static, so it carries over between customer instances, which means a customer's Food_ID
	/// differs from the one drawn for the previous customer. It starts at 0, outside the range
	/// Update asks for, so the first draw in Update is accepted.
	/// </summary>
	private static int lastRandomNumber;

	//hàm xử lý random loại Food order
    public static int generateRandomNumber(int min, int max)
    {

		// Draws from min up to max - 1 and draws again, by recursion, while the result equals the
		// previous one. Example with min 1 and max 4: after 2, a new draw of 2 is rejected, then a
		// draw of 3 is returned and remembered.
		int randomNumber = Random.Range(min, max);
		if (randomNumber == lastRandomNumber)
            return generateRandomNumber(min,max);
		else
        {
			lastRandomNumber = randomNumber;
			return randomNumber;
        }
    }

	// Update is called once per frame
	void Update () {
        //pause game
        if (GameSetting._gameState == GameSetting.GameState.isPause || GameSetting._gameState == GameSetting.GameState.isGameover)
        {
			// Checked every frame, so the current clip stops during pause or game over and resumes
			// from the same point afterwards.
			characterSound.Pause();
		}
        else
        {
			characterSound.UnPause();
        }
        // MoveTowards advances 0.7 units per second without overshooting, until the customer is
        // within 0.05 units of the counter. Once hideOrderBanner is set this movement is skipped,
        // so a leaving customer is not pulled back.
        if (Vector3.Distance(transform.position, _target.position) > 0.05f && !hideOrderBanner)
		{
			anim.SetBool("Move", true);
			transform.position = Vector3.MoveTowards(transform.position, _target.position, 0.7f * Time.deltaTime);
		}
		else
		{
			// Entered on the first frame at the counter. isOrder is set further down, so the order
			// is placed once even though this branch is reached on every later frame.
			if (!isOrder)
			{
				// Marks the counter as taken; an unserved departure or RemoveCharacter sets it
				// back to false.
				_target.GetComponent<ListOrder>().checkCus = true;
				anim.SetBool("Move", false);
				// The upper bound is exclusive, so Food_ID runs from 1 to NUM_FOOD; with NUM_FOOD
				// 18, for example, it lies between 1 and 18.
				Food_ID = generateRandomNumber(1, GameSetting.NUM_FOOD + 1);
				#region Tutorial
				// Tutorial overrides replace the random template, and the chain stops at the first
				// match. The first tutorial uses the customer count: the first customer orders
				// template 1 and the second orders template 2. Each later restaurant tutorial
				// gives template 1 on its first level and template 6 on its second, for example
				// levels 31 and 32.
				if (TutorialController.isTutorial && GameManage.instance.CountCus == 1)
				{
					Food_ID = 1;
				}
				else if (TutorialController.isTutorial && GameManage.instance.CountCus == 2)
				{
					Food_ID = 2;
					// The second tutorial customer also moves the tutorial on to step 7.
					TutorialController.instance.SetStep(7);
				}
				else if (TutorialRes2.isTutorial && GameSetting.Num_Levels == 31)
				{
					Food_ID = 1;
				}
				else if (TutorialRes2.isTutorial && GameSetting.Num_Levels == 32)
				{
					Food_ID = 6;
				}
				else if (TutorialRes3.isTutorial && GameSetting.Num_Levels == 71)
				{
					Food_ID = 1;
				}
				else if (TutorialRes3.isTutorial && GameSetting.Num_Levels == 72)
				{
					Food_ID = 6;
				}
				else if (TutorialRes4.isTutorial && GameSetting.Num_Levels == 121)
				{
					Food_ID = 1;
				}
				else if (TutorialRes4.isTutorial && GameSetting.Num_Levels == 122)
				{
					Food_ID = 6;
				}
				else if (TutorialRes5.isTutorial && GameSetting.Num_Levels == 161)
				{
					Food_ID = 1;
				}
				else if (TutorialRes5.isTutorial && GameSetting.Num_Levels == 162)
				{
					Food_ID = 6;
				}
				else if (TutorialRes6.isTutorial && GameSetting.Num_Levels == 201)
				{
					Food_ID = 1;
				}
				else if (TutorialRes6.isTutorial && GameSetting.Num_Levels == 202)
				{
					Food_ID = 6;
				}
				else if (TutorialRes7.isTutorial && GameSetting.Num_Levels == 241)
				{
					Food_ID = 1;
				}
				else if (TutorialRes7.isTutorial && GameSetting.Num_Levels == 242)
				{
					Food_ID = 6;
				}


				else if (TutorialController.isTutorial && TutorialController.CurrentStep == 9)
				{
					// Reached only when no override above matched: a customer who arrives while
					// the first tutorial is at step 9 ends day one, and its order stays random.
					TutorialController.instance.FinishTutorialDay1();
				}
				#endregion
				// ShowOrder must run before the copy below, because it writes the idFood values
				// that orderFood has to capture.
				ShowOrder();
				// Clone gives orderFood its own array, so clearing idFood when the customer leaves
				// does not change it.
				orderFood = (int[])idFood.Clone();
				anim.SetBool("State1", true);
				isOrder = true;
				_OrderBanner.SetActive(true);
				// The banner's wait time comes from the same GameSetting.TIME_CUS that Update
				// later compares against to send the customer away.
				_OrderBanner.GetComponent<CountTimeOrder>()._TimeWait = GameSetting.TIME_CUS;

			}

		}

		if (isOrder)
		{
			if (!isSound_hello)
			{
				// The greeting starts once, on the first frame after the order is placed, and does
				// not loop.
				characterSound.clip = sound_hello1;
				characterSound.volume = SettingSoundMusic.volumSound;
				characterSound.Play();
				characterSound.loop = false;
				isSound_hello = true;

			}
			if (!hideOrderBanner)
			{
				// The timer grows only when no restaurant tutorial is active, so tutorial
				// customers never reach the mood changes or time out.
				if (!TutorialController.isTutorial && !TutorialRes2.isTutorial && !TutorialRes3.isTutorial && !TutorialRes4.isTutorial && !TutorialRes5.isTutorial && !TutorialRes6.isTutorial && !TutorialRes7.isTutorial)
				{
					_timeLeft += Time.deltaTime;
				}
				// Mood changes happen inside one-second windows: State1 becomes State2 between 10
				// and 11 seconds, and State2 becomes State3 between 14 and 15. After a served item
				// resets _timeLeft, the count starts again from 0.
				if (_timeLeft > 10 && _timeLeft < 11)
				{
					anim.SetBool("State1", false);
					anim.SetBool("State2", true);
				}
				else if (_timeLeft > 14 && _timeLeft < 15)
				{
					anim.SetBool("State2", false);
					anim.SetBool("State3", true);
				}
				else if (_timeLeft >= 25 && !isOrderDone)
				{
					// From 25 seconds on, while the order is incomplete, State3 is cleared on
					// every frame. The angry clip and State4 are applied once each, guarded by
					// isSound_angry and setAim.
					anim.SetBool("State3", false);
					if (!isSound_angry)
					{
						// Random.Range(1, 3) returns 1 or 2, which gives an even pick between the
						// two angry clips.
						int rd = Random.Range(1, 3);
						if (rd == 1) {
							characterSound.clip = sound_angry1;
						}
						else {
							characterSound.clip = sound_angry2;
						}


						isSound_angry = true;
						characterSound.loop = false;
						characterSound.volume = SettingSoundMusic.volumSound;
						characterSound.Play();
					}
					if (!setAim)
					{
						anim.SetBool("State4", true);
						setAim = true;
					}
				}
				// The customer leaves when the wait reaches TIME_CUS or when CheckDone has marked
				// the order complete.
				if (_timeLeft >= GameSetting.TIME_CUS || isOrderDone)
				{
					if (!isOrderDone)
					{
						if (TutorialController.isTutorial)
						{
							// In the first tutorial an unserved customer stays put: Update returns
							// here on each such frame, which also skips the R-key and lose-screen
							// checks below.
							return;
						}
						if (GameSetting._gameState == GameSetting.GameState.isGameover)
						{
							// At game over an unserved customer stays in place and is not counted
							// as a departure.
							return;
						}
						// Set before the lose check, so the static flag records a hungry customer
						// even when the level goes on.
						hungry = true;

						#region CheckLose1
						// Only these isFinish values make a single unserved customer end the
						// level, by setting GameLost.errorPlay and showing the lose screen through
						// Manage.
						if (GameSetting.isFinish == 5 || GameSetting.isFinish == 8 || GameSetting.isFinish == 14)
						{
							GameLost.errorPlay = true;
							Manage._gameLose.SetActive(true);
						}
						#endregion
					}
					// All three slots are cleared, whatever the template used.
					for (int i = 0; i < 3; i++)
					{
						idFood[i] = 0;
					}
					// Because hideOrderBanner is set just below, the waiting branch, and with it
					// this departure block, does not run again for this customer.
					_timeLeft = 0;
					anim.SetBool("State4", false);
					anim.SetBool("Move", true);
					_OrderBanner.SetActive(false);
					hideOrderBanner = true;
					// The GameObject is destroyed six seconds later, which gives the walk-out time
					// to play. Invoke finds DestroyCus by its string name, so renaming the method
					// means changing these strings too.
					Invoke("DestroyCus", 6);
					if (isOrderDone)
					{
						// A served departure shows the counter's coin effect, adds to curr_custom
						// and the SERVE mission, and passes on the bonus that CheckDone computed.
						_target.GetComponent<ListOrder>().Coins.SetActive(true);
						curr_custom += 1 ;
						GameConstan.UpdateMission(1, "SERVE");
						_target.GetComponent<ListOrder>().Coins.GetComponent<CoinsEffect>().bonus = bonus;

						// During the first tutorial at step 5, a served customer also shows
						// handB5.
						if (TutorialController.isTutorial && TutorialController.CurrentStep == 5)
						{
							TutorialController.instance.handB5.SetActive(true);
						}
					}
					else
					{
						// Only unserved departures free the counter here; for a served customer
						// this class leaves checkCus unchanged.
						_target.GetComponent<ListOrder>().checkCus = false;
					}
					// Counted for every departure, served or not.
					GameManage.num_customer++;
					// Moving to sibling index 0 puts the leaving customer first among its
					// siblings, which Unity UI draws behind the others.
					transform.SetSiblingIndex(0);
				}
			}

			if (hideOrderBanner)
			{
				anim.SetBool("Move", true);
				// Walks right at the same 0.7 units per second as the approach until DestroyCus
				// removes it.
				transform.Translate(Vector3.right * 0.7f * Time.deltaTime);

			}
		}



	if (Input.GetKeyDown(KeyCode.R))
		{
			// Pressing R restarts the banner's countdown through the same ResetTime flag a served
			// item uses, but leaves _timeLeft untouched.
			_OrderBanner.GetComponent<CountTimeOrder>().ResetTime = true;
		}

		if (GameManage.instance._gameLose.activeInHierarchy)
		{
			// While the lose screen is active, each customer destroys itself on its next Update.
			DestroyCus();
		}
	}



	/// <summary>
	/// Target of the delayed Invoke calls; Unity carries out Destroy at the end of the current
	/// frame.
	/// </summary>
	void DestroyCus()
	{
		Destroy(this.gameObject);
	}

	/// <summary>
	/// Sends the customer away unserved. The steps match Update's departure block but skip the
	/// hungry flag, the lose check and the clearing of idFood, and the counter is freed here.
	/// </summary>
	public void RemoveCharacter()
	{
		_timeLeft = 0;
		anim.SetBool("Move", true);
		_OrderBanner.SetActive(false);
		hideOrderBanner = true;
		Invoke("DestroyCus", 6);
		GameManage.num_customer++;
		_target.GetComponent<ListOrder>().checkCus = false;
	}

	//hàm xử lý khi Food ID được nhận từ Food ở Quầy
	public void OrderSussuce(int idFood)
	{
		// The parameter hides the idFood field and is a slot index from 0 to 2. orderFood turns it
		// into the ordered code for the food mission before the delayed reaction starts.
		GameConstan.UpdateMissionFood(orderFood[idFood]);
		StartCoroutine(CheckSussuce(idFood));
	}

	/// <summary>
	/// After 0.5 seconds it marks the slot done on the card, restarts both the banner countdown and
	/// _timeLeft, clears every mood state and fires isState5. The drink clip plays when the slot
	/// argument is 8 below level 31, or 12 from level 31 on; any other value plays the eating clip.
	/// </summary>
	IEnumerator CheckSussuce(int idFood)
	{
		yield return new WaitForSeconds(0.5f);
		objInitFood.GetComponent<MenuOrder>().SetDone(idFood);
		_OrderBanner.GetComponent<CountTimeOrder>().ResetTime = true;
		_timeLeft = 0;
		anim.SetBool("State1", false);
		anim.SetBool("State2", false);
		anim.SetBool("State3", false);
		anim.SetBool("State4", false);
		// isState5 is a trigger, so it fires once per served item instead of staying set like the
		// State bools.
		anim.SetTrigger("isState5");
		// The threshold 31 matches the first level band in ShowOrder.
		if (GameSetting.Num_Levels < 31)
		{
			if (idFood == 8)
			{
				characterSound.clip = sound_drink;
			}
			else
            {
				characterSound.clip = sound_eatFood;
			}
		}
		else
        {
			if (idFood == 12)
			{
				characterSound.clip = sound_drink;
			}
			else
            {
				characterSound.clip = sound_eatFood;
			}
		}

		characterSound.loop = false;
		characterSound.volume = SettingSoundMusic.volumSound;
		characterSound.Play();
	}
	/// <summary>
	/// Same reaction as CheckSussuce, but with no delay, no SetDone call and no food mission
	/// update, and it always plays the eating clip.
	/// </summary>
	public void cupcakeEat()
    {
		_OrderBanner.GetComponent<CountTimeOrder>().ResetTime = true;
		_timeLeft = 0;
		anim.SetBool("State1", false);
		anim.SetBool("State2", false);
		anim.SetBool("State3", false);
		anim.SetBool("State4", false);
		anim.SetTrigger("isState5");
		characterSound.clip = sound_eatFood;
		characterSound.loop = false;
		characterSound.volume = SettingSoundMusic.volumSound;
		characterSound.Play();
	}

	public void OrderDone()
	{
		// The wait is captured now, while the 0.7-second delay to CheckDone lets the eating
		// reaction play before the customer turns to leave.
		timeCout = _timeLeft;
		Invoke("CheckDone", 0.7f);

	}

	/// <summary>
	/// Marks the order complete, spawns the Expressions prefab, and picks the coin bonus from
	/// timeCout.
	/// </summary>
	void CheckDone()
	{
		isOrderDone = true;
		#region animaHappy
		GameObject _happy = Instantiate(Resources.Load("Prefab/Expressions"), Vector3.zero, Quaternion.identity) as GameObject;
		// Parented to the customer's parent rather than to the customer, so destroying the
		// customer does not remove it.
		_happy.transform.SetParent(transform.parent);
		// Only x follows the customer; y is fixed at 230 in the parent's local space.
		_happy.transform.localPosition = new Vector3(transform.localPosition.x, 230, 0);
		_happy.transform.localScale = Vector3.one;
		_happy.SetActive(true);
		#endregion
		// Example: an order completed at 8.2 seconds gets 3, one at 17 seconds gets 1, and one at
		// 25 seconds or later keeps the earlier bonus, which is 0 for a new customer.
		if (timeCout < 10)
		{
			bonus = 3;
		}
		else if (timeCout < 25)
		{
			bonus = 1;
		}
	}

	//hàm xử lý order loại Food
	private void ShowOrder()
	{
		// Levels below 31 use cards from Order/ placed at (0, -14, 0). Burgers come from
		// RandomBurger with GameSetting.FoodID1, hot dogs from RandomHotdog with FoodID2, and the
		// fixed codes are 8 for soda and 9 for cupcake. Each case creates the card before calling
		// a helper, because the helpers write sprites into that card's MenuOrder.
		if (GameSetting.Num_Levels < 31)
		{
			switch (Food_ID)
			{
				case 1:
					objInitFood = Instantiate(Resources.Load("Order/Food1")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurger(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 2:
					// Fixed items only write their code; this method sets no sprite for them.
					idFood[0] = 8;	// soda idFood[0]
					objInitFood = Instantiate(Resources.Load("Order/Food2")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 3:
					objInitFood = Instantiate(Resources.Load("Order/Food3")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurger(GameSetting.FoodID1, objInitFood, 0);
					idFood[1] = 8;		// soda idFood[1]
					break;
				case 4:
					idFood[0] = 8;// soda idFood[0]
					idFood[1] = 8;		// soda idFood[1]
					objInitFood = Instantiate(Resources.Load("Order/Food4")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 5:
					objInitFood = Instantiate(Resources.Load("Order/Food5")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					// The two burgers are drawn independently, so their codes may match or differ.
					RandomBurger(GameSetting.FoodID1, objInitFood, 0);
					RandomBurger(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 6:
					objInitFood = Instantiate(Resources.Load("Order/Food6")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 7:
					objInitFood = Instantiate(Resources.Load("Order/Food7")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					idFood[0] = 8;		// soda idFood[0]
					RandomHotdog(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 8:
					objInitFood = Instantiate(Resources.Load("Order/Food8")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
					RandomHotdog(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 9:
					objInitFood = Instantiate(Resources.Load("Order/Food9")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
					// Template 9 puts the hot dog in slot 0 and the burger in slot 1, the reverse
					// of template 10.
					RandomBurger(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 10:
					idFood[2] = 8;		// soda idFood[2]
					objInitFood = Instantiate(Resources.Load("Order/Food10")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurger(GameSetting.FoodID1, objInitFood, 0);
					RandomHotdog(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 11:
					idFood[0] = 8;// soda idFood[0]
					idFood[2] = 9;		// cupcake idFood[2]
					objInitFood = Instantiate(Resources.Load("Order/Food11")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurger(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 12:
					idFood[1] = 9;		// cupcake idFood[1]
					idFood[2] = 8;		// soda idFood[2]
					objInitFood = Instantiate(Resources.Load("Order/Food12")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 13:
					// Template 13 fills all three slots: a hot dog in slot 0, a burger in slot 1
					// and the cupcake code in slot 2.
					idFood[2] = 9;		// cupcake idFood[2]
					objInitFood = Instantiate(Resources.Load("Order/Food13")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurger(GameSetting.FoodID1, objInitFood, 1);
					RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 14:
					idFood[1] = 9;		// cupcake idFood[1]
					objInitFood = Instantiate(Resources.Load("Order/Food14")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomHotdog(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 15:
					idFood[1] = 9;		// cupcake idFood[1]
					objInitFood = Instantiate(Resources.Load("Order/Food15")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurger(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 16:
					idFood[0] = 8; idFood[1] = 9;   // soda idFood[0] // cupcake idFood[1]
					objInitFood = Instantiate(Resources.Load("Order/Food16")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 17:
					idFood[0] = 9; idFood[1] = 9;   // cupcake idFood[0] // cupcake idFood[1]
					objInitFood = Instantiate(Resources.Load("Order/Food17")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 18:
					idFood[0] = 9;		// cupcake idFood[0]
					objInitFood = Instantiate(Resources.Load("Order/Food18")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 19:
					idFood[0] = 9;		// cupcake idFood[0]
					objInitFood = Instantiate(Resources.Load("Order/Food18")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(0, -14, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
			}
		}
		else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71)
        {
			// Levels 31 to 70 use Order2 cards at (-4, 0, 0). The slot layouts follow the same
			// template numbers as the first band, with burritos and tacos where the first band has
			// burgers and hot dogs, and fixed codes 12 and 13 where it has 8 and 9.
			switch (Food_ID)
			{
				case 1:
					objInitFood = Instantiate(Resources.Load("Order2/Food1")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 2:
					// Template 2 is a single fixed item: code 12 in this band, 8 in the first.
					idFood[0] = 12;
					objInitFood = Instantiate(Resources.Load("Order2/Food2")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 3:
					objInitFood = Instantiate(Resources.Load("Order2/Food3")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
					idFood[1] = 12;
					break;
				case 4:
					idFood[0] = 12;
					idFood[1] = 12;
					objInitFood = Instantiate(Resources.Load("Order2/Food4")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 5:
					objInitFood = Instantiate(Resources.Load("Order2/Food5")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
					RandomBurrito(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 6:
					objInitFood = Instantiate(Resources.Load("Order2/Food6")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 7:
					objInitFood = Instantiate(Resources.Load("Order2/Food7")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					idFood[0] = 12;
					RandomTaco(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 8:
					objInitFood = Instantiate(Resources.Load("Order2/Food8")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					// Two tacos are drawn independently; for example, draws 1 and 5 give codes 7
					// and 11.
					RandomTaco(GameSetting.FoodID2, objInitFood, 0);
					RandomTaco(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 9:
					objInitFood = Instantiate(Resources.Load("Order2/Food9")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco(GameSetting.FoodID2, objInitFood, 0);
					// As in the first band, template 9 puts the taco in slot 0 and the burrito in
					// slot 1.
					RandomBurrito(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 10:
					idFood[2] = 12;
					objInitFood = Instantiate(Resources.Load("Order2/Food10")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
					RandomTaco(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 11:
					idFood[0] = 12;
					idFood[2] = 13;
					objInitFood = Instantiate(Resources.Load("Order2/Food11")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 12:
					idFood[1] = 13;
					idFood[2] = 12;
					objInitFood = Instantiate(Resources.Load("Order2/Food12")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 13:
					idFood[2] = 13;
					objInitFood = Instantiate(Resources.Load("Order2/Food13")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito(GameSetting.FoodID1, objInitFood, 1);
					RandomTaco(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 14:
					idFood[1] = 13;
					objInitFood = Instantiate(Resources.Load("Order2/Food14")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 15:
					idFood[1] = 13;
					objInitFood = Instantiate(Resources.Load("Order2/Food15")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 16:
					idFood[0] = 12; idFood[1] = 13;
					objInitFood = Instantiate(Resources.Load("Order2/Food16")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 17:
					idFood[0] = 13; idFood[1] = 13;
					objInitFood = Instantiate(Resources.Load("Order2/Food17")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 18:
					idFood[0] = 13;
					objInitFood = Instantiate(Resources.Load("Order2/Food18")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
			}
		}
		else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121)
		{
			// Levels 71 to 120 use the same templates with Order3 cards and the third-band
			// helpers; the fixed codes become 10012 and 10013, matching the 10000 offset those
			// helpers add.
			switch (Food_ID)
			{
				case 1:
					objInitFood = Instantiate(Resources.Load("Order3/Food1")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 2:
					idFood[0] = 10012;
					objInitFood = Instantiate(Resources.Load("Order3/Food2")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 3:
					// Here the fixed code is written before the card is created; the order of
					// steps does not matter, because the helper below only touches slot 0.
					idFood[1] = 10012;
					objInitFood = Instantiate(Resources.Load("Order3/Food3")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 4:
					idFood[0] = 10012;
					idFood[1] = 10012;
					objInitFood = Instantiate(Resources.Load("Order3/Food4")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 5:
					objInitFood = Instantiate(Resources.Load("Order3/Food5")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 6:
					objInitFood = Instantiate(Resources.Load("Order3/Food6")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 7:
					objInitFood = Instantiate(Resources.Load("Order3/Food7")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					idFood[0] = 10012;
					RandomTaco3(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 8:
					objInitFood = Instantiate(Resources.Load("Order3/Food8")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
					RandomTaco3(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 9:
					objInitFood = Instantiate(Resources.Load("Order3/Food9")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 10:
					idFood[2] = 10012;
					objInitFood = Instantiate(Resources.Load("Order3/Food10")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
					RandomTaco3(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 11:
					idFood[0] = 10012;
					idFood[2] = 10013;
					objInitFood = Instantiate(Resources.Load("Order3/Food11")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 12:
					idFood[1] = 10013;
					idFood[2] = 10012;
					objInitFood = Instantiate(Resources.Load("Order3/Food12")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 13:
					idFood[2] = 10013;
					objInitFood = Instantiate(Resources.Load("Order3/Food13")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 1);
					RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 14:
					idFood[1] = 10013;
					objInitFood = Instantiate(Resources.Load("Order3/Food14")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco3(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 15:
					idFood[1] = 10013;
					objInitFood = Instantiate(Resources.Load("Order3/Food15")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito3(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 16:
					idFood[0] = 10012; idFood[1] = 10013;
					objInitFood = Instantiate(Resources.Load("Order3/Food16")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 17:
					idFood[0] = 10013; idFood[1] = 10013;
					objInitFood = Instantiate(Resources.Load("Order3/Food17")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 18:
					idFood[0] = 10013;
					objInitFood = Instantiate(Resources.Load("Order3/Food18")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
			}
		}
		else if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161)
		{
			// Levels 121 to 160 use Order4 cards, the fourth-band helpers and fixed codes 20012
			// and 20013.
			switch (Food_ID)
			{
				case 1:
					objInitFood = Instantiate(Resources.Load("Order4/Food1")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 2:
					idFood[0] = 20012;
					objInitFood = Instantiate(Resources.Load("Order4/Food2")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 3:
					idFood[1] = 20012;
					objInitFood = Instantiate(Resources.Load("Order4/Food3")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 4:
					idFood[0] = 20012;
					idFood[1] = 20012;
					objInitFood = Instantiate(Resources.Load("Order4/Food4")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 5:
					objInitFood = Instantiate(Resources.Load("Order4/Food5")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 0);
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 6:
					objInitFood = Instantiate(Resources.Load("Order4/Food6")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco4(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 7:
					objInitFood = Instantiate(Resources.Load("Order4/Food7")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					idFood[0] = 20012;
					RandomTaco4(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 8:
					objInitFood = Instantiate(Resources.Load("Order4/Food8")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					// Each taco carries the 20000 + 6 offset, so draws of 1 and 5 store 20007 and
					// 20011.
					RandomTaco4(GameSetting.FoodID2, objInitFood, 0);
					RandomTaco4(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 9:
					objInitFood = Instantiate(Resources.Load("Order4/Food9")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco4(GameSetting.FoodID2, objInitFood, 0);
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 10:
					idFood[2] = 20012;
					objInitFood = Instantiate(Resources.Load("Order4/Food10")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 0);
					RandomTaco4(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 11:
					idFood[0] = 20012;
					idFood[2] = 20013;
					objInitFood = Instantiate(Resources.Load("Order4/Food11")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 12:
					idFood[1] = 20013;
					idFood[2] = 20012;
					objInitFood = Instantiate(Resources.Load("Order4/Food12")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco4(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 13:
					idFood[2] = 20013;
					objInitFood = Instantiate(Resources.Load("Order4/Food13")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 1);
					RandomTaco4(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 14:
					idFood[1] = 20013;
					objInitFood = Instantiate(Resources.Load("Order4/Food14")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco4(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 15:
					idFood[1] = 20013;
					objInitFood = Instantiate(Resources.Load("Order4/Food15")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito4(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 16:
					idFood[0] = 20012; idFood[1] = 20013;
					objInitFood = Instantiate(Resources.Load("Order4/Food16")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 17:
					idFood[0] = 20013; idFood[1] = 20013;
					objInitFood = Instantiate(Resources.Load("Order4/Food17")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 18:
					idFood[0] = 20013;
					objInitFood = Instantiate(Resources.Load("Order4/Food18")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
			}
		}
		else if (GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201)
		{
			// Levels 161 to 200 load their cards from Order5 under the Downloaded Map2 resource
			// folder, beside the Restaurant5 sprites that RandomBurrito5 and RandomTaco5 use; the
			// fixed codes are 30012 and 30013.
			switch (Food_ID)
			{
				case 1:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food1")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 2:
					idFood[0] = 30012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food2")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 3:
					idFood[1] = 30012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food3")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 4:
					idFood[0] = 30012;
					idFood[1] = 30012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food4")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 5:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food5")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 0);
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 6:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food6")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco5(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 7:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food7")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					idFood[0] = 30012;
					RandomTaco5(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 8:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food8")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco5(GameSetting.FoodID2, objInitFood, 0);
					RandomTaco5(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 9:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food9")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco5(GameSetting.FoodID2, objInitFood, 0);
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 10:
					idFood[2] = 30012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food10")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 0);
					RandomTaco5(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 11:
					idFood[0] = 30012;
					idFood[2] = 30013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food11")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 12:
					idFood[1] = 30013;
					idFood[2] = 30012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food12")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco5(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 13:
					// Slot 2 gets the fixed code 30013, and the two helpers below fill slots 1 and
					// 0, so this template uses all three slots.
					idFood[2] = 30013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food13")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 1);
					RandomTaco5(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 14:
					idFood[1] = 30013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food14")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco5(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 15:
					idFood[1] = 30013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food15")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito5(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 16:
					idFood[0] = 30012; idFood[1] = 30013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food16")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 17:
					idFood[0] = 30013; idFood[1] = 30013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food17")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 18:
					idFood[0] = 30013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order5/Food18")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
			}
		}
		else if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 241)
		{
			// Levels 201 to 240 use Order6 cards with the sixth-band helpers and fixed codes 40012
			// and 40013.
			switch (Food_ID)
			{
				case 1:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food1")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 2:
					idFood[0] = 40012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food2")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 3:
					idFood[1] = 40012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food3")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 4:
					idFood[0] = 40012;
					idFood[1] = 40012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food4")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 5:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food5")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 0);
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 6:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food6")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco6(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 7:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food7")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					idFood[0] = 40012;
					RandomTaco6(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 8:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food8")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco6(GameSetting.FoodID2, objInitFood, 0);
					RandomTaco6(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 9:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food9")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco6(GameSetting.FoodID2, objInitFood, 0);
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 10:
					idFood[2] = 40012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food10")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 0);
					RandomTaco6(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 11:
					// Template 11 fills slots 0 and 2 with fixed codes and leaves slot 1 to a
					// burrito.
					idFood[0] = 40012;
					idFood[2] = 40013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food11")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 12:
					idFood[1] = 40013;
					idFood[2] = 40012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food12")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco6(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 13:
					idFood[2] = 40013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food13")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 1);
					RandomTaco6(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 14:
					idFood[1] = 40013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food14")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco6(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 15:
					idFood[1] = 40013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food15")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito6(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 16:
					idFood[0] = 40012; idFood[1] = 40013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food16")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 17:
					idFood[0] = 40013; idFood[1] = 40013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food17")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 18:
					idFood[0] = 40013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order6/Food18")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
			}
		}
		else if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 281)
		{
			// Levels 241 to 280 use Order7 cards with the seventh-band helpers and fixed codes
			// 50012 and 50013. A level of 281 or above matches no band, so ShowOrder creates no
			// card and writes no slot.
			switch (Food_ID)
			{
				case 1:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food1")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 2:
					idFood[0] = 50012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food2")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 3:
					idFood[1] = 50012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food3")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 4:
					idFood[0] = 50012;
					idFood[1] = 50012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food4")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 5:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food5")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 0);
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 6:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food6")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco7(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 7:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food7")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					idFood[0] = 50012;
					RandomTaco7(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 8:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food8")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					// Both tacos carry the 50000 + 6 offset, so their codes lie between 50007 and
					// 50011.
					RandomTaco7(GameSetting.FoodID2, objInitFood, 0);
					RandomTaco7(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 9:
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food9")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco7(GameSetting.FoodID2, objInitFood, 0);
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 10:
					idFood[2] = 50012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food10")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 0);
					RandomTaco7(GameSetting.FoodID2, objInitFood, 1);
					break;
				case 11:
					idFood[0] = 50012;
					idFood[2] = 50013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food11")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 1);
					break;
				case 12:
					idFood[1] = 50013;
					idFood[2] = 50012;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food12")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco7(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 13:
					idFood[2] = 50013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food13")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 1);
					RandomTaco7(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 14:
					idFood[1] = 50013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food14")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomTaco7(GameSetting.FoodID2, objInitFood, 0);
					break;
				case 15:
					idFood[1] = 50013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food15")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					RandomBurrito7(GameSetting.FoodID1, objInitFood, 0);
					break;
				case 16:
					idFood[0] = 50012; idFood[1] = 50013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food16")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 17:
					idFood[0] = 50013; idFood[1] = 50013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food17")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
				case 18:
					// Template 18 sets only slot 0, with code 50013; slots 1 and 2 keep their
					// earlier values.
					idFood[0] = 50013;
					objInitFood = Instantiate(Resources.Load("Downloaded Map2/Order7/Food18")) as GameObject;
					objInitFood.transform.SetParent(MenuOrder);
					objInitFood.transform.localPosition = new Vector3(-4, 0, 0);
					objInitFood.transform.localScale = Vector3.one;
					break;
			}
		}
	}
}
