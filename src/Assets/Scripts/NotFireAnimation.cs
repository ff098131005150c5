/*
 * When GameConstan.notFire is set, waits 5 s, then flies this object in from 150 units left at
 * local y 595 back to its starting local position and spawns a starUpgrade effect on it. Otherwise
 * it hides itself.
 */
using UnityEngine;
using System.Collections;

public class NotFireAnimation : MonoBehaviour {
    public AudioSource audioSource;
	// Use this for initialization
	void Start () {
        // Zero scale keeps the object invisible during the 5 s wait.
        transform.localScale = Vector3.zero;
        if (!GameConstan.notFire)
        {
            gameObject.SetActive(false);
        }
        else
        {
            StartCoroutine(StartAnimation());
        }
        audioSource.volume = SettingSoundMusic.volumSound;
	}


    IEnumerator StartAnimation()
    {
        yield return new WaitForSeconds(5);
        Vector3 pos0 = transform.localPosition;
        Vector3 pos1 = new Vector3(pos0.x - 150, 595, 0);
        // Duration is distance at 400 units per second. For example, with pos0 = (0, 195), pos1 =
        // (-150, 595), the distance is about 427.2, so the flight takes about 1.07 s.
        float timeMove = Vector3.Distance(pos1, pos0) / 400;
        float timeRandom = UnityEngine.Random.Range(0.6f, 1);
        transform.localPosition = pos1;
        transform.localScale = Vector3.one;
        LeanTween.moveLocal(gameObject, pos0, timeMove).setOnComplete(() =>
        {
            GameObject coin_fly = Instantiate(Resources.Load("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
            coin_fly.transform.parent = transform;
            coin_fly.transform.localScale = Vector3.one;
            coin_fly.transform.localPosition = Vector3.zero;
            coin_fly.SetActive(true);
        });
    }
}
