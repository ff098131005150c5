using UnityEngine;

public class ResetGame : MonoBehaviour {


	// Use this for initialization
	void Start () {}
	public void ReSetgame(){
		// Erases every PlayerPrefs key, including launch counts, tutorial flags and the cached
		// plist.
		PlayerPrefs.DeleteAll ();
	}
}
