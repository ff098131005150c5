/*
 * Drives the level map and serves level data from a SQLite file. Start marks each map button
 * locked or unlocked from saved progress and shows its star count. It then shifts the grid so the
 * band holding the player's saved level is in view. Every query method calls ConnectDB first,
 * reads rows into static GameSetting fields or into private fields, and closes the connection, so
 * each call stands alone. Scene changes go through loadingDay, which starts a delayed async load
 * and shows a loading overlay at the same moment.
 */
using UnityEngine;
using System.Collections;
using Mono.Data.Sqlite;
using System.Data;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.IO;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Start stores the component in the static instance, so other scripts reach whichever LoadData
/// started last.
/// </summary>
public class LoadData : MonoBehaviour {

	public static LoadData instance = null;
	private string path = string.Empty;
	public SqliteConnection _conn;
	public SqliteCommand _cmd;
	public SqliteDataReader _reader;
	public DragSelectLevel[] Drag_Level;
	public GameObject grid;
	public int MAP_NR = 0;
	/// <summary>
	/// When true at Start, this flag is cleared and the button for GameSetting.Num_Levels is
	/// clicked automatically.
	/// </summary>
	public static bool fromUgrade;
	/// <summary>
	/// Holds the result of the last LoadDataUpgrade query, which TimerCook returns.
	/// </summary>
	int gtri = 0;

