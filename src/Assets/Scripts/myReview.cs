/*
 * Counts starts in PlayerPrefs and requests an iOS review only on the third start. A missing key
 * reads as 0, so the counts go 0→1, 1→2, then request and 3.
 */
using UnityEngine;

public class myReview : MonoBehaviour {

	void Start () {
		int reviewCount = PlayerPrefs.GetInt ("AlreadyReviewed");
		if (reviewCount < 2) {
			Debug.Log ("IOS Review Not Yet Given");
			reviewCount++;
			PlayerPrefs.SetInt ("AlreadyReviewed", reviewCount);
		} else if (reviewCount == 2) {
			IOSReviewRequest.RequestReview ();
			Debug.Log ("IOS Review Works");
			reviewCount++;
			PlayerPrefs.SetInt ("AlreadyReviewed", reviewCount);
		} else if (reviewCount > 2) {
			Debug.Log ("IOS Review Already Given");
		}
	}
}
