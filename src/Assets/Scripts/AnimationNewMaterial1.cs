/*
 * Plays a one-time "new item" highlight on a food button the first time certain levels are opened.
 * Start reads the level number and this button's food type, and for levels 32 to 36 each level
 * matches one food. A PlayerPrefs key stops the highlight from repeating. The key is written
 * before the coroutine starts, so the unlock counts as seen even if the scene closes during the
 * wait. After a 5.5 second wait the target is pulsed up to 1.2 scale and back, and then a star
 * effect is spawned under it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimationNewMaterial1 : MonoBehaviour
{
    private void Start()
    {
        // The DragButton1 is expected on this same object; only its FoodID is used, to check that
        // this is the button for the food the level unlocks.
        DragButton1 dragButton = gameObject.GetComponent<DragButton1>();
        switch (GameSetting.Num_Levels)
        {
            // Level 32 uses its own coroutine because it highlights the taco and meat objects held
            // by FoodManage1 rather than this button.
            case 32:
                if (dragButton.FoodID == DragButton1.Function.Taco)
                {
                    // Only the presence of the key is checked, so any stored value, even 0,
                    // suppresses the animation.
                    if (!PlayerPrefs.HasKey("OpenTaco"))
                    {
                        PlayerPrefs.SetInt("OpenTaco", 1);
                        StartCoroutine(AnimationOpenTaco());
                    }
                }
                break;
            case 33:
                if (dragButton.FoodID == DragButton1.Function.Nacho)
                {
                    if (!PlayerPrefs.HasKey("OpenNacho"))
                    {
                        PlayerPrefs.SetInt("OpenNacho", 1);
                        StartCoroutine(AnimationStart());
                    }
                }
                break;
            case 34:
                if (dragButton.FoodID == DragButton1.Function.Guacaole)
                {
                    if (!PlayerPrefs.HasKey("OpenGuacaole"))
                    {
                        PlayerPrefs.SetInt("OpenGuacaole", 1);
                        StartCoroutine(AnimationStart());
                    }
                }
                break;
            case 35:
                if (dragButton.FoodID == DragButton1.Function.Chilli)
                {
                    if (!PlayerPrefs.HasKey("OpenChilli"))
                    {
                        PlayerPrefs.SetInt("OpenChilli", 1);
                        StartCoroutine(AnimationStart());
                    }
                }
                break;
            case 36:
                if (dragButton.FoodID == DragButton1.Function.Yorgurt)
                {
                    if (!PlayerPrefs.HasKey("OpenYorgurt"))
                    {
                        PlayerPrefs.SetInt("OpenYorgurt", 1);
                        StartCoroutine(AnimationStart());
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Waits 5.5 seconds of scaled time, then grows this button to 1.2 on x and y over 0.3 s with
    /// an ease-in-back curve, and shrinks it back to 1 when that finishes. The first tween is set
    /// to estimated (unscaled) time and the return tween is not. The star appears only after both
    /// tweens complete.
    /// </summary>
    IEnumerator AnimationStart()
    {
        yield return new WaitForSeconds(5.5f);
        LeanTween.scale(gameObject, new Vector3(1.2f, 1.2f, 1), 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {

            LeanTween.scale(gameObject, Vector3.one, 0.3f).setOnComplete(() =>
            {
                // The star prefab is loaded from Resources on each call. Once it is parented,
                // local position 0 centres it on the button and local scale 1 makes it follow the
                // parent's scale, so the position passed to Instantiate does not matter.
                GameObject vfx = Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
                vfx.transform.SetParent(this.transform);
                vfx.transform.localScale = Vector3.one;
                vfx.transform.localPosition = Vector3.zero;
                vfx.SetActive(true);
            });
        });
    }
    /// <summary>
    /// Same pulse as AnimationStart, but the taco and meat objects from FoodManage1.instance are
    /// started in the same frame, so both grow together. The taco's star is parented to this
    /// button, and the meat's star is parented to the meat object.
    /// </summary>
    IEnumerator AnimationOpenTaco()
    {
        yield return new WaitForSeconds(5.5f);
        LeanTween.scale(FoodManage1.instance.taco, new Vector3(1.2f, 1.2f, 1), 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            LeanTween.scale(FoodManage1.instance.taco, Vector3.one, 0.3f).setOnComplete(() =>
            {
                GameObject vfx = Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
                vfx.transform.SetParent(this.transform);
                vfx.transform.localScale = Vector3.one;
                vfx.transform.localPosition = Vector3.zero;
                vfx.SetActive(true);
            });
        });
        LeanTween.scale(FoodManage1.instance.meat, new Vector3(1.2f, 1.2f, 1), 0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            LeanTween.scale(FoodManage1.instance.meat, Vector3.one, 0.3f).setOnComplete(() =>
            {
                GameObject vfx = Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
                vfx.transform.SetParent(FoodManage1.instance.meat.transform);
                vfx.transform.localScale = Vector3.one;
                vfx.transform.localPosition = Vector3.zero;
                vfx.SetActive(true);
            });
        });
    }
}
