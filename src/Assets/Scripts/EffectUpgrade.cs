using UnityEngine;

public class EffectUpgrade : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Schedules this effect's own removal 1.2 seconds after it starts.
		Destroy (gameObject, 1.2f);

	}
	
	 
}
