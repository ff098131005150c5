/*
 * Runs the loading overlay. On enable it hides gameplay UI. Animation slides a disk in from the
 * left and drops each item in turn, while Update keeps the caption reading Loading... with a
 * pulsing alpha. beginAnimLoading repeats Animation every three seconds and tweens the slider fill
 * from 0 to 0.97 over timeLoad.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LoadingAnimation : MonoBehaviour {
	[SerializeField]
	private GameObject disk;
	[SerializeField]
	private GameObject slider; 
	[SerializeField]
	private GameObject sliderText;
	[SerializeField]
	private GameObject levelScene;
	[SerializeField]
	private List<GameObject> item = new List<GameObject>();
	[SerializeField]
	private Text loadingTxt;
	public float timeLoad;
	public static GameObject gameObj;
	void OnEnable(){
		SoundManager.instance.SoundButtonClick();
		if (GameManage.instance) {
			// Expects the GameManage object to have at least ten children, and hides the first
			// ten.
			for (int i = 0; i < 10; i++) {
				GameManage.instance.transform.GetChild (i).gameObject.SetActive(false);
			}
		}
		if (GameObject.Find ("Canvas/Firework")) {
			GameObject.Find ("Canvas/Firework").SetActive (false);
		}
	}
	public void beginAnimLoading(string nameMethod, GameObject Object) {
		InvokeRepeating("Animation", 0f, 3f);
		animSlider(nameMethod,Object );
	}
	// tween slider
	private void animSlider(string nameMethod, GameObject Object){
		iTween.ValueTo(gameObject, iTween.Hash(
			"from", 0,
			"to", 0.97f,
			"time", timeLoad,
			"onupdate", "changeVals",
			"onupdatetarget", gameObject
		));
	}
	//tween slider end
	private void changeVals(float val){
		slider.GetComponent<Image>().fillAmount = val;
		// The cast truncates, so val = 0.456 shows 45%, and the 0.97 end value shows 97%.
		sliderText.GetComponent<Text>().text = ((int)(val*100)).ToString() +"%";
	}
	void Update(){
		loadingTxt = sliderText.GetComponent<Text>();
		loadingTxt.text = "Loading...";
		// PingPong on Time.time moves alpha from 0 to 1 and back, taking one second each way.
		loadingTxt.color = new Color(loadingTxt.color.r, loadingTxt.color.g, loadingTxt.color.b, Mathf.PingPong(Time.time, 1));
	}
	public void Animation(){
		SoundManager.PlaySound (gameObject, "Music/loading_screen");
		transform.position = Vector3.zero;
		iTween.MoveFrom(disk, iTween.Hash(
			"x", -1000,
			"time", 0.4f,
			"islocal", true
		));
		for (int i = 0; i < item.Count; i++) {
			// Item i starts after 0.5 + 0.2 * i seconds, so the third item falls at 0.9 s, after
			// the 0.4 s disk slide has ended.
			iTween.MoveFrom(item [i], iTween.Hash(
				"y", 600,
				"islocal", true,
				"time", 0.4f,
				"delay", 0.5f + i * 0.2f,
				"oncomplete", "completeAnimation",
				"oncompletetarget", gameObject
			));
		}
	}
	private void completeAnimation(){

	}
}
