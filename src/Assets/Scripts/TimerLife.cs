using UnityEngine;

public class TimerLife : MonoBehaviour {
	public float time;
	// Use this for initialization
	void Start () {
		// Invoke finds the method by its name string, so renaming Destroy below silently stops the
		// self-destruct.
		Invoke ("Destroy", time);
	}

	void Destroy(){
		Destroy (gameObject);
	}
}
