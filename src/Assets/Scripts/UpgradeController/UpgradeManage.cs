/*
 * Runs the upgrade screen. On start it sets LoadData's upgrade flag and applies the stored music
 * volume. On the back button it shows a loading overlay and loads the map scene after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UpgradeManage : MonoBehaviour
{
	public AudioSource audio;
    void Start()
    {
        LoadData.fromUgrade = true;
        audio.volume = SettingSoundMusic.volumMusic;
    }
	public void BackMap ()
	{
		SoundManager.instance.SoundButtonClick();
		// Levels up to 160 return to scene 2 and levels from 161 go to scene 11. Both wait 3
		// seconds so the loading animation can play.
		if(GameSetting.Num_Levels <= 160)
			loadingDay(gameObject.transform.root, 3, 2);
		if(GameSetting.Num_Levels >= 161)
			loadingDay(gameObject.transform.root, 3, 11);
	}
	/// <summary>
	/// Waits the given whole seconds, then starts loading the scene asynchronously and yields once
	/// per frame until the load finishes.
	/// </summary>
	IEnumerator LoadNewScene(int time,int idScene){
		yield return new WaitForSeconds(time);
		AsyncOperation async = Application.LoadLevelAsync(idScene);
		while (! async.isDone) {
			yield return null;
		}
	}
	/// <summary>
	/// Starts the delayed load first, then places the "Loading" prefab at the origin of the given
	/// transform at unit scale and starts its logo animation.
	/// </summary>
	public void loadingDay(Transform transform,int timeAnimation,int nextScene){
		StartCoroutine(LoadNewScene(timeAnimation,nextScene));
		GameObject varLoading = Instantiate (Resources.Load ("Loading") as GameObject);
		varLoading.transform.SetParent (transform);
		varLoading.transform.localPosition = Vector3.zero;
		varLoading.transform.localScale = Vector3.one;
		varLoading.transform.FindChild ("Animlogo").GetComponent<LoadingAnimation> ().Animation();
	}
}
