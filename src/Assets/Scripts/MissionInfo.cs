/*
 * Holds the UI of one mission row. OnClick pays out the row's coins and XP, marks the mission
 * finished by its content text, and lowers the mission counter by one.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using UnityEngine.SceneManagement;

public class MissionInfo : MonoBehaviour {
	public Text txtMissionName;
	public Text txtMissionContent;
	public Text txtCoins;
	public Text txtXP;
	public Image imgComplete;
	public Button btnClaim_On;
	public Button btnClaim_Off;

	public void ClaimMission()
	{
	}


	public void OnClick()
	{
		Database.ConnectDB ();
		Debug.Log ("what's Name Missios :"+this.txtMissionContent.text+":");
		GameConstan.isSaveSomeThing(txtMissionContent.text);
		// The coin and XP texts must hold integers, as LoadInfoMission writes them; int.Parse
		// throws otherwise. The XP value is passed to AddGem.
		int coins = int.Parse (txtCoins.text);
		int XP = int.Parse (txtXP.text);
		GameConstan.AddGem (XP);
		GameConstan.AddCoin (coins);
		Database.update_isFinishMission(txtMissionContent.text);
		GameConstan.setNumberMission (-1);
		GameManage._isClaim = true;
	}
}
