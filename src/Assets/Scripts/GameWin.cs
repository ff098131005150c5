/*
 * Runs the level-complete screen. When the screen is enabled, it grades the round into stars,
 * stores level progress, stars and high score in PlayerPrefs, and plays a matching sound. Control
 * then moves through iTween callbacks: a 0.7 s tween calls beginAnimationWin, and each star drop
 * ends in oncomplete, which counts the star in the field i and calls starAnim again. Once i
 * reaches the star count, animText counts up the coins, animRunValues counts up the second value,
 * and onCompletedAnim stops the repeating sparkle. Start marks the game over, counts wins, may
 * show a rating prompt and logs two Facebook app events.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Facebook.Unity;

public class GameWin : MonoBehaviour
{

	[SerializeField] private Text txtCoins;
	[SerializeField] private Text txtXP;
	[SerializeField] private Image[] imgStar;
	[SerializeField] private Image bonText;
	[SerializeField] private GameObject particalStar;
	[SerializeField] private GameObject coinIcon;
	[SerializeField] private GameObject XPicon;
	[SerializeField] private GameObject character;
	[SerializeField] private GameObject coinRound;
	[SerializeField] private GameObject xpRound;
	[SerializeField] private GameObject littleStar;
	[SerializeField] private GameObject btnGreat;

	public GameObject fireWorkAnimation;
	/// <summary>
	/// Number of stars already dropped. starAnim and oncomplete both read it, and only oncomplete
	/// raises it.
	/// </summary>
	private int i;
	/// <summary>
	/// Set by OnEnable and read later by the animation chain, the button delay and the win sound.
	/// </summary>
	private int star = 0;
	private int score;
	/// <summary>
	/// Value counted up beside the second icon, either hearts or gems; the coins modes hide that
	/// icon and leave this field unchanged.
	/// </summary>
	private int numberScore;
	// Use this for initialization

	void OnEnable ()
	{
		BackgroudMusic.Intance.PauseMusic ();
		btnGreat.SetActive (false);
		fireWorkAnimation.SetActive(true);
	
		// changeAlphaVal ignores the values it receives, so this tween only acts as a 0.7 s delay
		// before beginAnimationWin starts the stars.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", 0.7, "onupdate", "changeAlphaVal", "onupdatetarget", gameObject, "oncomplete", "beginAnimationWin", "oncompletetarget", gameObject));
		
		// Repeats every 1.5 s after a 1 s wait until onCompletedAnim calls CancelInvoke.
		InvokeRepeating ("sparkleStar", 1f, 1.5f);
		
		Immortal.instance.MuteSound ();

		switch (GameSetting.isFinish) {
		case 1:
		case 2:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 11:
		
			score = GameSetting.Current_Coins;
			XPicon.transform.parent.gameObject.SetActive (false);
			
			// For example, with STAR2 = 100, a round with 99 coins earns one star.
			if (GameSetting.Current_Coins < GameSetting.STAR2) {
				star = 1;
			} else if (GameSetting.Current_Coins >= GameSetting.STAR3) {
				star = 3;
			} else {
				star = 2;
			}
			break;
		
		case 3:
		case 10:
		case 13:
		case 15:
		
			score = GameSetting.Current_Coins;
			numberScore = GameSetting.Current_Heart;
			XPicon.GetComponent<Image> ().sprite = (Resources.Load ("Icon/heart", typeof(Sprite)) as Sprite);
			txtXP.text = GameSetting.Current_Heart.ToString ();
			
			if (GameSetting.Current_Heart < GameSetting.STAR2) {
				star = 1;
			} else if (GameSetting.Current_Heart >= GameSetting.STAR3) {
				star = 3;
			} else {
				star = 2;
			}
			
			break;
		
		case 4:
		case 12:
		case 14:
		
			score = GameSetting.Current_Coins;
			numberScore = GameSetting.Current_Gems;
			XPicon.GetComponent<Image> ().sprite = (Resources.Load ("Icon/dish-spoon", typeof(Sprite)) as Sprite);
			txtXP.text = GameSetting.Current_Gems.ToString ();
			
			if (GameSetting.Current_Gems < GameSetting.STAR2) {
				star = 1;
			} else if (GameSetting.Current_Gems >= GameSetting.STAR3) {
				star = 3;
			} else {
				star = 2;
			}
			break;
		}
		
		// This runs after grading, so test runs always record three stars.
		if (GameSetting.isTestGame)
			star = 3;
		
		// Best star count saved earlier for this level; 0 when nothing is stored.
		int numberStarOld = PlayerPrefs.GetInt("numberStar" + GameSetting.Num_Levels);
		
		
		
		// This local i shadows the field i used by the star animation. For example, finishing
		// level 4 while Levels holds 4 gives 5, which raises Levels and unlocks the next level.
		int i = GameSetting.Num_Levels + 1;
		if (i > PlayerPrefsX.GetInt ("Levels", 1)) {
			PlayerPrefs.SetInt ("Levels", i);
			
			if (star > numberStarOld) {
				PlayerPrefs.SetInt ("numberStar" + GameSetting.Num_Levels, star);
			}
			PlayerPrefsX.SetBool ("openNewLevel", true);
			
			PlayerPrefs.Save ();
		}
		
		else if (star > GameSetting.STAR && star > numberStarOld) {
			
			// On a replay of an unlocked level, stars are saved only when they beat both STAR and
			// the stored count.
			PlayerPrefs.SetInt ("numberStar" + GameSetting.Num_Levels, star);
		}
		
		// Best score for each level; every mode stores coins here, because score always holds
		// Current_Coins.
		if(score> PlayerPrefsX.GetInt("highScoreLevel" + GameSetting.Num_Levels,0)) {
			PlayerPrefs.SetInt ("highScoreLevel" + GameSetting.Num_Levels, score);
		}
		
		
		GameManage.instance._StateGame = true;
		
		SoundGameWin ();
	}
	
	void Start ()
	{	
		// OnEnable runs before Start on the first activation, so star is already set when the
		// button delay is chosen.
		StartCoroutine (ActiveBtnGreat ());
		
		GameConstan.IsGameWin = true;
		if (GameSetting._gameState == GameSetting.GameState.isPlaying)
			GameSetting._gameState = GameSetting.GameState.isGameover;
		
		int index = 0;

		// Running count of wins across sessions. It is passed to showRateCouter except on level
		// 30, and a missing inspector reference there is caught and ignored.
		index = PlayerPrefs.GetInt ("IndextGameWin") + 1;
		PlayerPrefs.SetInt ("IndextGameWin", index);
		PlayerPrefs.Save ();

		if(GameSetting.Num_Levels != 30)
		try{
		GameManage.instance.showRateCouter(PlayerPrefs.GetInt ("IndextGameWin"));
		}catch (UnassignedReferenceException) {
		}
		
		var dict = new Dictionary<string, object> ();
		dict ["win_level"] = GameSetting.Num_Levels;
		// The level number is sent as the event's value to sum and is also included in the
		// parameters.
		FB.LogAppEvent (
			"win_level", GameSetting.Num_Levels, dict
			);
		
		// report number star for level
		var dict2 = new Dictionary<string, object> ();
		dict2 ["Number_star_level"] = star;
		FB.LogAppEvent (
			"Number_star_level", GameSetting.Num_Levels, dict2
			);
	}
	
	void sparkleStar ()
	{
		float time = 1.25f;
		
		// After a 0.5 s delay the star turns one full revolution over 1.25 s. It also grows to 1.5
		// scale over the first 0.625 s and shrinks to 0.5 over the next 0.625 s.
		iTween.RotateBy (littleStar, iTween.Hash ("delay", 0.5f, "z", 1, "time", time, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (littleStar, iTween.Hash ("delay", 0.5f, "scale", Vector3.one * 1.5f, "time", time / 2, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (littleStar, iTween.Hash ("delay", 0.5f + time / 2, "scale", Vector3.one * 0.5f, "time", time / 2, "easetype", iTween.EaseType.linear));
	}
	
	void beginAnimationWin ()
	{
		// The first pass uses 3 instead of star, so the first star always drops; later passes use
		// star. Trace for star = 2: at i = 0 the first star drops, at i = 1 the second star drops,
		// and at i = 2 the values match and the count-up starts. With star = 0 the first star
		// still drops, but i never equals 0 again, so the count-up never runs.
		StartCoroutine (starAnim (3));
	}
	
	void changeAlphaVal (float val)
	{
	}
	
	void onCompletedAnim ()
	{
		CancelInvoke ();
	}
	
	void animText ()
	{
		//show numbers coins textbox getcoins gameobject
		
		txtCoins.gameObject.SetActive (true);
		score = GameSetting.Current_Coins;
		
		// Coins count up from 0 to the round total over 1 s, and animRunValues runs when the count
		// finishes.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", score, "time", 1f, "onupdate", "changeValCoinTxt", "onupdatetarget", gameObject, "oncomplete", "animRunValues", "oncompletetarget", gameObject));
		
	}
	
	void animRunValues ()
	{
		xpRound.SetActive (true);
		iTween.ScaleFrom (xpRound, iTween.Hash ("scale", Vector3.zero, "time", .5f));
		
		txtXP.gameObject.SetActive (true);
		
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", numberScore, "time", 1f, "onupdate", "changeValXPTxt", "onupdatetarget", gameObject, "oncomplete", "onCompletedAnim", "oncompletetarget", gameObject));
		
	}
	
	void changeValCoinTxt (int val)
	{
		// For example, a value of 120 shows as +120.
		txtCoins.text = "+" + val.ToString ();
	}
	
	void changeValXPTxt (int val)
	{
		txtXP.text = val.ToString ();
	}
	
	IEnumerator starAnim (int numStar)
	{
		float time = 0.25f;
		
		// The count-up starts once every earned star has dropped; the rest of the coroutine then
		// drops nothing, because i is no longer below numStar.
		if (i == numStar) {
			animText ();
		}
		
		yield return new WaitForSeconds (0.35f);
		
		int dir = 1;
		
		// Picks a random spin direction for each star.
		if (Random.Range (0, 2) == 0) {
			dir = -1;
		}
		
		Hashtable hash = new Hashtable ();
		hash.Add ("stars", numStar);
		
		if (i < numStar) {
			
			Transform star = imgStar [i].transform.GetChild (0);
			star.gameObject.SetActive (true);
			// The star falls from 130 units above its slot. When it lands, iTween calls oncomplete
			// on this object and passes the hash.
			iTween.MoveFrom (star.gameObject, iTween.Hash ("y", star.localPosition.y + 130, "islocal", true, "time", time, "easetype", iTween.EaseType.linear, "oncomplete", "oncomplete", "oncompleteparams", hash, "oncompletetarget", this.gameObject));
			iTween.RotateBy (star.gameObject, iTween.Hash ("z", 2 * dir, "time", time, "easetype", iTween.EaseType.linear));
		}
		

	}
	
	IEnumerator ActiveBtnGreat ()
	{
		// Three stars get a longer wait before the continue button appears.
		if (star == 3) {
			yield return new WaitForSeconds (3.2f);
		} else {
			yield return new WaitForSeconds (2.7f);
		}
		
		btnGreat.SetActive (true);
	}
	
	void oncomplete (object obj)
	{	
		Hashtable h = (Hashtable)obj;		
		int numStar = (int)h ["stars"];
		
		// The star that just landed is counted first, so its particles spawn at imgStar[i - 1].
		i++;
		
		GameObject g = Instantiate (particalStar) as GameObject;
		g.transform.position = imgStar [i - 1].transform.position;
		// Continues with the earned star count rather than the count carried in the hash.
		StartCoroutine (starAnim (star));
	}
	
	void SoundGameWin ()
	{
		// A new AudioSource is added each time the screen is enabled.
		AudioSource audio = this.gameObject.AddComponent<AudioSource> () as AudioSource;
		if (star == 1) {
			audio.clip = Resources.Load ("Music/gamewin_1") as AudioClip; 
		} else if (star == 2) {
			audio.clip = Resources.Load ("Music/gamewin_2") as AudioClip; 
		} else {
			// Any count other than 1 or 2, including 0, plays the three-star clip.
			audio.clip = Resources.Load ("Music/gamewin_3") as AudioClip; 
		}
		audio.loop = false;  
		audio.volume = SettingSoundMusic.volumSound;
		audio.Play (); 
	}
}
