/*
 * Plays the map's background track on an inspector-assigned AudioSource and lets a button switch
 * it on and off. Start loads "Music/gameplay_music_1", plays or pauses it according to the
 * "enableSound" flag saved in PlayerPrefsX (on when nothing is saved), and sets its volume from
 * SettingSoundMusic.volumMusic.
 */
using UnityEngine;

public class BackgroudMusic : MonoBehaviour
{

    public static bool isEnableSound;
    public AudioSource audioSouce;
    //aud sounds effect clip
    public AudioSource[] audios;


    private static BackgroudMusic _intance;


    public static BackgroudMusic Intance
    {
        get
        {
            return _intance;
        }
    }


    // Use this for initialization
    void Start()
    {
        // Intance returns null until this object's Start has run.
        _intance = this;
        audioSouce.clip = Resources.Load<AudioClip>("Music/gameplay_music_1");
        isEnableSound = PlayerPrefsX.GetBool("enableSound", true);
        if (isEnableSound)
        {
            audioSouce.Play();
        }
        else
        {
            audioSouce.Pause();
        }
        audioSouce.volume = SettingSoundMusic.volumMusic;
    }

    public void ClickSound()
    {
        // The flipped flag is saved right away, so the choice persists through restarts.
        isEnableSound = !isEnableSound;
        PlayerPrefsX.SetBool("enableSound", isEnableSound);
        if (isEnableSound)
        {
            audioSouce.Play();
        }
        else
        {
            audioSouce.Pause();
        }
    }

    public void PauseMusic()
    {
        audioSouce.Pause();
    }

    public void PlayMusic()
    {
        audioSouce.Play();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
