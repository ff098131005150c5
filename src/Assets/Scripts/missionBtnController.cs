/*
 * Opens the mission popup, and closes it with a shrink animation that deactivates it once
 * finished.
 */
using UnityEngine;

public class missionBtnController : MonoBehaviour
{

    public GameObject misson;

    void Start()
    {

    }
    void Update()
    {

    }

    public void missonClick()
    {
        misson.SetActive(true);
    }

	public void ClosePopup(){
		// Estimated time keeps the tween running even when the time scale is zero.
		LeanTween.scale (misson, Vector3.zero, 0.2f).setUseEstimatedTime (true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
			misson.SetActive(false);
		});
	}
}
