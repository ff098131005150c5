/*
 * Plays a one-time "new ingredient" highlight on a food button when its level first unlocks it. On
 * Start it reads this object's DragButton7 food ID and the current level from
 * GameSetting.Num_Levels. For the matching level and food, it stores a PlayerPrefs flag and then
 * starts a coroutine. Each coroutine waits, pulses the target up and back, then drops a
 * starUpgrade prefab on it.
 */
using UnityEngine;
using System.Collections;

public class AnimationNewMaterial7 : MonoBehaviour {
    void Start () 
	{
		DragButton7 d7 = gameObject.GetComponent<DragButton7>();

		switch (GameSetting.Num_Levels) 
		{
		case 72:
			// The flag is written before the coroutine starts, so the pulse plays once per saved
			// key, even if the scene is left before the animation finishes.
			if (d7.FoodID == DragButton7.Function.Taco && !PlayerPrefs.HasKey("R7_OpenTaco")) 
			{
				PlayerPrefs.SetInt ("R7_OpenTaco", 1);
				StartCoroutine (AnimationOpenTaco ());
			}
			break;
		case 73:
			// Level 73 checks two foods, but a button has a single FoodID, so at most one of these
			// two branches fires per object.
			if (d7.FoodID == DragButton7.Function.Nacho && !PlayerPrefs.HasKey("R7_OpenNacho")) 
			{
				PlayerPrefs.SetInt ("R7_OpenNacho", 1);
				StartCoroutine (AnimationStart ());
			}
			if(d7.FoodID == DragButton7.Function.Guacaole && !PlayerPrefs.HasKey("R7_OpenGuacaole"))
			{
				PlayerPrefs.SetInt ("R7_OpenGuacaole", 1);
				StartCoroutine (AnimationStart ());
			}
			break;

		case 74:
			if (d7.FoodID == DragButton7.Function.Chilli && !PlayerPrefs.HasKey("R7_OpenChilli")) 
			{
				PlayerPrefs.SetInt ("R7_OpenChilli", 1);
				StartCoroutine (AnimationStart ());
			}
			break;
		case 75:
			if (d7.FoodID == DragButton7.Function.Yorgurt && !PlayerPrefs.HasKey("R7_OpenYorgurt")) 
			{
				PlayerPrefs.SetInt ("R7_OpenYorgurt", 1);
				StartCoroutine (AnimationStart ());
			}
			break;
		}

	}

	/// <summary>
	/// The 5.5-second wait runs on scaled time. The grow tween uses estimated time, and the return
	/// tween uses LeanTween's default.
	/// </summary>
	IEnumerator AnimationStart()
	{
		yield return new WaitForSeconds (5.5f);
		LeanTween.scale (gameObject, new Vector3 (1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete(()=>
			{
				LeanTween.scale (gameObject, Vector3.one, 0.3f).setOnComplete(()=>{
					// The star is created only after both the grow and the shrink tweens finish,
					// so it appears on a target already back at scale one.
					GameObject star = (GameObject)(Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity));
					star.transform.SetParent(transform);
					star.transform.localScale = Vector3.one;
					star.transform.localPosition = Vector3.zero;
					star.SetActive(true);
				});
			});
	}

	/// <summary>
	/// Pulses the shared taco and meat objects from FoodManage7 together rather than this button,
	/// so FoodManage7.instance must exist once the delay ends.
	/// </summary>
	IEnumerator AnimationOpenTaco()
	{
		yield return new WaitForSeconds (5.5f);
		LeanTween.scale (FoodManage7.instance.taco, new Vector3 (1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete(()=>
			{
				LeanTween.scale (FoodManage7.instance.taco, Vector3.one, 0.3f).setOnComplete(()=>{
				GameObject star = (GameObject)(Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity));
				star.transform.SetParent(transform);
				star.transform.localScale = Vector3.one;
				star.transform.localPosition = Vector3.zero;
				star.SetActive(true);
				});
			});
		// This tween starts in the same frame as the taco one, so both objects pulse in parallel.
		// This star is parented to the meat object.
		LeanTween.scale (FoodManage7.instance.meat, new Vector3 (1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete(()=>
			{
				LeanTween.scale (FoodManage7.instance.meat, Vector3.one, 0.3f).setOnComplete(()=>{
					GameObject star = (GameObject)(Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity));
					star.transform.SetParent(FoodManage7.instance.meat.transform);
					star.transform.localScale = Vector3.one;
					star.transform.localPosition = Vector3.zero;
					star.SetActive(true);
				});
			});
	}
}
