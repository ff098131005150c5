/*
 * Runs the map screen. On enable it marks the game as playing, shows the mission number and stores
 * itself in the static instance, which the music slider uses to retune audioMap and audioWave.
 * Start then plays the menu music at the saved music volume. It also spawns the map tutorial if
 * either of the two named tutorials is still pending.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class MapController : MonoBehaviour {
	public Text textMission;
	public AudioSource audioMap;
	public AudioSource audioWave;
	public GameObject levelScreen;
	public static MapController instance;
	// Use this for initialization
	void OnEnable()
	{
		GameSetting._gameState = GameSetting.GameState.isPlaying;
		textMission.text = GameConstan.getNumberMission().ToString ();
		instance = this;
	}
	void Start () {
		audioMap.clip = Resources.Load ("Music/menu_music") as AudioClip;
		audioMap.Play ();
		audioMap.volume = SettingSoundMusic.volumMusic;

		if(TutorialController.HasTutorial("TutorialSubHeart") || TutorialController.HasTutorial("TutorialBoost3")){
		GameObject tutorial = Instantiate (Resources.Load("Prefab/Tutorial/TutorialMap"),Vector3.one,Quaternion.identity) as GameObject;
						tutorial.transform.SetParent (this.transform);
						tutorial.transform.localScale = Vector3.one;
						tutorial.transform.localPosition = Vector3.zero;
						tutorial.SetActive (true);
					
				}

	 
	}

	// Update is called once per frame
	void Update () {
		 
	}

	public void showTryOutNewGame(){
		SoundManager.instance.SoundButtonClick ();
	}
	 
	public void callComingSoon(){
		GameObject cm = Instantiate (Resources.Load ("Prefab/CommingSoon")) as GameObject;;
		GameObject canvas = GameObject.Find ("Canvas");
		// Needs a scene object named Canvas, because GameObject.Find returns null when there is
		// none.
		cm.transform.parent = canvas.transform;
		cm.transform.localScale = Vector3.one;
		cm.transform.localPosition = Vector3.zero;
		cm.SetActive (true);
	
	}
}
