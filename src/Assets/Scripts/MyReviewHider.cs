/*
 * Hides the review button and link at start once the stored AlreadyReviewed value exceeds 4; a
 * missing key reads as 0.
 */
using UnityEngine;

public class MyReviewHider : MonoBehaviour {

	public GameObject reviewBut;
	public GameObject reviewLink;

	// Use this for initialization
	void Start () {

		int reviewedStatus = PlayerPrefs.GetInt ("AlreadyReviewed");

		if (reviewedStatus > 4) {

			Debug.Log ("IOS Review Already Given");
			reviewLink.SetActive (false);
			reviewBut.SetActive (false);


		}


	}
}
