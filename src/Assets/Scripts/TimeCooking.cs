/*
 * Runs the countdown clock for one cooking slot and finishes the food when the time runs out.
 * OnEnable resets the elapsed time and the clock fill, picks the clock sprites from the
 * fast-cooking flag and starts the cooking sound. Each frame while the game is playing, Update
 * adds to the elapsed time and fills the clock at 1/_timeNum per second. When the elapsed time
 * reaches _timeNum, _foodOption picks the outcome: the machine fills free Fried slots in
 * GameManage, coke sets the drink sprite for the level, and meat or sausage go from cooking to
 * cooked, then to burnt on a second expiry. isDone makes sure each final expiry is handled only
 * once until the object is enabled again.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeCooking : MonoBehaviour {
	[SerializeField]Image _sodaEffect;
	public bool isDone = false;
	/// <summary>
	/// Seconds elapsed in the current stage; it is reset to 0 when a stage ends and in OnEnable.
	/// </summary>
	private float _timeCook = 0;
	/// <summary>
	/// Length in seconds of the current stage. After the first meat or sausage stage it is set to
	/// 7, so burning starts 7 seconds after the food is cooked.
	/// </summary>
	public float _timeNum ;
	public enum FoodOption{
		Meat,
		Sucsage,
		Coke,
		Machine
	};
	public Image imgClock, imgClockEmpty,imgClockFull;
	public Image img;
	[SerializeField]GameObject fastCook;
	/// <summary>
	/// Audio
	/// </summary>
	public AudioSource audio;
	public AudioClip sound_done, sound_cooking;
	bool isSound_done = false;
	public FoodOption _foodOption;
	protected DragButton _clickButton;
	/// <summary>
	/// Looks up the DragButton in the parents on first use and caches it. Both Update and the burn
	/// paths go through this property.
	/// </summary>
	protected DragButton ClickButton
	{
		get
		{
			if (_clickButton == null)
			{
				_clickButton = transform.GetComponentInParent<DragButton>();
			}

			return _clickButton;
		}
	}
	protected GameManage _manage;
	/// <summary>
	/// Finds GameManage on first use through the object tagged "GameController" and caches it.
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
	/// <summary>
	/// Runs every time the clock is shown again, so a reused slot starts from zero with isDone
	/// cleared.
	/// </summary>
	private void OnEnable(){
		isDone = false;
		_timeCook = 0;
		imgClockFull.fillAmount = 0;
		if (GameConstan.fastCooking) {
			imgClock.sprite = Resources.Load<Sprite> ("clock3");
			imgClockEmpty.sprite = Resources.Load<Sprite> ("clock3-empty");
			imgClockFull.sprite = Resources.Load<Sprite> ("clock3-full");
		} else {
			imgClock.sprite = Resources.Load<Sprite> ("clock1");
			imgClockEmpty.sprite = Resources.Load<Sprite> ("clock1_empty");
			imgClockFull.sprite = Resources.Load<Sprite> ("clock1_full");
		}
		audio.clip = sound_cooking;
		// Only a parent named "Coke" plays the cooking sound once; every other slot loops it until
		// the stage ends.
		if (transform.parent.name == "Coke") {
			audio.loop = false;
		} else {
			audio.loop = true;
		}
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	void Update () {
		// Keeps the sound in step with the game state, so it pauses whenever play stops.
		if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
			audio.Pause ();
		} else {
			audio.UnPause ();
		}
		if (GameSetting._gameState == GameSetting.GameState.isPlaying) {
			_timeCook += Time.deltaTime;
			// Unity clamps fillAmount to 0..1. For example, with _timeNum 5 the fill grows by 0.2
			// per second and reaches full after about 5 seconds.
			imgClockFull.fillAmount += 1 / _timeNum * Time.deltaTime;
			if (imgClockFull.fillAmount == 1) {
				audio.clip = sound_done;
				audio.loop = false;
				audio.volume = SettingSoundMusic.volumSound;
				audio.Play ();
			}
			if (_foodOption == FoodOption.Machine) {
				if (_timeCook >= _timeNum && !isDone) {
					_timeCook = 0;
					gameObject.SetActive (false);
					SoundManager.instance.Sound_dinkDone();
					ClickButton.transform.FindChild ("Machine/cookingSmoke").gameObject.SetActive(false);
					if (GameSetting.MachineUp == 1) {
						// At machine level 1 only slot Fried0 is used, and only when its
						// List_Fried entry is 0 (empty). It is then marked 1 and its item is shown
						// with idFood 9.
						if (Manage.List_Fried ["Fried0"] == 0) {
							img.sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.MachineUp + "/Machine0");
							Manage.List_Fried ["Fried0"] = 1;
							Manage.Fried [0].SetActive (true);
							Manage.Fried [0].GetComponent<Image> ().enabled = true;
							Manage.Fried [0].GetComponent<DragOderFood> ().idFood = 9;
						}
					} else if (GameSetting.MachineUp == 2) {
						// At level 2 every empty slot among the first two is filled in the same
						// pass, so one batch can fill both slots.
						for (int i = 0; i < 2; i++) {
							if (Manage.List_Fried ["Fried" + i] == 0) {
								img.sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.MachineUp + "/Machine0");
								Manage.List_Fried ["Fried" + i] = 1;
								Manage.Fried [i].SetActive (true);
								Manage.Fried [i].GetComponent<Image> ().enabled = true;
								Manage.Fried [i].GetComponent<DragOderFood> ().idFood = 9;
							}
						}
					} else {
						// Any other MachineUp value uses three slots.
						for (int i = 0; i < 3; i++) {
							if (Manage.List_Fried ["Fried" + i] == 0) {
								img.sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.MachineUp + "/Machine0");
								Manage.List_Fried ["Fried" + i] = 1;
								Manage.Fried [i].SetActive (true);
								Manage.Fried [i].GetComponent<Image> ().enabled = true;
								Manage.Fried [i].GetComponent<DragOderFood> ().idFood = 9;
							}
						}
					}
					// Marks the machine free again once the batch has been handed out.
					Manage.StateMachine ["Machine"] = 0;
					isDone = true;
					audio.Pause();
				}
			} else if (_foodOption == FoodOption.Coke) {
				if (_timeCook >= _timeNum && !isDone) {
					// Tags the parent drink with idFood 8 so the drag-and-serve code sees a
					// finished drink.
					transform.GetComponentInParent<DragOderFood> ().idFood = 8;
					_timeCook = 0;
					gameObject.SetActive (false);
					SoundManager.instance.Sound_dinkDone();
					// Picks the drink art by level band: below 31 it uses the soda folder, and the
					// bands 31–70, 71–120, 121–160, 161–200, 201–240 and 241–280 use tea from each
					// restaurant folder. From level 281 on, the sprite is left as it was.
					if (GameSetting.Num_Levels < 31) {
						img.sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.SodaUp + "/soda");
					} else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71) {
						img.sprite = Resources.Load<Sprite> ("Restaurant2/Up" + GameSetting.SodaUp + "/tea");
					} else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121) {
						img.sprite = Resources.Load<Sprite> ("Restaurant3/Up" + GameSetting.SodaUp + "/tea");
					} else if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161) {
						img.sprite = Resources.Load<Sprite> ("Restaurant4/Up" + GameSetting.SodaUp + "/tea");
					} else if (GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201) {
						img.sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant5/Up" + GameSetting.SodaUp + "/tea");
					} else if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 241) {
						img.sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/Up" + GameSetting.SodaUp + "/tea");
					} else if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 281) {
						img.sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up" + GameSetting.SodaUp + "/tea");
					}
					isDone = true;
					// Moves the tutorial from step 8 to step 9 when the first drink is ready.
					if (TutorialController.isTutorial && TutorialController.CurrentStep == 8) {
						TutorialController.instance.SetStep (9);
					}
				}
			} else {
				if (_timeCook >= _timeNum && !isDone) {
					_timeCook = 0;
					if (GameConstan.fastCooking) {
						fastCook.SetActive (false);
					}
					// The next meat or sausage stage, which is the burn timer, lasts 7 seconds.
					// isDone stays false after the first stage, so this second expiry is handled
					// too.
					_timeNum = 7;
					if (_foodOption == FoodOption.Meat) {
						// MeatCompletel true means the meat was already cooked, so this expiry
						// burns it.
						if (ClickButton.MeatCompletel == true) {
							// In the tutorial, or when play has stopped, the clock is just hidden
							// and the burn is skipped.
							if (TutorialController.isTutorial) {
								gameObject.SetActive (false);
								return;
							}
							if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
								gameObject.SetActive (false);
								return;
							}
							
							// Replaces the cooking smoke with a looping burn smoke placed under
							// the Meat child. A zero local position and unit scale make it sit on
							// the slot.
							Destroy (ClickButton.transform.FindChild ("Meat/cookingSmoke(Clone)").gameObject);
							GameObject smoke = Instantiate (Resources.Load ("burnSmoke") as GameObject) as GameObject;
							smoke.transform.SetParent (ClickButton.transform.FindChild ("Meat"));
							smoke.transform.localPosition = Vector3.zero;
							smoke.transform.localScale = Vector3.one;
							SoundManager.PlayLoopSound (smoke, "Music/meat_burn");
							img.sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.MeatUp + "/meat3");
							DragButton.isBurnt = true;
							ClickButton.burn = true;
							ClickButton.MeatCompletel = false;
							gameObject.SetActive (false);
							isDone = true;
							// In goal modes 6 and 11, which TopBar marks with the no-fire icon,
							// burning food ends the level as a loss.
							if (GameSetting.isFinish == 6 || GameSetting.isFinish == 11) {
								GameLost.errorPlay = true;
								Manage._gameLose.SetActive (true);
							}
						} else {
							// First expiry: shows the cooked sprite. With notFire the clock is
							// hidden and no burn stage follows. Otherwise the clock switches to
							// the clock2 set and starts filling again from empty.
							img.sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.MeatUp + "/meat2");
							if (GameConstan.notFire) {
								gameObject.SetActive(false);
							} else {
								imgClock.sprite = Resources.Load<Sprite> ("clock2");
								imgClockEmpty.sprite = Resources.Load<Sprite> ("clock2_empty");
								imgClockFull.fillAmount = 0;
								imgClockFull.sprite = Resources.Load<Sprite> ("clock2_full");
								imgClockFull.fillAmount = 0;
							}
							// Marks the meat as cooked, so the next expiry takes the burn branch.
							ClickButton.MeatCompletel = true;
							if (TutorialController.isTutorial) {
								TutorialController.instance.SetStep (3);
							}
						}
					} else if (_foodOption == FoodOption.Sucsage) {
						// Follows the same cooked-then-burnt logic as meat, using the Sausage
						// child, the sausage sprites and SucsageComplete.
						if (ClickButton.SucsageComplete == true) {
							if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
								gameObject.SetActive (false);
								return;
							}
							img.sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.SausageUp + "/sausage3");
							Destroy (ClickButton.transform.FindChild ("Sausage/cookingSmoke(Clone)").gameObject);
							GameObject smoke = Instantiate (Resources.Load ("burnSmoke") as GameObject) as GameObject;
							smoke.transform.SetParent (ClickButton.transform.FindChild ("Sausage"));
							smoke.transform.localPosition = Vector3.zero;
							smoke.transform.localScale = Vector3.one;
							SoundManager.PlayLoopSound (smoke, "Music/hotdog_burn");
							DragButton.isBurnt = true;
							ClickButton.burn = true;
							ClickButton.SucsageComplete = false;
							gameObject.SetActive (false);
							isDone = true;
							if (GameSetting.isFinish == 6 || GameSetting.isFinish == 11) {
								GameLost.errorPlay = true;
								Manage._gameLose.SetActive (true);
							}
						} else {
							img.sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.SausageUp + "/sausage2");
							if (GameConstan.notFire) {
								gameObject.SetActive(false);
							} else {
								imgClock.sprite = Resources.Load<Sprite> ("clock2");
								imgClockEmpty.sprite = Resources.Load<Sprite> ("clock2_empty");
								imgClockFull.fillAmount = 0;
								imgClockFull.sprite = Resources.Load<Sprite> ("clock2_full");

							}
							ClickButton.SucsageComplete = true;
						}
					} 
				}
			}
		}
	}
}
