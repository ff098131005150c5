/*
 * Popup that pauses play. Each enable stores itself in intance, copies the top bar's coin text,
 * pauses music, shows the gem count and sets the game state to paused. Start picks a heart or
 * dish-spoon icon from the isFinish code. Quit shows the lost screen and resumes only if still
 * paused. BuyGem opens the gem popup only when online.
 */
using UnityEngine;
using UnityEngine.UI;

public class NeedBuyCus : MonoBehaviour
{
	public static NeedBuyCus intance;
	[SerializeField] private Text txtCoins;
	[SerializeField] private Text txtSpoon;


	public Image icon;

	public GameObject gemPopup;

	[SerializeField] private GameObject GameLost;

	void OnEnable ()
	{
		intance = this;
		txtCoins.text = TopBar.instance.txtCoins.text;
		BackgroudMusic.Intance.PauseMusic ();
		txtSpoon.text = GameConstan.GetGem ().ToString ();
		GameSetting._gameState = GameSetting.GameState.isPause;
	}

	// Use this for initialization
	void Start ()
	{
		if (GameSetting.isFinish == 3 || GameSetting.isFinish == 10 || GameSetting.isFinish == 13 || GameSetting.isFinish == 15) {
			icon.sprite = Resources.Load<Sprite> ("Icon/heart");
		} else if (GameSetting.isFinish == 4 || GameSetting.isFinish == 12 || GameSetting.isFinish == 14) {
			icon.sprite = Resources.Load<Sprite> ("Icon/dish-spoon");
		}
	}

	public void updateTextCoinGem ()
	{
		txtSpoon.text = GameConstan.GetGem ().ToString ();
	}

	public void Quit ()
	{
		GameLost.SetActive (true);
		gameObject.SetActive (false);

		if (GameSetting._gameState == GameSetting.GameState.isPause)
			GameSetting._gameState = GameSetting.GameState.isPlaying;
	}

	public void BuyGem ()
	{
		if (SkeletonIRVExample.HasInternet ()) {
			gemPopup.SetActive (true);
		} else {
			GameSetting.showNoInternetPopup ();
		}
	}
}
