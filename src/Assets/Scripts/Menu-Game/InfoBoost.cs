/*
 * Boost description popup: it scales in when enabled and sets itself as instance. On close it
 * scales out and then deactivates; ItemBoostShop fills its text.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoBoost : MonoBehaviour {

    public static InfoBoost instance;

    public Image icon;

    public Text title;
    public  Text  textContent;
    void OnEnable()
    {
        instance = this;
        LeanTween.scale(gameObject, Vector3.one, 0.2f).setEase(LeanTweenType.easeOutBack);
        print("onenable");
    }
	// Use this for initialization
	void Start () {
	
	}


    public void ClosedInfo()
    {
        SoundManager.instance.SoundButtonClosed();
        LeanTween.scale(gameObject, Vector3.zero, 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(()=> {
            gameObject.SetActive(false);
        });
    }
}
