/*
 * Each time the object is enabled, shows an ad with a one-in-four chance. Random.Range(0, 4)
 * returns 0–3. No ad is shown once the buyAnyThing key exists.
 */
using UnityEngine;

public class showadss : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
    }
    void OnEnable()
    {
        if (PlayerPrefs.HasKey("buyAnyThing"))
        {
            return;
        }
        if (Random.Range(0, 4) == 0)
        {
            AdsC.instance.showAds();
        }
    }
}
