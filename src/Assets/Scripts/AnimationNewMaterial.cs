/*
 * Plays a one-time highlight on a food button when the level that introduces its ingredient
 * starts. Start compares GameSetting.Num_Levels and this button's DragButton.FoodID, saves a
 * PlayerPrefs flag and launches a coroutine. Each coroutine waits 5.5 seconds, pulses its target
 * up to 1.2 scale and back, then spawns the starUpgrade prefab as a child. Only levels 3, 6, 7, 8,
 * 9 and 13 trigger anything.
 */
using UnityEngine;
using System.Collections;

public class AnimationNewMaterial : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		DragButton dragB = gameObject.GetComponent<DragButton>();
		// The flag is written before the coroutine starts, so the highlight is offered once per
		// saved profile even if the object goes away during the wait. For example, on level 7 only
		// the Tomato button animates, and only while OpenTomato is absent.
		switch (GameSetting.Num_Levels) {
		case 3:
			if(dragB.FoodID == DragButton.Function.Sausage && !PlayerPrefs.HasKey("OpenHotdog")){
				PlayerPrefs.SetInt("OpenHotdog",1);
				StartCoroutine(AnimationOpenHotdog());
			}
			break;
		case 6:
			if(dragB.FoodID == DragButton.Function.TuongCa  && !PlayerPrefs.HasKey("OpenTuongCa")){
				PlayerPrefs.SetInt("OpenTuongCa",1);
				StartCoroutine(AnimationStart());
			}
			break;
		case 7:
			if(dragB.FoodID == DragButton.Function.Tomato  && !PlayerPrefs.HasKey("OpenTomato")){
				PlayerPrefs.SetInt("OpenTomato",1);
				StartCoroutine(AnimationStart());
			}
			break;
		case 8:
			if(dragB.FoodID == DragButton.Function.Potato  && !PlayerPrefs.HasKey("OpenPotato")){
				PlayerPrefs.SetInt("OpenPotato",1);
				StartCoroutine(AnimationStart());
			}
			break;
		case 9:
			if(dragB.FoodID == DragButton.Function.Lectuce  && !PlayerPrefs.HasKey("OpenLectuce")){
				PlayerPrefs.SetInt("OpenLectuce",1);
				StartCoroutine(AnimationStart());
			}
			break;
		case 13:
			if(dragB.FoodID == DragButton.Function.Chesse  && !PlayerPrefs.HasKey("OpenChesse")){
				PlayerPrefs.SetInt("OpenChesse",1);
				StartCoroutine(AnimationStart());
			}
			break;
		default:
			break;
		}
	}

	IEnumerator AnimationStart(){
		yield return new WaitForSeconds (5.5f);

		// setUseEstimatedTime runs the 0.3-second grow step on real time rather than scaled game
		// time. The shrink back to Vector3.one and the star spawn are chained through
		// setOnComplete so they happen in that order.
		LeanTween.scale (gameObject, new Vector3 (1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime(true).setEase (LeanTweenType.easeInBack)
			.setOnComplete (() => {

			LeanTween.scale (gameObject, Vector3.one, 0.3f)
					.setOnComplete (() => {
					// The star is created at a world position, then reparented and reset to local
					// origin and unit scale so it sits centred on the button.
					GameObject starUpgrade = Instantiate (Resources.Load ("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
					starUpgrade.transform.parent = transform;
					starUpgrade.transform.localScale = Vector3.one;
					starUpgrade.transform.localPosition = Vector3.zero;
					starUpgrade.SetActive (true);
				});
		});
	}

	IEnumerator AnimationOpenHotdog(){
		yield return new WaitForSeconds (5.5f);
		
		// Both hotdog objects from FoodManage.instance pulse at the same time. The first star is
		// parented to this button and the second to hotdog2.
		LeanTween.scale (FoodManage.instance._hotdog1, new Vector3 (1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime(true).setEase (LeanTweenType.easeInBack)
			.setOnComplete (() => {
				
				LeanTween.scale (FoodManage.instance._hotdog1, Vector3.one, 0.3f)
					.setOnComplete (() => {
						GameObject starUpgrade = Instantiate (Resources.Load ("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
						starUpgrade.transform.SetParent (transform);
						starUpgrade.transform.localScale = Vector3.one;
						starUpgrade.transform.localPosition = Vector3.zero;
						starUpgrade.SetActive (true);
					});
			});
		LeanTween.scale (FoodManage.instance.hotdog2, new Vector3 (1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime(true).setEase (LeanTweenType.easeInBack)
			.setOnComplete (() => {
				
				LeanTween.scale (FoodManage.instance.hotdog2, Vector3.one, 0.3f)
					.setOnComplete (() => {
						GameObject starUpgrade = Instantiate (Resources.Load ("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
						starUpgrade.transform.SetParent (FoodManage.instance.hotdog2.transform);
						starUpgrade.transform.localScale = Vector3.one;
						starUpgrade.transform.localPosition = Vector3.zero;
						starUpgrade.SetActive (true);
					});
			});
	}
}
