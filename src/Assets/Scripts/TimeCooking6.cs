/*
 * Runs one cooking timer with the R6 settings and the Restaurant6 sprites under Downloaded Map2.
 * While GameSetting reports isPlaying, it accumulates seconds, fills a clock ring over _timeNum
 * seconds and, at expiry, moves on the food selected by _foodOption. A nacho machine run fills
 * empty fried slots on the GameManage found by tag. A drink run marks its parent order ready.
 * Burrito and meat runs advance through stages kept as flags on the parent DragButton6 until they
 * burn. OnEnable restarts the count on each activation, and a finished run switches its own object
 * off.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCooking6 : MonoBehaviour
{
	/// <summary>
	/// Raised once a run has given its result, so the expiry branches can't fire again in the same
	/// activation; OnEnable clears it.
	/// </summary>
	public bool isDone = false;
	float _timeCook = 0;
	/// <summary>
	/// Current phase length in seconds and the divisor of the ring fill rate, so it must be above
	/// zero; burrito and meat runs rewrite it on every expiry.
	/// </summary>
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
	/// <summary>
	/// Suffix of the SetState_Round_Pan key read at the burrito's second expiry: 3 reads "Meat3".
	/// </summary>
	[SerializeField]
	private int idClock;
	public FoodOption _foodOption;
	public enum FoodOption
	{
		Burrito,
		Meat,
		Coke,
		Machine,
		MachineNacho
	}

	protected DragButton6 _clickButton;
	protected GameManage _manage;

	/// <summary>
	/// Parent DragButton6, looked up once and cached; GetComponentInParent also searches this
	/// object. Its flags carry the burrito and meat stage while this timer is off.
	/// </summary>
	protected DragButton6 ClickButton
	{
		get
		{
			if (_clickButton == null)
			{
				_clickButton = transform.GetComponentInParent<DragButton6>();
			}
			return _clickButton;
		}
	}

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
	/// Each activation clears the flag, count and ring, loads the fast or normal clock sprites and
	/// starts the cooking sound, which loops except under a parent named Coke.
	/// </summary>
	void OnEnable()
	{
		isDone = false;
		_timeCook = 0;
		imgClockFull.fillAmount = 0f;
		if (GameConstan.fastCooking) {
			imgClock.sprite = Resources.Load<Sprite>("clock3");
			imgClockEmpty.sprite = Resources.Load<Sprite>("clock3-empty");
			imgClockFull.sprite = Resources.Load<Sprite>("clock3-full");
		} else {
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
		if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
			audio.Pause();
		} else {
			audio.UnPause();
		}
		if (GameSetting._gameState == GameSetting.GameState.isPlaying) {
			_timeCook += Time.deltaTime;
			// Adds deltaTime/_timeNum, so the ring fills in _timeNum seconds: with _timeNum 8 and
			// 0.02 s frames, each frame adds 0.0025 and 400 frames fill it.
			imgClockFull.fillAmount += (1 / _timeNum) * Time.deltaTime;
			if (imgClockFull.fillAmount == 1) {
				audio.clip = sound_done;
				audio.loop = false;
				audio.volume = SettingSoundMusic.volumSound;
				audio.Play();
			}
			if (_foodOption == FoodOption.MachineNacho) {
				// SetActive(false) doesn't end the current Update, so the lines below still run
				// this frame.
				if (_timeCook >= _timeNum && !isDone) {
					_timeCook = 0f;
					gameObject.SetActive(false);
					SoundManager.instance.Sound_dinkDone();
					ClickButton.transform.FindChild("Machine/cookingSmoke").gameObject.SetActive(false);
					// The upgrade level caps the slots checked: 1 checks Fried0, 2 checks Fried0
					// and Fried1, any other value checks three. Only slots whose List_Fried entry
					// is 0 get food, so at level 1 with Fried0 taken nothing is filled.
					if (GameSetting.R6_MachineNachoUp == 1) {
						if (Manage.List_Fried["Fried0"] == 0) {
							Manage.List_Fried["Fried0"] = 1;
							Manage.Fried[0].SetActive(true);
							Manage.Fried[0].GetComponent<Image>().enabled = true;
							Manage.Fried[0].GetComponent<DragOderFood6>().idFood = 40013;
						}
					} else if (GameSetting.R6_MachineNachoUp == 2) {
						for (int i = 0; i < 2; i++) {
							if (Manage.List_Fried["Fried" + i] == 0) {
								Manage.List_Fried["Fried" + i] = 1;
								Manage.Fried[i].SetActive(true);
								Manage.Fried[i].GetComponent<Image>().enabled = true;
								Manage.Fried[i].GetComponent<DragOderFood6>().idFood = 40013;
							}
						}
					} else {
						for (int i = 0; i < 3; i++) {
							if (Manage.List_Fried["Fried" + i] == 0) {
								Manage.List_Fried["Fried" + i] = 1;
								Manage.Fried[i].SetActive(true);
								Manage.Fried[i].GetComponent<Image>().enabled = true;
								Manage.Fried[i].GetComponent<DragOderFood6>().idFood = 40013;
							}
						}
					}
					Manage.StateMachine["Machine"] = 0;
					isDone = true;
					audio.Pause();
				}
			} else if (_foodOption == FoodOption.Coke) {
				if (_timeCook >= _timeNum && !isDone) {
					transform.GetComponentInParent<DragOderFood6>().idFood = 40012;
					// Set to 5 instead of 0; isDone blocks a repeat and OnEnable zeroes it on the
					// next activation.
					_timeCook = 5f;
					gameObject.SetActive(false);
					SoundManager.instance.Sound_dinkDone();
					// The folder follows the drink upgrade: with R6_Soda2Up 2 this loads
					// Downloaded Map2/Restaurant6/Up2/tea.
					img.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_Soda2Up + "/tea");
					isDone = true;
				}
			} else {
				if (_timeCook >= _timeNum && !isDone) {
					_timeCook = 0;
					if (GameConstan.fastCooking) {
						fastCook.SetActive(false);
					}
					// Every burrito or meat expiry starts a 7 second phase; only the cheese step
					// swaps in R6_TimeBurrito.
					_timeNum = 7;
					switch (_foodOption) {
					case FoodOption.Burrito:
						{
							// Trace: the first expiry sees both flags false and takes the
							// burrito_2 step; a second expiry with the pan entry 0 takes the
							// cheese step, and the following one burns. With the pan entry 1, the
							// second expiry burns.
							if (ClickButton.CheeseComplete || (ClickButton.BurritoComplete && Manage.SetState_Round_Pan["Meat" + idClock] == 1)) {
								// The tutorial returns without burning or deactivating; _timeCook
								// is already 0, so this check repeats every 7 seconds.
								if (TutorialRes6.isTutorial) {
									return;
								}
								if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
									gameObject.SetActive(false);
									return;
								}
								// Swaps the cooking smoke for burnSmoke under the Burrito child;
								// SetParent keeps world position by default, so local position and
								// scale are reset to sit it at the child's origin.
								Destroy(ClickButton.transform.FindChild("Burrito/cookingSmoke(Clone)").gameObject);
								GameObject smokes = Instantiate(Resources.Load("burnSmoke") as GameObject);
								smokes.transform.SetParent(ClickButton.transform.FindChild("Burrito"));
								smokes.transform.localPosition = Vector3.zero;
								smokes.transform.localScale = Vector3.one;
								if (!ClickButton.CheeseComplete) {
									img.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/burrito_burn");
								} else {
									img.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/burrito_burn2");
								}
								DragButton6.isBurnt = true;
								ClickButton.burn = true;
								ClickButton.CheeseComplete = false;
								ClickButton.BurritoComplete = false;
								gameObject.SetActive(false);
								isDone = true;
								// When GameSetting.isFinish is 6 or 11, a burn also sets
								// GameLost.errorPlay and shows the lose panel.
								if (GameSetting.isFinish == 6 || GameSetting.isFinish == 11) {
									GameLost.errorPlay = true;
									Manage._gameLose.SetActive(true);
								}
							} else if (!ClickButton.BurritoComplete) {
								img.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/burrito_2");
								// With notFire the timer stops here; otherwise it changes to the
								// clock2 set and restarts empty, and isDone stays false so the
								// next phase keeps counting.
								if (GameConstan.notFire) {
									gameObject.SetActive(false);
								} else {
									imgClock.sprite = Resources.Load<Sprite>("clock2");
									imgClockEmpty.sprite = Resources.Load<Sprite>("clock2_empty");
									imgClockFull.fillAmount = 0;
									imgClockFull.sprite = Resources.Load<Sprite>("clock2_full");
								}
								ClickButton.BurritoComplete = true;
								if (TutorialRes6.isTutorial) {
									TutorialRes6.instance.SetStep(3);
								}
							} else {
								// Cheese step: freezes the food animation and, with notFire off,
								// restarts the ring for a phase of R6_TimeBurrito seconds.
								img.gameObject.GetComponent<Animator>().enabled = false;
								img.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/burrito_6");
								if (GameConstan.notFire) {
									gameObject.SetActive(false);
								} else {
									imgClock.sprite = Resources.Load<Sprite>("clock2");
									imgClockEmpty.sprite = Resources.Load<Sprite>("clock2_empty");
									imgClockFull.fillAmount = 0;
									imgClockFull.sprite = Resources.Load<Sprite>("clock2_full");
								}
								ClickButton.CheeseComplete = true;
								_timeNum = GameSetting.R6_TimeBurrito;
								if (TutorialRes6.isTutorial) {
									TutorialRes6.instance.SetStep(5);
								}
							}
						}
						break;
					case FoodOption.Meat:
						{
							if (ClickButton.MeatCompletel) {
								// Unlike the burrito branch, the tutorial deactivates the timer
								// here, so this timer never burns tutorial meat.
								if (TutorialRes6.isTutorial) {
									gameObject.SetActive(false);
									return;
								}
								if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
									gameObject.SetActive(false);
									return;
								}
								img.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/meat_3");
								Destroy(ClickButton.transform.FindChild("Meat/cookingSmoke(Clone)").gameObject);
								GameObject smokes = Instantiate(Resources.Load("burnSmoke") as GameObject);
								smokes.transform.SetParent(ClickButton.transform.FindChild("Meat"));
								smokes.transform.localPosition = Vector3.zero;
								smokes.transform.localScale = Vector3.one;
								DragButton6.isBurnt = true;
								ClickButton.burn = true;
								ClickButton.MeatCompletel = false;
								gameObject.SetActive(false);
								isDone = true;
								if (GameSetting.isFinish == 6 || GameSetting.isFinish == 11) {
									GameLost.errorPlay = true;
									Manage._gameLose.SetActive(true);
								}
							} else {
								// First meat expiry: shows meat_2, sets MeatCompletel and, unless
								// notFire is set, restarts the ring for a 7 second phase that ends
								// by burning the meat.
								img.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/meat_2");
								if (GameConstan.notFire) {
									gameObject.SetActive(false);
								} else {
									imgClock.sprite = Resources.Load<Sprite>("clock2");
									imgClockEmpty.sprite = Resources.Load<Sprite>("clock2_empty");
									imgClockFull.fillAmount = 0;
									imgClockFull.sprite = Resources.Load<Sprite>("clock2_full");
								}
								ClickButton.MeatCompletel = true;
								if (TutorialRes6.isTutorial) {
									TutorialRes6.instance.SetStep(12);
								}
							}
						}
						break;
					}
				}
			}
		}
	}
}
