using UnityEngine;

// The music player kept across scenes (one only); the win screen mutes it.
[RequireComponent(typeof(AudioSource))]
public class Immortal : MonoBehaviour
{
	public static Immortal instance;

	void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void MuteSound()
	{
		GetComponent<AudioSource>().Pause();
	}
}
