/*
 * Spends one stored cupcake per click to zero the time left of the PlayerController that has the
 * most, and flies a cupcake effect from the pointer to that player. The count is kept in a static
 * field that is loaded at Start and saved to PlayerPrefs after each use.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CupCake : MonoBehaviour, IPointerClickHandler {
	public Text textNumber;
	public static int numberCupCake;
	// Use this for initialization
	void Start () {
		numberCupCake = PlayerPrefsX.GetInt ("numberCupCake",5);
		textNumber.text = numberCupCake.ToString ();
	}
	public void OnPointerClick(PointerEventData eventData)
	{
		if (numberCupCake > -1000) {
			PlayerController[] players = FindObjectsOfType<PlayerController> ();

			if (players.Length > 0) {
				float maxP = 0;
				int index = 0;

				// Picks the player with the largest positive time left. For example, the values
				// 1.2, 3.5 and 0 choose index 1, and a tie keeps the earlier player.
				for (int i = 0; i < players.Length; i++) {
					if (players [i]._timeLeft > maxP) {
						maxP = players [i]._timeLeft;
						index = i;
					}
				}

				if (maxP > 0) {
					print ("min=" + maxP);
					players [index]._timeLeft = 0;

					Vector3 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
					GameObject cupCake = Instantiate (Resources.Load ("OrderEffect/FoodCupCake"),new Vector3(mousePosition.x,mousePosition.y,0),Quaternion.identity) as GameObject;
					cupCake.transform.SetParent (this.transform);
					cupCake.GetComponent<MoveFoodCupCake> ()._target = players [index].transform;

					players [index].cupcakeEat ();
					numberCupCake -= 1;
					updateCake ();
				}
			}
		}
	}

	void updateCake(){
		PlayerPrefs.SetInt ("numberCupCake",numberCupCake);
		textNumber.text = numberCupCake.ToString ();
	}

}
