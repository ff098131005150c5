/*
 * Deactivates its GameObject 1.1 seconds after each enable.
 */
using UnityEngine;

public class StopEffect : MonoBehaviour {


	void OnEnable()
	{
		Invoke ("HideEffect", 1.1f);
	}

	void HideEffect()
	{
		gameObject.SetActive (false);
	}
}