	/// <summary>
	/// Holds the result of the last LoadDataMission query, which GetCurResult returns.
	/// </summary>
	int CurResultNumber; 
	// Use this for initialization
	void Start(){
		instance=this;
		// The openNewLevel flag is used only once: it is cleared here, so the star effect shows
		// only on the first map load after the flag is set.
		if (PlayerPrefsX.GetBool ("openNewLevel")) {
			PlayerPrefsX.SetBool ("openNewLevel", false);
			int level = PlayerPrefs.GetInt ("Levels");
			// The effect is skipped when the saved level is 2. Otherwise it is parented to button
			// level - 1, so Levels = 5 places it on Drag_Level[4].
			if (level != 2) {
				GameObject a = Instantiate (Resources.Load ("Prefab/starUpgrade"), Vector3.one, Quaternion.identity) as GameObject;
				a.transform.SetParent (Drag_Level [level - 1].transform);
				a.transform.localScale =  new Vector3(0.8f,0.8f,1);
				a.transform.localPosition = Vector3.zero;
				a.SetActive (true);
			}
		}

		ConnectDB ();
		for(int i=0;i<Drag_Level.Length;i++)
		{
			// One query runs per button, and the body below runs once for each matching row. A
			// button whose idLevel has no GamePlay row keeps its editor state.
			string queryString1 = "select * from GamePlay where LEVELS='"+Drag_Level [i].idLevel+"'" ;
			_cmd = new SqliteCommand (queryString1, _conn);
			_reader = _cmd.ExecuteReader ();
			while (_reader.Read ()) {
				int a = 0;
				// Button index i stands for level i + 1. It is unlocked when that level is at or
				// below the saved Levels value, which defaults to 1. With Levels = 3, buttons 0 to
				// 2 unlock and buttons 3 onward stay locked.
				if (i + 1 > PlayerPrefsX.GetInt ("Levels", 1)) {
					a = 0;
				} else {
					a = 1;
				}
				if (a != 1) {
					Drag_Level[i].imageButton.sprite =  Resources.Load<Sprite>("MapScreen/level-lock");
					Drag_Level [i].star.enabled = false;
					Drag_Level [i].unlock = false;
					Drag_Level [i].textUnlock.SetActive(false);
					Drag_Level [i].textLock.SetActive(true);
				} else {
					Drag_Level [i].unlock = true;
					Drag_Level [i].star.enabled = true;
					Drag_Level[i].textUnlock.SetActive(true);
					Drag_Level[i].textLock.SetActive(false);
					// Stars are stored per level under numberStar plus the 1-based level number. A
					// value outside 0 to 3 leaves the star sprite unchanged.
					int StarLevel=PlayerPrefsX.GetInt("numberStar"+(i+1).ToString(),0);
					Drag_Level[i]. numberStar=StarLevel;
					GameConstan.isSaveStar(StarLevel,Drag_Level[i].idLevel.ToString());
					if (StarLevel==0)
					{
						Drag_Level [i].star.sprite = Resources.Load<Sprite>("MapScreen/0star");
					}
					else if (StarLevel==1)
					{
						Drag_Level [i].star.sprite = Resources.Load<Sprite>("MapScreen/1star");
					}
					else if (StarLevel==2)
					{
						Drag_Level [i].star.sprite = Resources.Load<Sprite>("MapScreen/2star");
					}
					else if (StarLevel==3)
					{
						Drag_Level [i].star.sprite = Resources.Load<Sprite>("MapScreen/3star");
					}
				}
			}
		}
		// The reader and the connection are closed once, after all buttons are processed.
		_reader.Close ();
		_conn.Close ();
		if (fromUgrade) {
			fromUgrade = false;
			// Num_Levels is 1-based, so its button sits at index Num_Levels - 1.
			Drag_Level [GameSetting.Num_Levels - 1].AutoClickLevel ();
		}
		// level2 is the saved level. Where a band derives its offset from a button position,
		// level2 also indexes Drag_Level directly.
		int level2 = PlayerPrefsX.GetInt ("Levels", 1);
		// On map 1, each range of saved levels gets its own grid x. For level2 = 100, the 94 to
		// 105 band computes 3085 - x - 1500 from button 100's local x, and any result above 1560
		// is replaced with -1100.
		if (MAP_NR == 1) {
			if (level2 >= 146) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
			// For levels 146 and above, the offset ends up fixed at -2800.
			vis = -2800f;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 133 && level2 < 146) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
				vis = -2700f;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 122 && level2 < 133) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
				vis = -2100f;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 106 && level2 < 122) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
			vis = -1600f;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 94 && level2 < 106) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
				if (vis > 1560) {
					vis = -1100f;
				}
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 84 && level2 < 94) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
				if (vis > 1560) {
					vis = -500;
				}
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 75 && level2 < 84) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
				if (vis > 1560) {
					vis = 0;
				}
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 51 && level2 < 75) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
				if (vis > 1560) {
					vis = 800;
				}
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 41 && level2 < 51) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
				if (vis > 1560) {
					vis = 1500;
				}
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 21 && level2 < 41) {
				float vis = 3085 - (Drag_Level [level2].transform.localPosition.x) - 1500;
				if (vis > 1560) {
					vis = 2260;
				}
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 10 && level2 < 21) {
				// Levels 10 to 20 use a fixed offset. Below level 10 the grid keeps its current
				// position.
				float vis = 2085;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			}
		}

		// Map 2 bands are tested from top to bottom, and several ranges overlap, so the first
		// match wins. For example, level2 = 250 matches the 247 band and gets -1100, never
		// reaching the 235 band.
		if (MAP_NR == 2) {
			if (level2 >= 268) {
				float vis = -2100;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 253&& level2 < 272) {
				float vis = -1500;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 247 && level2 < 264) {
				float vis = -1100;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 235 && level2 < 264) {
				float vis = -600;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 221 && level2 < 235) {
				float vis =0;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 207 && level2 < 235) {
				float vis = 600;
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 201 && level2 < 211) {
				// Only the two lowest map 2 bands derive the offset from a button position. They
				// use the same 1560 cap as map 1 but a 2085 base, and this band also subtracts
				// 100.
				float vis = 2085 - (Drag_Level [level2].transform.localPosition.x) - 100;
				if (vis > 1560) {
					vis = 500;
				}
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} else if (level2 >= 181 && level2 < 201) {
				// For levels below 181 on map 2, the grid is left where it is.
				float vis = 2085 - (Drag_Level [level2].transform.localPosition.x);
				if (vis > 1560) {
					vis = 1260;
				}
				grid.transform.localPosition = new Vector3 (vis, grid.transform.localPosition.y, 0);
			} 
		}
	}

	/// <summary>
	/// Chooses the build index to load from the current level band, after a 3 second wait. For
	/// example, Num_Levels = 50 loads scene 5. At 281 or above no scene is loaded, but the click
	/// sound still plays.
	/// </summary>
	public void ScreenUpgrade()
	{
		if (GameSetting.Num_Levels < 31) {
			loadingDay (transform.root,3, 4);
		} else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71) {
			loadingDay (transform.root,3, 5);
		} else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121) {
			loadingDay (transform.root,3, 7);
		} else if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161) {
			loadingDay (transform.root,3, 9);
		} else if (GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201) {
			loadingDay (transform.root,3, 13);
		} else if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 241) {
			loadingDay (transform.root,3, 15);
		} else if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 281) {
			loadingDay (transform.root,3, 17);
		}
		SoundManager.instance.SoundButtonClick ();
	}


	/// <summary>
	/// The numbered ScreenUpgrade variants skip the band check. Each loads one fixed scene index
	/// after the same 3 second wait.
	/// </summary>
	public void ScreenUpgrade1()
	{
		loadingDay (transform.root,3, 5);
		SoundManager.instance.SoundButtonClick ();
	}

	public void ScreenUpgrade3()
	{
		loadingDay (transform.root,3, 7);
		SoundManager.instance.SoundButtonClick ();
	}

	public void ScreenUpgrade4()
	{
		loadingDay (transform.root,3, 9);
		SoundManager.instance.SoundButtonClick ();
	}

	public void ScreenUpgrade5()
	{
		loadingDay (transform.root,3, 13);
		SoundManager.instance.SoundButtonClick ();
	}

	public void ScreenUpgrade6()
	{
		loadingDay (transform.root,3, 15);
		SoundManager.instance.SoundButtonClick ();
	}

	public void ScreenUpgrade7()
	{
		loadingDay (transform.root,3, 17);
		SoundManager.instance.SoundButtonClick ();
	}

	/// <summary>
	/// Opens _conn on the game database. Outside Android the file sits under dataPath. On Android
	/// it lives in persistentDataPath and is copied there once from the APK's assets through a
	/// jar:file URL, with a loop that waits until the read finishes.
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
			// A saved PATH_DATABASE path overrides the default file, but only while that file
			// still exists.
			if (PlayerPrefs.HasKey("PATH_DATABASE") && File.Exists(PlayerPrefs.GetString("PATH_DATABASE"))) {
				_conn = new SqliteConnection ("URI=file:" + PlayerPrefs.GetString("PATH_DATABASE"));
			} else {
				_conn = new SqliteConnection ("URI=file:" + path);
			}
			_conn.Open ();
		} catch (Exception e) {
			Debug.Log (e.ToString ());
		}
	}

	/// <summary>
	/// Copies GamePlay columns by position into GameSetting fields. If several rows match, the last
	/// one wins; if none match, the fields keep their previous values. Column 6 is read as a float
	/// and truncated, so 7.9 becomes 7.
	/// </summary>
	public void LoadInfoGameplay(int idLevels)
	{
		ConnectDB ();
		string queryString1 = "select * from GamePlay where LEVELS='"+idLevels+"'" ;
		_cmd = new SqliteCommand (queryString1, _conn);
		_reader = _cmd.ExecuteReader ();
		while (_reader.Read ()) {
			GameSetting.CUS_NUM = _reader.GetInt32 (2);
			GameSetting.TIME_LEVEL = _reader.GetInt32 (1);
			GameSetting.TIME_CUS = (int)_reader.GetFloat (6);
			GameSetting.STAR1 = _reader.GetInt32 (3);
			GameSetting.STAR2 = _reader.GetInt32 (4);
			GameSetting.STAR3 = _reader.GetInt32 (5);
			GameSetting.STAR = _reader.GetInt32 (15);
			GameSetting.NUM_FOOD=_reader.GetInt32(12);
			GameSetting.isFinish=_reader.GetInt32(13);
		}
		_reader.Close ();
		_conn.Close ();
	}



	public void LoadTimeCharacter(int idLevels)
	{
		ConnectDB ();
		string queryString1 = "select * from TimeInitCus where LEVELS='"+idLevels+"'" ;
		_cmd = new SqliteCommand (queryString1, _conn);
		_reader = _cmd.ExecuteReader ();
		while (_reader.Read ()) {
			// The array takes every column after the first two, so a 12-column row gives 10
			// entries. A null column is replaced by Random.Range(5, 8), the int overload, which
			// yields 5, 6 or 7.
			GameSetting.ListTimeCus=new float[_reader.FieldCount-2];
			for(int i=0;i<GameSetting.ListTimeCus.Length;i++)
			{
				if (_reader.IsDBNull(i+2))
					GameSetting.ListTimeCus [i] = UnityEngine.Random.Range(5,8);
				else
					GameSetting.ListTimeCus [i] = _reader.GetFloat (i + 2);
			}
		}
		_reader.Close ();
		_conn.Close ();
	}

	/// <summary>
	/// Reads only columns 2 and 3 of the matching TimeInitCus row into a fresh two-entry array.
	/// </summary>
	public void LoadTimeCharacterRandom(int idLevels)
	{
		ConnectDB ();
		string queryString1 = "select * from TimeInitCus where LEVELS='"+idLevels+"'" ;
		_cmd = new SqliteCommand (queryString1, _conn);
		_reader = _cmd.ExecuteReader ();
		while (_reader.Read ()) {
			GameSetting.ListTimeCusRandom=new float[2];
			for(int i=0;i<GameSetting.ListTimeCusRandom.Length;i++)
			{
				GameSetting.ListTimeCusRandom [i] = _reader.GetFloat (i + 2);
			}
		}
		_reader.Close ();
		_conn.Close ();
	}

	/// <summary>
	/// Columns 1 to 3 of the matching Food row become the three food ids. With no match, the
	/// previous ids stay.
	/// </summary>
	public void LoadFood(int idLevels)
	{
		ConnectDB ();
		string queryString1 = "select * from Food where LEVELS='"+idLevels+"'" ;
		_cmd = new SqliteCommand (queryString1, _conn);
		_reader = _cmd.ExecuteReader ();
		while (_reader.Read ()) {
			GameSetting.FoodID1=_reader.GetInt32(1);
			GameSetting.FoodID2=_reader.GetInt32(2);
			GameSetting.FoodID3=_reader.GetInt32(3);
		}
		_reader.Close ();
		_conn.Close ();
	}

	/// <summary>
	/// Stores column 2 of the Upgrade row for the given product id and Rank into gtri.
	/// </summary>
	public void LoadDataUpgrade(int id,int index)
	{
		ConnectDB ();
		string queryString1 = "select * from Upgrade where IdProduct='" + id + "' and Rank='" + index+"'";
		_cmd = new SqliteCommand (queryString1, _conn);

		_reader = _cmd.ExecuteReader ();
		while (_reader.Read ()) {
			gtri=_reader.GetInt32(2);
		}
		_conn.Close ();
	}

	/// <summary>
	/// Runs the lookup and returns gtri. When no row matches, the value from the previous lookup is
	/// returned, or 0 before any lookup.
	/// </summary>
	public  int TimerCook(int id,int index)
	{
		LoadDataUpgrade (id, index);
		return gtri;
	}

	public void LoadDataMission(string id)
	{
		ConnectDB ();
		// The id is bound as a parameter and wrapped in % wildcards, so any CONTENT containing it
		// matches. Of those rows, the CUR_RESULT of the one with the highest FINISH_RESULT is
		// kept. A null id becomes empty, which matches every non-null CONTENT.
		string queryString1 = "SELECT CUR_RESULT FROM MISSION WHERE CONTENT LIKE '%' || @id || '%' order by FINISH_RESULT DESC limit '1'";
		_cmd = new SqliteCommand (queryString1, _conn);
		_cmd.Parameters.AddWithValue ("@id", id ?? string.Empty);
		_reader = _cmd.ExecuteReader ();
		while (_reader.Read ()) {
			CurResultNumber=_reader.GetInt32(0);
		}
		_conn.Close ();
	}


	/// <summary>
	/// Like TimerCook, this returns the previous value when nothing matches.
	/// </summary>
	public int GetCurResult(string id)
	{
		LoadDataMission (id);
		return CurResultNumber;
	}



	/// <summary>
	/// Waits the given whole seconds, then loads the scene by build index and yields each frame
	/// until loading finishes.
	/// </summary>
	IEnumerator LoadNewScene(int time, int idScene){
		yield return new WaitForSeconds (time);
		AsyncOperation async = SceneManager.LoadSceneAsync (idScene);
		while (!async.isDone) {
			yield return null;
		}
	}

	/// <summary>
	/// The coroutine starts before the overlay is built, so the wait runs alongside the overlay's
	/// animation. The parameter hides the component's own transform, and callers in this class pass
	/// transform.root. The Loading prefab needs a child named Animlogo that carries
	/// LoadingAnimation.
	/// </summary>
	public void loadingDay(Transform transform, int timeAnimation, int nextScene){
		StartCoroutine (LoadNewScene((int)timeAnimation, nextScene));
		GameObject go = Instantiate (Resources.Load ("Loading") as GameObject);
		go.transform.SetParent (transform);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.transform.FindChild ("Animlogo").GetComponent<LoadingAnimation> ().Animation ();
	}
}
