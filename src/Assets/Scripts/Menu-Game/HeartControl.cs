/*
 * Plays a one-off heart animation on the map when the static isHeartAnimation flag is set. The
 * heart starts at child 3 + current hearts (with 2 hearts, child 5), which is why the flag is
 * cleared. It then flies up and shrinks, and the tutorial step 8 runs if "TutorialSubHeart" is
 * unset.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// show animation add heart to menu
/// </summary>
public class HeartControl : MonoBehaviour {

    [SerializeField]
    GameObject heartAnimation;
    public static bool isHeartAnimation;
	// Use this for initialization
	void Start () {
        if (isHeartAnimation)
        {
            heartAnimation.SetActive(true);
            int currentHeart = GameConstan.GetHeart();
            heartAnimation.transform.localPosition = transform.GetChild(3 + currentHeart).localPosition;
            isHeartAnimation = false;
            StartCoroutine(FlyHeart());
            if (!PlayerPrefs.HasKey("TutorialSubHeart"))
            {
                TutorialMap.instance.SetStep(8);
                print("tutorial map");
            }
        }
    }

    IEnumerator FlyHeart()
    {
        // Waits one second, then moves up 150 units while growing to 2x, then shrinks to nothing.
        yield return new WaitForSeconds(1f);
        LeanTween.moveLocalY(heartAnimation,-150f, 0.6f);
        LeanTween.scale(heartAnimation, new Vector3(2, 2, 2), 0.4f).setOnComplete(() =>
        {
            LeanTween.scale(heartAnimation, Vector3.zero, 0.4f);
        });
    }
	// Update is called once per frame
	void Update () {
	
	}
}
