/*
 * Sets the attached AudioSource's volume from the sound setting, then destroys its GameObject
 * after time seconds.
 */
using UnityEngine;

public class SelfDestroy : MonoBehaviour
{

    public float time;
    AudioSource audio;
    void Start()
    {
        audio = GetComponent<AudioSource>();
        if (audio) audio.volume = SettingSoundMusic.volumSound;
        Invoke("destroy", time);
    }

    void destroy()
    {
        Destroy(gameObject);
    }
}
