/*
 * Each time it is enabled, plays a tutorial sound and fills its Image from empty to full over
 * about half a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class CircleTutorial : MonoBehaviour {
	private float countTime;
	private Image ImageCircle;
	void OnEnable () 
	{
		ImageCircle = gameObject.GetComponent<Image> ();
		countTime = 0;
		SoundManager.instance.Sound_CircleTutorial ();
	}
	
	// Update is called once per frame
	void Update () {
		if (countTime <= 0.5f) {
			countTime += Time.deltaTime;
			ImageCircle.fillAmount = (2 * countTime);

		}
	}
}
