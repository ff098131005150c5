/*
 * Persistent singleton that plays short sound effects and loads the saved volumes. Each effect
 * method puts its clip on one shared AudioSource, turns looping off, applies
 * SettingSoundMusic.volumSound and plays it, so a new effect cuts off the one still playing. Start
 * copies "volumSound" and "volumMusic" from PlayerPrefsX into SettingSoundMusic. The static
 * PlaySound and PlayLoopSound instead add a fresh AudioSource to a given object, so their sounds
 * can overlap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour {

	private static SoundManager _instance;
	public AudioSource audio;

	public AudioClip sound_tap_food;
	public AudioClip sound_button_click;
	public AudioClip sound_button_closed;
	public AudioClip sound_cash;
	public AudioClip sound_doneDrink;
	public AudioClip sound_RecycleBin;
	public AudioClip sound_meat;
	public AudioClip sound_cheese;
	public AudioClip sound_salad;
	public AudioClip sound_tomato;
	public AudioClip sound_materialOther;
	public AudioClip sound_iap;
	public AudioClip sound_buyTime;
	public AudioClip sound_clickCoin;
	public AudioClip sound_dish;
	public AudioClip sound_circleTutorial;
	public AudioClip sound_button_play;
	public AudioClip soundCollectGem;
    /// <summary>
    /// Lazy accessor: if no instance is known it searches the scene, and if none exists it
    /// instantiates the "Prefab/SoundManager" resource; the result is kept across scene loads.
    /// </summary>
    public static SoundManager instance
	{
		get{

			if (_instance == null) {
				_instance = FindObjectOfType<SoundManager> ();
				if (_instance == null)
					_instance = Instantiate (Resources.Load<GameObject> ("Prefab/SoundManager")).GetComponent<SoundManager> ();

                DontDestroyOnLoad(_instance.gameObject);
            }
			return _instance;
		}
	
	}

	/// <summary>
	/// The first SoundManager to wake becomes the instance and survives scene changes; any later
	/// copy, such as one in a reloaded scene, destroys its own GameObject.
	/// </summary>
	void Awake()
	{
		if (_instance == null) {
			_instance = this;
            DontDestroyOnLoad (this);
		} else if (this != _instance) {
			Destroy (gameObject);
		}
	}
	void Start()
	{
			// Defaults of 1 mean full volume when nothing has been saved yet.
			SettingSoundMusic.volumSound = PlayerPrefsX.GetFloat("volumSound",1f);
			SettingSoundMusic.volumMusic = PlayerPrefsX.GetFloat("volumMusic",1f);
	}
	public void SoundFoodClick()
	{
		// Assigning a new clip and calling Play restarts the shared source, the same steps each
		// method below repeats.
		audio.clip = sound_tap_food;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void SoundButtonClick()
	{
		audio.clip = sound_button_click;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}

	public void SoundButtonClosed()
	{
		audio.clip = sound_button_closed;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}

	public void Sound_cash()
	{
		audio.clip = sound_cash;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}

	public void Sound_dinkDone()
	{
		audio.clip = sound_doneDrink;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_Cheese()
	{
		audio.clip = sound_doneDrink;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_Meat()
	{
		audio.clip = sound_meat;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_Salad()
	{
		audio.clip = sound_salad;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_Tomato()
	{
		audio.clip = sound_tomato;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_TapFood()
	{
		audio.clip = sound_materialOther;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_BuyIAP()
	{
		audio.clip = sound_iap;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_BuyTime()
	{
		audio.clip = sound_buyTime;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_ClickCoin()
	{
		audio.clip = sound_clickCoin;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_Dish()
	{
		audio.clip = sound_dish;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_CircleTutorial()
	{
		audio.clip = sound_circleTutorial;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_ButtonPlay()
	{
		audio.clip = sound_button_play;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	public void Sound_CollectGem()
	{
		audio.clip = soundCollectGem;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}
	/// <summary>
	/// The "THROW" mission counter is updated immediately, while the bin sound plays 0.8 seconds
	/// later through the coroutine.
	/// </summary>
	public void SoundRecycleBin()
	{
		StartCoroutine(PlaySoundRecycleBin());
		GameConstan.UpdateMission(1, "THROW");
	}
	IEnumerator PlaySoundRecycleBin()
	{
		yield return new WaitForSeconds (0.8f);
		audio.clip = sound_RecycleBin;
		audio.loop = false;
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play ();
	}

	/// <summary>
	/// Each call adds a new AudioSource to g and loads the clip from Resources by the path s, so
	/// sounds on the same object play side by side.
	/// </summary>
	public static void PlaySound(GameObject g,string s)
	{
		AudioSource aud_other = g.AddComponent<AudioSource> ();
		aud_other.clip = Resources.Load<AudioClip>(s);
		aud_other.loop = false;
		aud_other.volume = SettingSoundMusic.volumSound;
		aud_other.Play ();
	}
	public static void PlayLoopSound(GameObject g,string s)
	{
		AudioSource aud_other = g.AddComponent<AudioSource> ();
		aud_other.clip = Resources.Load<AudioClip>(s);
		// A looping source keeps playing until it is stopped or g is destroyed.
		aud_other.loop = true;
		aud_other.volume = SettingSoundMusic.volumSound;
		aud_other.Play ();
	}
}
