/*
 * On Start hides the first Dish_Hotdog_Num taco locks, but only when FoodID2 is positive, and the
 * first Dish_Bugger_Num minus one burrito locks.
 */
using UnityEngine;
public class ItemLockDish : MonoBehaviour 
{
	public GameObject[] itemLockBurrito;
	public GameObject[] itemLockTaco;
	// Use this for initialization
	void Start () 
	{
		if (GameSetting.FoodID2 > 0) {
			for (int i = 0; i < GameSetting.Dish_Hotdog_Num; i++) {
				itemLockTaco [i].SetActive (false);
			}
		}
		for (int j = 0; j < GameSetting.Dish_Bugger_Num - 1; j++) {
			itemLockBurrito [j].SetActive (false);
		}
	}
}
