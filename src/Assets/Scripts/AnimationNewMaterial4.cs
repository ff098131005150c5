/*
 * On Start, for certain level and food pairs, this plays a one-time "new material" animation on a
 * DragButton4 and records in PlayerPrefs that it has been shown. The general coroutine waits,
 * pulses this object up to 1.2 scale and back, and then attaches a starUpgrade effect to it. The
 * taco variant pulses the FoodManage4 taco and meat objects instead, and adds a star to each
 * pulse.
 */
using UnityEngine;
using System.Collections;

public class AnimationNewMaterial4 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DragButton4 DragBtn = this.gameObject.GetComponent<DragButton4>();

		switch (GameSetting.Num_Levels) {
		case 72:
			if(DragBtn.FoodID == DragButton4.Function.Taco)
			{
				// The key is written before the coroutine starts, so the animation counts as shown
				// even if the object goes away during the 5.5 second wait.
				if(!PlayerPrefs.HasKey("R4_OpenTaco"))
				{
					PlayerPrefs.SetInt("R4_OpenTaco",1);
					StartCoroutine(AnimationOpenTaco ());
				}
			}
			break;
		case 73:
			if(DragBtn.FoodID == DragButton4.Function.Nacho)
			{
				if(!PlayerPrefs.HasKey("R4_OpenNacho"))
				{
					PlayerPrefs.SetInt("R4_OpenNacho",1);
					StartCoroutine (AnimationStart ());
				}
			}

			// Level 73 checks two foods, each with its own PlayerPrefs key, so each can trigger
			// its animation once.
			if(DragBtn.FoodID == DragButton4.Function.Guacaole)
			{
				if(!PlayerPrefs.HasKey("R4_OpenGuacaole"))
				{
					PlayerPrefs.SetInt("R4_OpenGuacaole",1);
					StartCoroutine (AnimationStart ());
				}
			}
			break;
		case 74:
			if(DragBtn.FoodID == DragButton4.Function.Chilli)
			{
				if(!PlayerPrefs.HasKey("R4_OpenChilli"))
				{
					PlayerPrefs.SetInt("R4_OpenChilli",1);
					StartCoroutine (AnimationStart ());
				}
			}
			break;
		case 75:
			if(DragBtn.FoodID == DragButton4.Function.Yorgurt)
			{
				if(!PlayerPrefs.HasKey("R4_OpenYorgurt"))
				{
					PlayerPrefs.SetInt("R4_OpenYorgurt",1);
					StartCoroutine (AnimationStart ());
				}
			}
			break;
		}
	}

	IEnumerator AnimationStart ()
	{
		// The delay follows scaled time, while the grow tween below uses
		// setUseEstimatedTime(true).
		yield return new WaitForSeconds(5.5f);

		// Growing only x and y to 1.2 over 0.3s, then shrinking back over 0.3s, takes 0.6s in all,
		// and the star spawns only after the shrink finishes.
		LeanTween.scale(this.gameObject, new Vector3 (1.2f,1.2f,1),0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
			LeanTween.scale(this.gameObject, Vector3.one,0.3f).setOnComplete(()=>{
				// The star is spawned at world (1,1,1), but after reparenting, the zeroed
				// localPosition centres it on its parent.
				GameObject star = Instantiate(Resources.Load("Prefab/starUpgrade"),Vector3.one,Quaternion.identity) as GameObject;
				star.transform.SetParent(this.transform);
				star.transform.localScale = Vector3.one;
				star.transform.localPosition = Vector3.zero;
				star.SetActive(true);
			});
		});
	}

	IEnumerator AnimationOpenTaco ()
	{
		yield return new WaitForSeconds(5.5f);
		
		// The taco and meat tweens start in the same frame, so both pulses play together.
		LeanTween.scale(FoodManage4.instance.taco, new Vector3 (1.2f,1.2f,1),0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
			LeanTween.scale(FoodManage4.instance.taco, Vector3.one,0.3f).setOnComplete(()=>{
				GameObject star = Instantiate(Resources.Load("Prefab/starUpgrade"),Vector3.one,Quaternion.identity) as GameObject;
				// The taco's star is parented to this button's transform, not to the taco object.
				star.transform.SetParent(this.transform);
				star.transform.localScale = Vector3.one;
				star.transform.localPosition = Vector3.zero;
				star.SetActive(true);
			});
		});

		LeanTween.scale(FoodManage4.instance.meat, new Vector3 (1.2f,1.2f,1),0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
			LeanTween.scale(FoodManage4.instance.meat, Vector3.one,0.3f).setOnComplete(()=>{
				GameObject star = Instantiate(Resources.Load("Prefab/starUpgrade"),Vector3.one,Quaternion.identity) as GameObject;
				star.transform.SetParent(FoodManage4.instance.meat.transform);
				star.transform.localScale = Vector3.one;
				star.transform.localPosition = Vector3.zero;
				star.SetActive(true);
			});
		});
	}
}
