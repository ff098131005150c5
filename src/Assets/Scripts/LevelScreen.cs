/*
 * Runs a level intro panel: each time it is enabled it fills in the level and goal text, slides in
 * with a three-step bounce, lights up to three stars one after another and loads upgrade counts
 * for the current level band from saved preferences into GameSetting. Play then spawns a loading
 * overlay and starts a delayed asynchronous scene load, choosing the scene by the same level
 * bands, unless the upgrade tutorial is active. Closed shrinks the panel and parks it offscreen
 * before deactivating it, so the next enable bounces in from that parked position. numberStar must
 * be set before the panel is enabled, because OnEnable reads it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LevelScreen : MonoBehaviour{

	[SerializeField]
	/// <summary>
	/// The scene = 2
	/// </summary>
	private int scene = 2;

	[SerializeField]
	private Text txtLevel;

	[SerializeField]
	private GameObject loading;

	public Image blue;

	[SerializeField]
	/// <summary>
	/// The stars BG
	/// </summary>
	private GameObject[] wave;

	/// <summary>
	/// The button upgrade.
	/// </summary>
	public GameObject buttonUpgrade;

	/// <summary>
	/// The lock upgrade.
	/// </summary>
	public GameObject lockUpgrade;

	bool loadScene = false;

	/// <summary>
	/// Number of stars to reveal on enable; only 1, 2 or 3 start reveal coroutines, and any other
	/// value leaves all three as placeholders.
	/// </summary>
	public static int numberStar;

	//Star
	public GameObject[] star;

	public GameObject _FBFunctions;
	public GameObject btnFacebook;
	public AudioSource audio;
	/// <summary>
	/// Reassigned on every OnEnable, so it refers to the most recently enabled panel.
	/// </summary>
	public static LevelScreen instance;
	public GameObject highScores;

    [SerializeField]
	private Image imgFinish;

	[SerializeField]
	private Image imgConis;

	[SerializeField]
	private Image imgIcon;

	[SerializeField]
	private Image imgPlus;

	[SerializeField]
	public Text levelText;

	[SerializeField]
	public Text goldText;

	[SerializeField]
	public Text finish;

	private Vector3 center;

	private float time;

    /// <summary>
    /// Shows the high scores object only when the isLoginFB preference key exists; the key's stored
    /// value is never read here.
    /// </summary>
    void Awake()
    {
        if (PlayerPrefs.HasKey("isLoginFB"))
        {
            highScores.SetActive(true);
        }
        else
        {
            highScores.SetActive(false);
        }
    }

	void OnEnable () {
		instance = this;
		updateGraphicsButtonFacebook();
		txtLevel.text = "LEVEL "+GameSetting.Num_Levels;
		levelText.text = "Level "+GameSetting.Num_Levels;
		goldText.text = ""+GameSetting.STAR1;
		audio.volume = SettingSoundMusic.volumSound;
		blue.enabled = true;

		// The upgrade button appears once the upgrade tutorial key exists, or on level 5, where
		// the tutorial itself starts further down; the lock object is hidden in both branches.
		if (PlayerPrefs.HasKey ("TutorialUpgrade")  || GameSetting.Num_Levels == 5) {
			lockUpgrade.SetActive (false);
			buttonUpgrade.SetActive (true);
		} else {
			lockUpgrade.SetActive (false);
			buttonUpgrade.SetActive (false);
		}


		// Bounce-in: move to x=100 over 0.3s, back to x=-40 over 0.25s, then settle at 0 over
		// 0.2s, about 0.75s in all. The Facebook helper is activated only when the second leg
		// completes, and a score is posted only if the isLoginFB key exists.
		LeanTween.moveLocalX (this.gameObject, 100, 0.3f).setEase (LeanTweenType.easeInOutSine).setOnComplete (()=> {
			LeanTween.moveLocalX(this.gameObject,-40, 0.25f).setEase(LeanTweenType.easeInOutSine).setOnComplete(()=> {
				LeanTween.moveLocalX(this.gameObject, 0,0.2f).setEase(LeanTweenType.easeInOutSine);
				_FBFunctions.SetActive(true);
				if(PlayerPrefs.HasKey("isLoginFB"))
				{
					_FBFunctions.GetComponent<GS.FBManager> ().PostScore ();
				}
				
			});
		});
		// All three stars are reset to the placeholder first because the reveal coroutines only
		// swap in the lit sprite; without this reset, stars lit on an earlier visit would stay
		// lit.
		star [0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Star/tran");
		star [1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Star/tran");
		star [2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Star/tran");
		// The coroutines run at the same time with staggered delays of 0.5s, 0.85s and 1.2s, so
		// numberStar 3 lights star 0, then 1, then 2.
		if(numberStar == 1) {

			StartCoroutine(star1());
		}
		else if(numberStar == 2) {
			StartCoroutine(star1());

			StartCoroutine(star2());
		}
		else if(numberStar == 3) {
			

			StartCoroutine(star1());
			StartCoroutine(star2());
			StartCoroutine(star3());
		}


		// Picks the saved-key set by level band. The bands are half-open, so level 30 reads Pan1
		// and Disk1 while level 31 reads Pan1Up and Disk1Up. Each missing key defaults to 1.
		// Levels of 281 and above match no band and keep whatever GameSetting already holds.
		if (GameSetting.Num_Levels < 31) {
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt ("Pan1",1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt ("Disk1",1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt ("Pan2",1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt ("Disk2",1);
		} else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71) {
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt ("Pan1Up",1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt ("Disk1Up",1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt ("Pan2Up",1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt ("Disk2Up",1);
		} else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121) {
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt ("R3_Pan1Up",1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt ("R3_Disk1Up",1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt ("R3_Pan2Up",1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt ("R3_Disk2Up",1);
		} else if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161) {
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt ("R4_Pan1Up",1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt ("R4_Disk1Up",1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt ("R4_Pan2Up",1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt ("R4_Disk2Up",1);
		} else if (GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201) {
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt ("R5_Pan1Up",1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt ("R5_Disk1Up",1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt ("R5_Pan2Up",1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt ("R5_Disk2Up",1);
		}else if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 241) {
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt ("R6_Pan1Up",1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt ("R6_Disk1Up",1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt ("R6_Pan2Up",1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt ("R6_Disk2Up",1);
		}else if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 281) {
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt ("R7_Pan1Up",1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt ("R7_Disk1Up",1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt ("R7_Pan2Up",1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt ("R7_Disk2Up",1);
		}


		//Tutotial
		if(!PlayerPrefs.HasKey("TutorialUpgrade") && GameSetting.Num_Levels == 5) {
			TutorialUpgrade.isTutorial = true;
			StartCoroutine(CircleTutorialUpgrade());
		} else {
			TutorialUpgrade.isTutorial = false;
		}
		// Icon and plus are shown by default and the cases below hide them where needed, so a
		// hidden state from a previous visit does not carry over.
		imgIcon.gameObject.SetActive(true);
		imgPlus.gameObject.SetActive(true);
		// isFinish selects which counter and icons appear. Most cases show CUS_NUM with the people
		// icon or TIME_LEVEL with the timer icon, and some also swap the coin or extra icon. Any
		// value outside 1 to 15 leaves the texts and sprites as they were last set.
		switch(GameSetting.isFinish) {
		case 1: 
			imgIcon.gameObject.SetActive(false);
			imgPlus.gameObject.SetActive(false);
			finish.text = ""+ GameSetting.CUS_NUM;
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 2:
			imgIcon.gameObject.SetActive(false);
			imgPlus.gameObject.SetActive(false);
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			finish.text= ""+GameSetting.TIME_LEVEL;
			break;
		case 3:
			imgIcon.gameObject.SetActive(false);
			imgPlus.gameObject.SetActive(false);
			imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			finish.text= ""+ GameSetting.CUS_NUM;
			break;
		case 4:
			imgIcon.gameObject.SetActive(false);
			imgPlus.gameObject.SetActive(false);
			imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			finish.text= ""+ GameSetting.CUS_NUM;
			break;
		case 5:
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			finish.text = ""+ GameSetting.CUS_NUM;
			break;
		case 6:
			finish.text= ""+GameSetting.TIME_LEVEL;
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-fire");
			break;
		case 7:
			finish.text= ""+GameSetting.TIME_LEVEL;
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
			break;
		case 8:
			finish.text= ""+GameSetting.TIME_LEVEL;
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
			break;
		case 9:
			imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
			finish.text= ""+ GameSetting.CUS_NUM;
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 10:
			finish.text= ""+GameSetting.TIME_LEVEL;
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/heart");
			break;
		case 11:
			finish.text= ""+ GameSetting.CUS_NUM;
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-fire");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 12:
			finish.text= ""+ GameSetting.CUS_NUM;
			imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 13:
			imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
			break;
		case 14:
			finish.text= ""+ GameSetting.CUS_NUM;
			imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
		    imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 15:
			finish.text= ""+ GameSetting.CUS_NUM;
			imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
			break;
		}
	}
	/// <summary>
	/// Unlike OnEnable, Start runs once per object lifetime. Map tutorial step 3 is queued only
	/// while TutorialMap1 is unsaved, and Play saves that key.
	/// </summary>
	void Start() {
		if (!PlayerPrefs.HasKey ("TutorialMap1")) {
			StartCoroutine (CircleAnimation());

		}

	}

	/// <summary>
	/// Waits 0.8s, just longer than the 0.75s bounce-in, before asking TutorialMap for step 3.
	/// </summary>
	IEnumerator CircleAnimation() {
		yield return new WaitForSeconds(0.8f);
		TutorialMap.instance.SetStep(3);
	}

	/// <summary>
	/// Started from OnEnable on level 5; after the same 0.8s wait it asks TutorialMap for step 4.
	/// </summary>
	IEnumerator CircleTutorialUpgrade() {
		yield return new WaitForSeconds(0.8f);
		TutorialMap.instance.SetStep(4);
	}


	/// <summary>
	/// Hides the Facebook helper and the blue image at once, then shrinks the panel to zero over
	/// 0.3s on a tween that is not slowed by Time.timeScale. On completion it parks the panel at
	/// x=-1024, restores unit scale and deactivates it; the next OnEnable bounce starts from that
	/// position.
	/// </summary>
	public void Closed() {
		_FBFunctions.SetActive(false);
		blue.enabled = false;
		LeanTween.scale(this.gameObject, Vector3.zero, 0.3f).setUseEstimatedTime(true).setEase (LeanTweenType.easeInBack).setOnComplete (()=> {
			transform.localPosition = new Vector3(-1024, 0, 0);
			transform.localScale = Vector3.one;
			this.gameObject.SetActive(false);
		});
		SoundManager.instance.SoundButtonClosed();
	}
	/// <summary>
	/// Plays only the click sound.
	/// </summary>
	public void LoginFBFunctions() {
		SoundManager.instance.SoundButtonClick();
		
	}

	/// <summary>
	/// Loads build index 2 synchronously, then plays the click sound.
	/// </summary>
	public void afterLoading() {
		SceneManager.LoadScene(2);
		SoundManager.instance.SoundButtonClick();
	}

	/// <summary>
	/// time is an int, so the wait is in whole seconds. The method then loads build index idScene
	/// asynchronously and yields once per frame until the load is done.
	/// </summary>
	IEnumerator LoadNewScene(int time,int idScene) {
		yield return new WaitForSeconds(time);
		AsyncOperation async = SceneManager.LoadSceneAsync(idScene);
		while (!async.isDone) {
			yield return null;
		}
	}

	/// <summary>
	/// Loadings the day.
	/// </summary>
	/// <param name="transform">Transform.</param>
	/// <param name="timeAnimation">Time animation.</param>
	public void loadingDay(Transform transform, int timeAnimation,int nextScene) {
		StartCoroutine(LoadNewScene(timeAnimation,nextScene));
		GameObject loading1 = Instantiate(Resources.Load("Loading") as GameObject);
		loading1.transform.SetParent(transform);
		loading1.transform.localPosition = Vector3.zero;
		loading1.transform.localScale = Vector3.one;
		loading1.transform.FindChild("Animlogo").GetComponent<LoadingAnimation>().Animation();
	}

	/// <summary>
	/// The sound plays even when the upgrade tutorial then blocks the play.
	/// </summary>
	public void Play() {
		SoundManager.instance.Sound_ButtonPlay();
		//Block Play
		if(TutorialUpgrade.isTutorial) {
			return;
		}

		// Saving TutorialMap1 here stops Start from queuing the map tutorial on later visits.
		if (!PlayerPrefs.HasKey ("TutorialMap1")) {
			PlayerPrefs.SetInt ("TutorialMap1",1);
		}

		// Uses the same half-open bands as OnEnable to pick the target scene index, each with a
		// 3-second delay. Levels 281 and above start no load, but the waves below are still
		// hidden.
		if (GameSetting.Num_Levels < 31) {
			loadingDay (transform.root, 3, 3);
		} 
		//Level to 31
		else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71) {
			loadingDay (transform.root, 3, 6);

		} //Level to 71
		else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121) {
			loadingDay (transform.root, 3, 8);

		} //Level to 120
		else if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161) {
			loadingDay (transform.root, 3, 10);

		} //Level to 160
		else if (GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201) {
			loadingDay (transform.root, 3, 12);

		} 		//Level to 200
		else if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 241) {
			loadingDay (transform.root, 3, 14);

		} 		//Level to 240
		else if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 281) {
			loadingDay (transform.root, 3, 16);

		}

		// Each wave entry is hidden only if it is assigned, but the array still needs at least
		// three elements.
		if (wave [0]) {
			wave [0].SetActive (false);
		}
		if (wave [1]) {
			wave [1].SetActive (false);
		}
		if (wave [2]) {
			wave [2].SetActive (false);
		}
		
	}

	//Star

	IEnumerator star1() {
		
		// star1 to star3 differ only in their index and delay. Each swaps in the lit sprite,
		// scales the star to 1.5 over 0.2s and then back to 1 over 0.15s; Z stays at 1, so only X
		// and Y grow.
		yield return new WaitForSeconds(0.5f);
		star [0].GetComponent<Image>().sprite = Resources.Load<Sprite>("Star/star-level");
		LeanTween.scale (star[0], new Vector3 (1.5f, 1.5f, 1), 0.2f).setOnComplete (() => {
			LeanTween.scale (star [0], (Vector3.one), 0.15f);
		});
	}
	IEnumerator star2() {
		yield return new WaitForSeconds(0.85f);
		star [1].GetComponent<Image>().sprite = Resources.Load<Sprite>("Star/star-level");
		LeanTween.scale (star[1], new Vector3 (1.5f, 1.5f, 1), 0.2f).setOnComplete (() => {
			LeanTween.scale (star [1], (Vector3.one), 0.15f);
		});
	}
	IEnumerator star3() {
		yield return new WaitForSeconds(1.2f);
		star [2].GetComponent<Image>().sprite = Resources.Load<Sprite>("Star/star-level");
		LeanTween.scale (star[2], new Vector3 (1.5f, 1.5f, 1), 0.2f).setOnComplete (() => {
			LeanTween.scale (star [2], (Vector3.one), 0.15f);
		});
	}


	void Update() {

	}
	/// <summary>
	/// Called on every enable, so the Facebook button reflects the SDK's login state at that
	/// moment: hidden when logged in, shown otherwise.
	/// </summary>
	void updateGraphicsButtonFacebook(){
		if (Facebook.Unity.FB.IsLoggedIn){
			btnFacebook.SetActive(false);
		}else{
			btnFacebook.SetActive(true);
		}
	}

}
