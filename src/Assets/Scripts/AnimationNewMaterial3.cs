/*
 * Plays a one-time unlock animation on a food button when a given level starts. The level number
 * and the button's FoodID pick the case, and a PlayerPrefs key makes sure each animation plays
 * only once. After a 5.5 s delay the target pops to 1.2 scale and back, then a starUpgrade prefab
 * is spawned at its center. The taco case animates FoodManage3's taco and meat objects together
 * instead of this object.
 */
using UnityEngine;
using System.Collections;
public class AnimationNewMaterial3 : MonoBehaviour {
	void Start ()
    {
        // Assumes a DragButton3 sits on the same GameObject, since b is read in every listed case.
        DragButton3 b = this.gameObject.GetComponent<DragButton3>();

        // Only levels 72 to 75 do anything; other levels, and buttons whose FoodID doesn't match,
        // are left untouched.
        switch (GameSetting.Num_Levels)
        {
            case 72:
                if (b.FoodID == DragButton3.Function.Taco)
                {
                    if (!PlayerPrefs.HasKey("R3_OpenTaco"))
                    {
                        // The key is written before the coroutine starts, so the animation counts
                        // as seen even if it never finishes; only the key's presence is checked,
                        // never the value 1.
                        PlayerPrefs.SetInt("R3_OpenTaco", 1);
                        StartCoroutine(AnimationOpenTaco());
                    }
                }
                break;
            // Level 73 unlocks two foods, and each button checks its own key, so the Nacho and
            // Guacaole buttons animate independently.
            case 73:
                if(b.FoodID == DragButton3.Function.Nacho)
                {
                    if (!PlayerPrefs.HasKey("R3_OpenNacho"))
                    {
                        PlayerPrefs.SetInt("R3_OpenNacho", 1);
                        StartCoroutine(AnimationStart());
                    }
                }
                else if (b.FoodID == DragButton3.Function.Guacaole)
                {
                    if (!PlayerPrefs.HasKey("R3_OpenGuacaole"))
                    {
                        PlayerPrefs.SetInt("R3_OpenGuacaole", 1);
                        StartCoroutine(AnimationStart());
                    }
                }
                break;
            case 74:
                if(b.FoodID == DragButton3.Function.Chilli)
                {
                    if(!PlayerPrefs.HasKey("R3_OpenChilli"))
                    {
                        PlayerPrefs.SetInt("R3_OpenChilli", 1);
                        StartCoroutine(AnimationStart());
                    }
                }
                break;
            case 75:
                if (b.FoodID == DragButton3.Function.Yorgurt)
                {
                    if (!PlayerPrefs.HasKey("R3_OpenYorgurt"))
                    {
                        PlayerPrefs.SetInt("R3_OpenYorgurt", 1);
                        StartCoroutine(AnimationStart());
                    }
                }
                break;
        }
	}

    IEnumerator AnimationStart()
    {
        yield return new WaitForSeconds(5.5f);
        // Grows x and y to 1.2 (z stays 1) over 0.3 s, then shrinks back over 0.3 s, and only then
        // spawns the star, about 6.1 s after Start.
        LeanTween.scale(this.gameObject, new Vector3(1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            LeanTween.scale(this.gameObject, Vector3.one, 0.3f).setOnComplete(() =>
            {
                // The prefab must load from a Resources folder at Prefab/starUpgrade; the
                // Vector3.one spawn position is replaced by the local reset after parenting.
                GameObject star = Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
                star.transform.SetParent(this.transform);
                star.transform.localScale = Vector3.one;
                star.transform.localPosition = Vector3.zero;
                star.SetActive(true);
            });
        });
    }

    IEnumerator AnimationOpenTaco()
    {
        yield return new WaitForSeconds(5.5f);
        LeanTween.scale(FoodManage3.instance.taco, new Vector3(1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            LeanTween.scale(FoodManage3.instance.taco, Vector3.one, 0.3f).setOnComplete(() =>
            {
                GameObject star = Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
                // The taco's star goes on this button, not on the taco, while the meat's star
                // below is parented to the meat itself.
                star.transform.SetParent(this.transform);
                star.transform.localScale = Vector3.one;
                star.transform.localPosition = Vector3.zero;
                star.SetActive(true);
            });
        });

        // Started in the same frame as the taco tween, so both objects pop at the same time.
        LeanTween.scale(FoodManage3.instance.meat, new Vector3(1.2f, 1.2f, 1f), 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            LeanTween.scale(FoodManage3.instance.meat, Vector3.one, 0.3f).setOnComplete(() =>
            {
                GameObject star = Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
                star.transform.SetParent(FoodManage3.instance.meat.transform);
                star.transform.localScale = Vector3.one;
                star.transform.localPosition = Vector3.zero;
                star.SetActive(true);
            });
        });
    }
}
