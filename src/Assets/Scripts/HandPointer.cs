/*
 * Handles taps on the tutorial hand. At tutorial step 5, if the fourth coin in
 * GameManage.instance.coins is active, it collects that coin at the tapped world point and
 * advances the tutorial to step 6; at every other step it does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HandPointer : MonoBehaviour , IPointerDownHandler {

	// Use this for initialization
	void Start () {
	
	}
	
	public void OnPointerDown(PointerEventData eventData)
    { 
        switch (TutorialController.CurrentStep)
        {
            case 5:
                GameObject coin = GameManage.instance.coins[3].gameObject as GameObject;
                if (coin.activeSelf)
                {
                    Vector3 cliPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    coin.GetComponent<CoinsEffect>().ClickCoin(cliPoint);
                    TutorialController.instance.SetStep(6);
                }
                break;
            case 7:
                break;
        }

    }

}
