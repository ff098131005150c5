/*
 * On start, opens the store review page, stores AlreadyReviewed as 5 (past the hider's limit of
 * 4), and hides the button.
 */
using UnityEngine;

public class MyReviewLink : MonoBehaviour {


	public GameObject reviewBut;

	// Use this for initialization
	void Start () {



		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cookinggame");
		Debug.Log ("IOS Review Works");
		PlayerPrefs.SetInt ("AlreadyReviewed", 5);
		reviewBut.SetActive (false);

	}
}
