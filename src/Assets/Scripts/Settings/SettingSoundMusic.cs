/*
 * Holds the sound and music volumes as static fields that other scripts read, and handles both
 * volume sliders. Each slider event copies the slider value into the fill image, the matching
 * static field and PlayerPrefs, then applies it to any live audio sources.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingSoundMusic : MonoBehaviour {

	public static float volumSound;
	public static float volumMusic;


	public Slider sliderSound;
	public Image fillSlier;
	// Use this for initialization

	void Start () {
		// One script serves both sliders: a parent named SliderSound selects the sound volume, and
		// any other parent selects the music volume.
		if(transform.parent.name == "SliderSound"){
			fillSlier.fillAmount = volumSound;
		}else{
			fillSlier.fillAmount = volumMusic;
		}
	}

	public void SliderSound(){

		fillSlier.fillAmount = sliderSound.value;
		volumSound = sliderSound.value;
		PlayerPrefs.SetFloat("volumSound", volumSound);
		if (BackgroudMusic.Intance) {
			for (int i = 0; i < BackgroudMusic.Intance.audios.Length; i++) {
				BackgroudMusic.Intance.audios [i].volume = volumSound;
			}
		}
	}

	public void SliderMusic(){
		fillSlier.fillAmount = sliderSound.value;
		volumMusic = sliderSound.value;
		PlayerPrefs.SetFloat("volumMusic", volumMusic);
		if (MapController.instance) {
            MapController.instance.audioMap.volume = sliderSound.value;
			MapController.instance.audioWave.volume = sliderSound.value;
		}
		if (BackgroudMusic.Intance) {
			BackgroudMusic.Intance.audioSouce.volume = sliderSound.value;
		}

	}
}
