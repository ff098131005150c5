/*
 * Static helpers that open a SQLite game database and write level stars, unlock flags and mission
 * progress into it. Each update method first calls ConnectDB, which picks a file path per
 * platform, copies the file out of the Android package when it is absent, prefers a path saved in
 * PlayerPrefs, and opens the shared static _conn. The method then runs its UPDATE statements
 * through the shared _cmd and closes _conn. Because connection and command are static fields, each
 * call replaces the objects left by the previous one.
 */
using UnityEngine;

using System;
using System.Data;
using Mono.Data.Sqlite;
using System.IO;

public class Database : MonoBehaviour
{
	public static SqliteConnection _conn;
	public static SqliteCommand _cmd;
	public static SqliteDataReader _reader;
	
	public static string path=string.Empty;
	
	void Start ()
	{
		
	}
	
	
	public static void ConnectDB ()
	{
		try {
			// On Android, dataPath points inside the installed package, so the writable copy lives
			// under persistentDataPath instead.
			if (Application.platform != RuntimePlatform.Android) {
				path = Application.dataPath + "/" + GameConstan.dataName;
			} else {
				path = Application.persistentDataPath + "/" + GameConstan.dataName;
			}
			
			if (!File.Exists (path)) {
				
				// The jar:file URL reads the file from the package's assets folder, and the empty
				// loop blocks the caller until that read finishes.
				WWW load = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + GameConstan.dataName);
				while (!load.isDone) {
				}
				// Writing the bytes to path means later calls find the file and skip this copy.
				System.IO.File.WriteAllBytes (path, load.bytes);
			}
			
			
			// A path stored under PATH_DATABASE is used only while that file still exists;
			// otherwise the platform path from above is opened.
			if (PlayerPrefs.HasKey ("PATH_DATABASE") && File.Exists (PlayerPrefs.GetString ("PATH_DATABASE")))
				_conn = new SqliteConnection ("URI=file:" + PlayerPrefs.GetString ("PATH_DATABASE"));
			else 
				_conn = new SqliteConnection ("URI=file:" + path);
			_conn.Open ();
		} catch (Exception ex) {
			Debug.Log (ex.ToString ());
		}
		
	}	
	
	public static void update_Star (int level, int star)
	{
		print ("database upste star");
		ConnectDB ();
		string sqlQuery = "UPDATE GamePlay SET STAR=" + star + " WHERE LEVELS=" + level;
		
		_cmd = _conn.CreateCommand ();
		_cmd.CommandText = sqlQuery;
		
		_cmd.ExecuteNonQuery ();
		
		_conn.Close ();
	}	
	
	public static void update_Star_unlockl (int level, int star)
	{
		print ("database upste star and unlock");
		ConnectDB ();
		int newlevekl = level + 1;
		
		// For example, level 5 and star 3 set STAR=3 on row 5 and UNLOCK=1 on row 6, reusing one
		// command by swapping its text.
		string sqlQuery1 = "UPDATE GamePlay SET STAR=" + star + " WHERE LEVELS=" + level;
		string sqlQuery ="UPDATE GamePlay SET UNLOCK=1 WHERE LEVELS=" + newlevekl;
		_cmd = _conn.CreateCommand ();
		_cmd.CommandText = sqlQuery1;
		_cmd.ExecuteNonQuery ();
		_cmd.CommandText = sqlQuery;
		_cmd.ExecuteNonQuery ();
		
		_conn.Close ();
	}	
	
	public static void update_unlockl (int level)
	{
		print ("database upste unlock");
		ConnectDB ();
		
		string sqlQuery ="UPDATE GamePlay SET UNLOCK=1 WHERE LEVELS=" + level;
		_cmd = _conn.CreateCommand ();
		
		_cmd.CommandText = sqlQuery;
		_cmd.ExecuteNonQuery ();
		
		_conn.Close ();
	}	
	

	public static void ResetDatabase ()
	{
		ConnectDB ();
		
		// Rows 1 to 60 are reset one by one, with level 1 kept unlocked so play can start again.
		for (int i = 1; i<61; i++) {
			string sqlQuery ="UPDATE GamePlay SET STAR=0 ,UNLOCK=0 WHERE LEVELS=" + i;
			if (i == 1) {
				
				sqlQuery ="UPDATE GamePlay SET STAR=0,UNLOCK=1 WHERE LEVELS=" + i;				
			}
			
			_cmd = _conn.CreateCommand ();
			_cmd.CommandText = sqlQuery;
			_cmd.ExecuteNonQuery ();
		}
		
		_cmd = _conn.CreateCommand ();
		// Any rows past 60 are cleared in one statement.
		_cmd.CommandText = "UPDATE GamePlay SET STAR=0 ,UNLOCK=0 WHERE LEVELS>60";
		_cmd.ExecuteNonQuery ();
		
		_conn.Close ();
	}
	
	public static void update_isFinishMission (string name)
	{
		print ("database upste isfinish mission");
		ConnectDB ();
		
		// The name is bound as a parameter and must equal CONTENT exactly.
		string sqlQuery ="UPDATE MISSION SET IS_FINISH=1 WHERE " + "CONTENT=@name";
		 
		Debug.Log("what's Name Missios :" + sqlQuery + ":");
		_cmd = _conn.CreateCommand ();
		
		_cmd.CommandText = sqlQuery;
		_cmd.Parameters.AddWithValue ("@name", name);
		_cmd.ExecuteNonQuery ();
		
		_conn.Close ();
	}	
	
	public static void update_isDoneMission (string name)
	{
		print ("database upste isfinish mission");
		ConnectDB ();
		
		string sqlQuery ="UPDATE MISSION SET IS_DONE=1 WHERE " + "CONTENT=@name";
		
		Debug.Log("what's Name Missios :" + sqlQuery + ":");
		_cmd = _conn.CreateCommand ();
		
		_cmd.CommandText = sqlQuery;
		_cmd.Parameters.AddWithValue ("@name", name);
		_cmd.ExecuteNonQuery ();
		
		_conn.Close ();
	}
	

	public static void update_missionCurResult (long num, string content)
	{
		print ("database upste Vever mission");
		ConnectDB ();
		
		long NumUpdate = 0;
		// The stored base count for the category is added to num, so a base of 10 and num of 5
		// writes 15; an unmatched content leaves 0.
		switch (content) {
		case "SERVE":
			NumUpdate = GameConstan._numberResultUpdate1 + num;
			break;
			
		case "DRINK":
			NumUpdate = GameConstan._numberResultUpdate2 + num;
			
			break;
			
		case "SANDWICH":
			NumUpdate = GameConstan._numberResultUpdate3 + num;
			break;
			
		case "COINS":
			NumUpdate = GameConstan._numberResultUpdate4 + num;
			break;
			
		case "TIPS":
			NumUpdate = GameConstan._numberResultUpdate5 + num;
			break;
			
		case "LOSE":
			NumUpdate = GameConstan._numberResultUpdate6 + num;
			break;
			
		case "THROW":
			NumUpdate = GameConstan._numberResultUpdate7 + num;
			break;
			
			default: break;
		}
		
		// LIKE with '%' on both sides updates every mission whose CONTENT contains the category
		// text, not only an exact match.
		string sqlQuery =" UPDATE MISSION SET CUR_RESULT = @result WHERE CONTENT LIKE '%' || @content || '%'";
		
		Debug.Log("what's Name Missios :" + sqlQuery + ":");
		_cmd = _conn.CreateCommand ();
		
		_cmd.CommandText = sqlQuery;
		_cmd.Parameters.AddWithValue ("@result", NumUpdate);
		_cmd.Parameters.AddWithValue ("@content", content);
		_cmd.ExecuteNonQuery ();
		
		_conn.Close ();
	}	
	
	
}
