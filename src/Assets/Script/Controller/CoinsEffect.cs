using UnityEngine;
using UnityEngine.EventSystems;

// The tip coin a served customer leaves on the counter: tapping it adds its bonus to the level's coins
// and frees the counter for the next customer.
public class CoinsEffect : MonoBehaviour, IPointerDownHandler
{
	public int bonus;

	public void OnPointerDown(PointerEventData eventData)
	{
		ClickCoin(Camera.main.ScreenToWorldPoint(Input.mousePosition));
	}

	public void ClickCoin(Vector3 worldPoint)
	{
		SoundManager.instance.Sound_ClickCoin();
		GameSetting.Current_Coins += bonus;
		GameConstan.UpdateMission(1, "TIPS");
		TopBar.instance.updateProgressCoin();
		DestroyCoins();
	}

	public void DestroyCoins()
	{
		bonus = 0;
		gameObject.SetActive(false);
		foreach (ListOrder order in FindObjectsOfType<ListOrder>())
		{
			if (order.Coins == gameObject)
			{
				order.checkCus = false;
			}
		}
	}
}
