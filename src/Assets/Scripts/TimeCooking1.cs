/*
 * Drives one cooking clock on a station. While the game state is isPlaying it fills the clock over
 * _timeNum seconds; when time runs out it advances the food held by the parent DragButton1 or by
 * GameManage. Burrito and Meat move through stages (cooked, cheese for burritos, burnt), swapping
 * sprites and restarting the clock with a 7-second window. Coke marks its drink ready, and
 * MachineNacho fills free Fried slots by upgrade level. ClickButton and Manage look up and cache
 * their targets on first use.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCooking1 : MonoBehaviour 
{
	/// <summary>
	/// Update tests Coke and MachineNacho by name. Burrito and Meat choose the stage branches.
	/// Machine reaches the generic branch but only has its timer reset there.
	/// </summary>
	public enum FoodOption
	{
		Burrito=0,
		Meat=1,
		Coke=2,
		Machine=3,
		MachineNacho
	}
    [SerializeField]
    private Image _sodaEffect;
	protected DragButton1 _clickButton; 
	protected GameManage _manage;  
	public bool isDone;
	/// <summary>
	/// Elapsed playing seconds since enable or the last stage change, compared against _timeNum.
	/// </summary>
	float _timeCook;
	public float _timeNum;
	public Image imgClock;
	public Image imgClockEmpty;
	public Image imgClockFull;
	public Image img;
    [SerializeField]
    private GameObject fastCook;
    public AudioSource audio;
	public AudioClip sound_done;
	public AudioClip sound_cooking;
	bool isSound_done;
	[SerializeField]
	int idClock;
    public FoodOption _foodOption;
	/// <summary>
	/// Searches the parents once and caches the result; a null result is searched for again on the
	/// next access.
	/// </summary>
	protected DragButton1 ClickButton
	{
		get {
			if (_clickButton == null) {
				_clickButton = transform.GetComponentInParent<DragButton1> ();
			}
				
			return _clickButton;
		}
	}
	protected GameManage Manage
	{
		get {
			// Found through the GameController tag and cached after the first success.
			if (_manage == null)
                _manage = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManage>();
			return _manage;
		}
	}
	/// <summary>
	/// Each enable starts a fresh cycle: it clears isDone, the time and the fill, picks the fast or
	/// normal clock sprites and starts the cooking sound. The sound loops unless the parent object
	/// is named Coke.
	/// </summary>
	void OnEnable()
	{
		isDone = false;
		_timeCook = 0f;
		imgClockFull.fillAmount = 0f;

		if (GameConstan.fastCooking) {
			imgClock.sprite = Resources.Load<Sprite>("clock3");
			imgClockEmpty.sprite = Resources.Load<Sprite>("clock3-empty");
			imgClockFull.sprite = Resources.Load<Sprite>("clock3-full");
		}
		else
		{
			imgClock.sprite = Resources.Load<Sprite>("clock1");
			imgClockEmpty.sprite = Resources.Load<Sprite>("clock1_empty");
			imgClockFull.sprite = Resources.Load<Sprite>("clock1_full");
		}
		audio.clip = sound_cooking;
		if (transform.parent.name == "Coke") {
			audio.loop = false;
		} else {
			audio.loop = true;
		}
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play();

	}
	void Update()
	{
		// Audio follows the game state every frame, so leaving isPlaying pauses the sound and
		// returning resumes it.
		if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
			audio.Pause ();
		} else {
			audio.UnPause();
		}
		if (GameSetting._gameState == GameSetting.GameState.isPlaying) {
			_timeCook += Time.deltaTime;
			// Fill grows by deltaTime/_timeNum each frame; with _timeNum 5 and a 0.02 s frame it
			// adds 0.004, reaching 1 after about 5 s. Unity clamps fillAmount to 0..1, so the
			// check below stays true on each frame while the clock is full.
			imgClockFull.fillAmount += 1f / _timeNum * Time.deltaTime;

			if (imgClockFull.fillAmount == 1f) {
				audio.clip = sound_done;
				audio.loop = false;
				audio.volume = SettingSoundMusic.volumSound;
				audio.Play ();
			}

			if (_foodOption == FoodOption.MachineNacho) 
			{
				// isDone keeps the finish work from running a second time before the clock is
				// re-enabled.
				if (_timeCook >= _timeNum && !isDone) 
				{
					_timeCook = 0f;
					// Deactivating hides the clock and stops this Update until the object is
					// enabled again.
					gameObject.SetActive (false );
					SoundManager.instance.Sound_dinkDone();
					ClickButton.transform.FindChild ("Machine/cookingSmoke").gameObject.SetActive(false);
					// The upgrade level sets how many Fried slots may be filled: 1, 2, or 3 for
					// any other level. Only slots whose List_Fried entry is 0 are used; each is
					// marked 1 and shown with idFood 13. For example, level 2 with Fried0 already
					// at 1 fills only Fried1.
					if (GameSetting.MachineNachoUp == 1) 
					{
						if (Manage.List_Fried ["Fried0"] == 0) 
						{
							Manage.List_Fried ["Fried0"] = 1;
							Manage.Fried [0].SetActive (true);
							Manage.Fried [0].GetComponent<Image> ().enabled = true;
							Manage.Fried [0].GetComponent<DragOderFood1> ().idFood = 13;
						}
							
					} 
					else if (GameSetting.MachineNachoUp == 2) 
					{
						for (int i = 0; i < 2; i++) {
							if (Manage.List_Fried ["Fried" + i] == 0) 
							{
								Manage.List_Fried ["Fried" + i] = 1;
								Manage.Fried [i].SetActive (true);
								Manage.Fried [i].GetComponent<Image> ().enabled = true;
								Manage.Fried [i].GetComponent<DragOderFood1> ().idFood = 13;
								
							}
						}
							
					} else
					{ 
						for (int i = 0; i < 3; i++) {
							if (Manage.List_Fried ["Fried" + i] == 0) 
							{
								Manage.List_Fried ["Fried" + i] = 1;
								Manage.Fried [i].SetActive (true);
								Manage.Fried [i].GetComponent<Image> ().enabled = true;
								Manage.Fried [i].GetComponent<DragOderFood1> ().idFood = 13;
							}
						}
							
					}
					// Marks the machine as idle in GameManage's state map.
					Manage.StateMachine ["Machine"] = 0;
					isDone = true;
					audio.Pause ();
				}
			}
	        else if(_foodOption == FoodOption.Coke)
	        {
			if (_timeCook >= _timeNum && !isDone) {
				// Gives the parent DragOderFood1 id 12 and loads the tea sprite for the current
				// SodaUp level; for example, SodaUp 2 loads Restaurant2/Up2/tea.
				transform.GetComponentInParent<DragOderFood1> ().idFood = 12;
				_timeCook = 0f;
				gameObject.SetActive (false );
				SoundManager.instance.Sound_dinkDone();
				img.sprite = Resources.Load<Sprite> ("Restaurant2/Up" + GameSetting.SodaUp+"/tea");
				isDone = true;
	        }
            }
            else if (_timeCook >= _timeNum && !isDone)
            {
                _timeCook = 0f;
                if (GameConstan.fastCooking)
                {
                    fastCook.SetActive(false);
                }

                // The next stage waits 7 s unless the cheese stage below replaces this with
                // GameSetting.TimeBurrito.
                _timeNum = 7f;
                if (_foodOption == FoodOption.Burrito)
                {
                    // Burn case: a burrito with cheese done, or a cooked burrito whose Meat slot
                    // state is 1, burns when its window ends. During the tutorial the method
                    // returns with the clock still active, so the check repeats after each later
                    // window.
                    if (ClickButton.CheeseComplete || (ClickButton.BurritoComplete && Manage.SetState_Round_Pan["Meat" + idClock] == 1))
                    {

                        if (TutorialRes2.isTutorial)
                        {
                            return;
                        }
                        if (GameSetting._gameState != GameSetting.GameState.isPlaying)
                        {
                            gameObject.SetActive(false);
                            return;  
                        }
                        // Swaps the cooking smoke child under Burrito for a new burn smoke
                        // instance.
                        Destroy(ClickButton.transform.FindChild("Burrito/cookingSmoke(Clone)").gameObject);
                        GameObject OvenSmoke = Instantiate(Resources.Load("burnSmoke") as GameObject);
                        OvenSmoke.transform.SetParent(ClickButton.transform.FindChild("Burrito"));
                        OvenSmoke.transform.localPosition = Vector3.zero;
                        OvenSmoke.transform.localScale = Vector3.one;

                        // The burnt sprite depends on whether cheese had been added.
                        if (!ClickButton.CheeseComplete)
                        {
                            img.sprite = Resources.Load<Sprite>("Restaurant2/burrito_burn");

                        }
                        else if (ClickButton.CheeseComplete)
                        {
                            img.sprite = Resources.Load<Sprite>("Restaurant2/burrito_burn2");

                        }
                        // Sets the static isBurnt, shared by every DragButton1, and this station's
                        // burn flag, then clears both completion flags.
                        DragButton1.isBurnt = true;
                        ClickButton.burn = true;
                        ClickButton.BurritoComplete = false;
                        ClickButton.CheeseComplete = false;
                        gameObject.SetActive(false);
                        isDone = true;
                        // When isFinish is 6 or 11, a burn ends the game through the lose panel.
                        if (GameSetting.isFinish == 6 || GameSetting.isFinish == 11)
                        {
                            GameLost.errorPlay = true;
                            Manage._gameLose.SetActive(true);
                        }
                    }
                    else if (!ClickButton.BurritoComplete)
                    {
                        // First expiry cooks the burrito. With notFire the clock hides and no burn
                        // countdown follows; otherwise clock2 sprites restart the fill from 0.
                        img.sprite = Resources.Load<Sprite>("Restaurant2/burrito_2");
                        if (GameConstan.notFire)
                        {
                            gameObject.SetActive(false);
                        }
                        else
                        {
                            imgClock.sprite = Resources.Load<Sprite>("clock2");
                            imgClockEmpty.sprite = Resources.Load<Sprite>("clock2_empty");
                            imgClockFull.fillAmount = 0f;
                            imgClockFull.sprite = Resources.Load<Sprite>("clock2_full");
                            imgClockFull.fillAmount = 0f;

                        }
                        ClickButton.BurritoComplete = true;
                        if (TutorialRes2.isTutorial)
                        {
                            // Moves the tutorial to step 3.
                            TutorialRes2.instance.SetStep(3);
                        }
                    }
                    else
                    {

                        // Reached only when the burrito is cooked, cheese is not done and the Meat
                        // slot is not 1. Cheese finishes here, the animation stops and the next
                        // window becomes GameSetting.TimeBurrito.
                        img.gameObject.GetComponent<Animator>().enabled = false;

                        img.sprite = Resources.Load<Sprite>("Restaurant2/burrito_6");
                        if (GameConstan.notFire)
                        {
                            gameObject.SetActive(false);
                        }
                        else
                        {
                            imgClock.sprite = Resources.Load<Sprite>("clock2");
                            imgClockEmpty.sprite = Resources.Load<Sprite>("clock2_empty");
                            imgClockFull.fillAmount = 0f;
                            imgClockFull.sprite = Resources.Load<Sprite>("clock2_full");
                            imgClockFull.fillAmount = 0f;

                        }
                        ClickButton.CheeseComplete = true;
                        _timeNum = GameSetting.TimeBurrito;
                        if (TutorialRes2.isTutorial)
                        {
                            TutorialRes2.instance.SetStep(5);
                        }

                    }
                }
                else if (_foodOption == FoodOption.Meat)
                {
                // Meat has two stages: the first expiry cooks it and the second burns it.
                if (ClickButton.MeatCompletel)
                {

                    // During the tutorial the burn is skipped by hiding the clock, whereas the
                    // burrito keeps its clock running.
                    if (TutorialRes2.isTutorial)
                    {
                        gameObject.SetActive(false);
                        return;
                    }
                    if (GameSetting._gameState != GameSetting.GameState.isPlaying)
                    {
                        gameObject.SetActive(false);
                        return;
                    }
                    img.sprite = Resources.Load<Sprite>("Restaurant2/meat_3");
                    // Swaps the Meat cooking smoke for a burn smoke instance and follows the same
                    // lose rule as the burrito.
                    Destroy(ClickButton.transform.FindChild("Meat/cookingSmoke(Clone)").gameObject);
                    GameObject OvenSmoke = Instantiate(Resources.Load("burnSmoke") as GameObject);
                    OvenSmoke.transform.SetParent(ClickButton.transform.FindChild("Meat"));
                    OvenSmoke.transform.localPosition = Vector3.zero;
                    OvenSmoke.transform.localScale = Vector3.one;


                    DragButton1.isBurnt = true;
                    ClickButton.burn = true;
                    ClickButton.MeatCompletel = false;
                    gameObject.SetActive(false);
                    isDone = true;
                    if (GameSetting.isFinish == 6 || GameSetting.isFinish == 11)
                    {
                        GameLost.errorPlay = true;
                        Manage._gameLose.SetActive(true);
                    }



                }
                else
                {
                    img.sprite = Resources.Load<Sprite>("Restaurant2/meat_2");

                    // With notFire the clock hides, so cooked meat never reaches the burn stage.
                    if (GameConstan.notFire)
                    {
                        gameObject.SetActive(false);
                    }
                    else
                    {
                        imgClock.sprite = Resources.Load<Sprite>("clock2");
                        imgClockEmpty.sprite = Resources.Load<Sprite>("clock2_empty");
                        imgClockFull.fillAmount = 0f;
                        imgClockFull.sprite = Resources.Load<Sprite>("clock2_full");

                    }

                    // This flag sends the next expiry down the burn path.
                    ClickButton.MeatCompletel = true;


                    if (TutorialRes2.isTutorial)
                    {

                        // Moves the tutorial to step 12.
                        TutorialRes2.instance.SetStep(12);
                    }
                }
                }
            }
	    }
    }
}
