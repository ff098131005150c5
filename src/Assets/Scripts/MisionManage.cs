/*
 * Builds the mission list. Each time the panel is enabled, it pops in, clears the grid and creates
 * one MissionInfo row per MISSION record. A row whose column 4 reaches column 5 shows either a
 * complete image or a claim button. The first time a mission name reaches that state without a
 * PlayerPrefs key, the shared mission counter on GameConstan is raised.
 */
using UnityEngine;
using System;
using Mono.Data.Sqlite;
using System.Data;
using System.IO;
using UnityEngine.UI;

public class MisionManage : MonoBehaviour {
	public GameObject _misson;
	public Transform _Grid;
	private string path = string.Empty;
	public SqliteConnection _conn;
	public SqliteCommand _cmd;
	public SqliteDataReader _reader;
	private MissionInfo _info;
	public static int _numberMisionDone;
	public static int[] numberMission;
	// Use this for initialization
	void OnEnable () {
		SoundManager.instance.SoundButtonClick();
		// Estimated time keeps the pop-in running even when Time.timeScale is 0.
		LeanTween.scale (gameObject, Vector3.one, 0.3f).setUseEstimatedTime (true).setEase (LeanTweenType.easeOutBack);
		_numberMisionDone=GameConstan.getNumberMission();
		LoadInfoMission();

	}

	/// <summary>
	/// Uses the same copy-on-first-run logic as LoadData.ConnectDB, but without the PATH_DATABASE
	/// override.
	/// </summary>
	public void ConnectDB()
	{
		try {
			if (Application.platform != RuntimePlatform.Android) {
				path = Application.dataPath + "/" + GameConstan.dataName;
			} else {
				path = Application.persistentDataPath + "/" + GameConstan.dataName;
			}
			if (!File.Exists (path)) {
				WWW load = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
				while (!load.isDone) {
				}
				File.WriteAllBytes (path, load.bytes);
			}	
			_conn = new SqliteConnection ("URI=file:" + path);
			_conn.Open ();
		} catch (Exception e) {
			Debug.Log (e.ToString ());
		}
	}



	public void LoadInfoMission()
	{
		#region if (_Grid.childCount >= 1)
		if (_Grid.transform.childCount >= 1) {
			foreach (Transform child in _Grid.transform) {
				// Destroy takes effect at the end of the frame, so old rows still exist while new
				// ones are added.
				Destroy (child.gameObject);
				Debug.Log ("da ton tai roi -------------");
			}
		}
		#endregion
		int misionDone=0;
		ConnectDB ();
		string queryString1 = "select * from MISSION" ;
		_cmd = new SqliteCommand (queryString1, _conn);
		_reader = _cmd.ExecuteReader ();
		while (_reader.Read ()) {
			#region su dung cach tao bang codding cho de sua , mising
			var _obj = Instantiate (_misson);
			_obj.transform.SetParent (_Grid);
			_obj.transform.localScale = Vector3.one;
			// _info always refers to the row just built. showClaimBtn and showCompleteImage act on
			// it, so they apply only to the current row.
			_info = _obj.GetComponent<MissionInfo> ();
			_info.txtMissionName.text = _reader.GetString (0);
			_info.txtMissionContent.text = _reader.GetString (1);
			_info.txtCoins.text = _reader.GetInt32 (2).ToString ();
			_info.txtXP.text = _reader.GetInt32 (3).ToString ()	;	
			if (_reader.GetInt32 (4) >= _reader.GetInt32 (5)) {
				if (_reader.GetInt32 (6) == 1) {
					showCompleteImage ();
				} else {
						// Both branches show the claim button. Only when no PlayerPrefs key
						// matches the mission name is the name passed to isSaveSomeThing and the
						// counter raised by one.
						if (PlayerPrefs.HasKey (_info.txtMissionName.text)) {
							showClaimBtn ();
						} else {
							showClaimBtn ();
							GameConstan.isSaveSomeThing (_info.txtMissionName.text);
							GameConstan.setNumberMission (1);
						}
				}
			} 
			misionDone++;
			#endregion
		}
		// The count is read again after the loop, so it includes the increments made above.
		_numberMisionDone = GameConstan.getNumberMission ();
		Debug.Log ("show mission number done " + _numberMisionDone);
		_conn.Close ();
	}





	public void showClaimBtn(){
		_info.btnClaim_Off.gameObject.SetActive(false);
		_info.btnClaim_On.gameObject.SetActive (true);
	}

	public void showCompleteImage(){
		_info.btnClaim_Off.gameObject.SetActive(false);
		_info.btnClaim_On.gameObject.SetActive (false);
		_info.imgComplete.gameObject.SetActive(true);
	}
}
