/*
 * Shows a friends' score leaderboard from the Facebook Graph API and keeps a copy on disk. Awake
 * starts the SDK and loads the cached score list and avatars. OnEnable then builds the list from
 * that cache. Without a cache but while logged in, it requests the app's scores and the player's
 * name and picture. GetFriendScoreCallBack replaces fbList and builds the rows. Once every friend
 * avatar has arrived, cacheFB writes the list and the images under persistentDataPath. myID comes
 * from the name request or the saved playerID and marks the local player's entry.
 */
using UnityEngine;
using Facebook.Unity;
using Facebook.MiniJSON;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;

public class FacebookManager : MonoBehaviour {
	/// <summary>
	/// Raw Graph score entries; each is a dictionary with a "score" value and a "user" dictionary
	/// that holds "id" and "name".
	/// </summary>
	private List<object> fbList = new List<object>();
	
	/// <summary>
	/// Kept in the same order as fbList, so avatar i belongs to entry i; the cache files are
	/// numbered by that index.
	/// </summary>
	private List<Texture2D> fbListAvatar = new List<Texture2D>();
	public string nameFile = "facebookdata";
	public string extenFile = ".fb";
	private static string myID;
	
	[SerializeField]
	GameObject scrollView;
	[SerializeField]
	GameObject btn_FB;
	[SerializeField]
	Text my_Coin;
	[SerializeField]
	Text my_Name;
	[SerializeField]
	Image my_Ava;
	void Awake(){
		Debug.Log(Application.persistentDataPath+nameFile+extenFile);
		if (!FB.IsInitialized) {
			FB.Init(InitCallback);
		}
		loadCacheFB ();
	}
	
	public void cacheFB(){
		// An empty list writes nothing, so an existing cache file is left as it was.
		if (fbList.Count == 0)
						return;
		StreamWriter file = File.CreateText(Application.persistentDataPath+nameFile+extenFile);
		for (int i = 0; i < fbListAvatar.Count; i++) {
			File.WriteAllBytes(Application.persistentDataPath+"ava"+i.ToString()+".png", fbListAvatar[i].EncodeToPNG());
				}
		Debug.Log (Application.persistentDataPath+"/Avatars/ava");
		file.Write(Json.Serialize(fbList));
		file.Close();
	}
	
	public void loadCacheFB(){
		if(File.Exists(Application.persistentDataPath+nameFile+extenFile)){
			StreamReader file = File.OpenText(Application.persistentDataPath+nameFile+extenFile);
			// Content that does not parse as a JSON array gives an empty list instead of null.
			fbList = Json.Deserialize(file.ReadToEnd()) as List<object> ?? new List<object>();
			file.Close();
			
			for (int i = 0; i < fbList.Count; i++) {
				// The 1x1 size is only a starting size, because LoadImage resizes the texture to
				// the loaded PNG.
				Texture2D newTex = new Texture2D(1,1);
				newTex.LoadImage(File.ReadAllBytes(Application.persistentDataPath+"ava"+i.ToString()+".png"));
				fbListAvatar.Add(newTex);
			}
			
			Debug.Log(fbListAvatar.Count);
		}else{
			Debug.Log ("empty cache");
		}
		if(PlayerPrefs.HasKey("playerID")){
			myID = PlayerPrefs.GetString("playerID");
		}
	}
	
	
	void OnApplicationQuit(){
	}
	
	public static void postMyScore(int score){
		// Posting needs both a session and a known player id; otherwise the score is not sent.
		if (FB.IsLoggedIn && myID != null) {
			Dictionary<string,string> mp = new Dictionary<string, string>();
			mp.Add("score",score.ToString());
			FB.API("/me/scores", HttpMethod.POST,(res)=>{
				Debug.Log(Facebook.Unity.Utilities.ToJson(res.ResultDictionary));
			},mp);
		}
	}
	
	void OnEnable () {
		// A cached list wins: when one exists, no Graph request is made here.
		if (fbList.Count > 0) {
			loadFacebookListUI();
		}else if (FB.IsLoggedIn) {

			btn_FB.SetActive (false);
			FB.API("/" + AppID + "/scores", HttpMethod.GET, GetFriendScoreCallBack);
			FB.API("/me?fields=id,name", HttpMethod.GET,GetNameCallback);
			FB.API("/me/picture?type=square&height=128&width=128", Facebook.Unity.HttpMethod.GET, GetAvartarCallback);
		} else {
			btn_FB.SetActive(true);
		}
	}
	
	
	
	void loadFacebookListUI(){
		btn_FB.SetActive (false);
		scrollView.SetActive (true);
		Transform content = scrollView.transform.GetChild (0);
		// Rows that already exist mean the list was built before, so the calls from OnEnable,
		// InitCallback and the score callback do not add duplicate rows.
		if (content.childCount > 0)
						return;
		// Rank follows the order of fbList, starting at 1; rank-1 is also the avatar index.
		int rank = 1;
		foreach (object obj in fbList){
			GameObject friend = GameObject.Instantiate(Resources.Load("Friends")) as GameObject;
			friend.transform.SetParent(content);
			friend.transform.localScale = Vector3.one;
			friend.transform.FindChild("Image/rank").GetComponent<Text>().text = rank.ToString();
			Dictionary<string,object> dict1 = (Dictionary<string, object>)obj;
			friend.transform.FindChild("coin").GetComponent<Text>().text = dict1["score"].ToString();
			Dictionary<string,object> dict2 = (Dictionary<string, object>)dict1["user"];
			string friendName = dict2["name"].ToString();
			// Names longer than five characters are cut to five, e.g. "Alexander" becomes "Alexa".
			friend.transform.FindChild("name").GetComponent<Text>().text = friendName.Length > 5 ? friendName.Substring(0,5) : friendName;
			if(fbListAvatar.Count == fbList.Count){
				// The 128x128 sprite rect matches the picture size requested from the Graph
				// endpoint.
				friend.transform.FindChild("ava/avaImage").GetComponent<Image>().sprite = Sprite.Create(fbListAvatar[rank-1], new Rect(0,0, 128, 128), new Vector2());
				if(dict2["id"].ToString() == myID){
					my_Ava.sprite = Sprite.Create(fbListAvatar[rank-1], new Rect(0,0, 128, 128), new Vector2());
				}
			}else{
				// A per-iteration copy lets each asynchronous callback write its own slot, since
				// rank keeps increasing after the request is sent.
				int avaIndex = rank - 1;
				FB.API("/" + dict2["id"] + "/picture?type=square&height=128&width=128", Facebook.Unity.HttpMethod.GET,grap=>{
					if(grap.Error == null){
						friend.transform.FindChild("ava/avaImage").GetComponent<Image>().sprite = Sprite.Create(grap.Texture, new Rect(0,0, 128, 128), new Vector2());
						while(fbListAvatar.Count <= avaIndex) fbListAvatar.Add(null);
						fbListAvatar[avaIndex] = grap.Texture;
						// The cache is written only once every slot is filled, e.g. after the
						// third avatar arrives for three friends.
						if(fbListAvatar.Count == fbList.Count && !fbListAvatar.Contains(null)){
							cacheFB();
						}
					}	
				});
			}
			// The local player's row also fills the header coin and name fields; this header name
			// is not cut to five characters.
			if(dict2["id"].ToString() == myID){
				my_Coin.text = dict1["score"].ToString();
				my_Name.text = dict2["name"].ToString();
			}
			rank ++;
		}
	}
	private void GetFriendScoreCallBack (IResult res)
	{
		if (res.Error == null) {
			var result = res.ResultDictionary;
			fbList = (List<object>)result["data"];
			loadFacebookListUI();
		} else {
			Debug.Log(res.Error);
		}
	}
	/// <summary>
	/// Builds the list from a cache loaded in Awake once the SDK reports ready; the row check in
	/// loadFacebookListUI stops a second build.
	/// </summary>
	void InitCallback ()
	{
		Debug.Log ("FB up running");
		if(fbList.Count > 0){
			loadFacebookListUI();	
		}
	}
	
	public void LoginFB(){
		// Login is attempted only after FB.Init has completed; earlier calls do nothing.
		if (FB.IsInitialized) {
			//Publish secsion
			FB.LogInWithPublishPermissions(new List<string>(){"publish_actions"}, LoginCallback);
		}
	}
	
	private void LoginCallback(IResult res){
		if(res.Error != null){
			Debug.Log(res.Error);
		}else{
			Debug.Log ("FB Logged in");
			FB.API("/me?fields=id,name", HttpMethod.GET,GetNameCallback);
			FB.API("/me/picture?type=square&height=128&width=128", Facebook.Unity.HttpMethod.GET, GetAvartarCallback);
			btn_FB.SetActive (false);
			FB.API("/" + AppID + "/scores", HttpMethod.GET, GetFriendScoreCallBack);
		}
	}
	
	private void GetNameCallback(IResult res){
		if(res.Error == null){
			Debug.Log(Facebook.Unity.Utilities.ToJson(res.ResultDictionary));
			string myName = res.ResultDictionary["name"].ToString();
			my_Name.text = myName.Length > 5 ? myName.Substring(0,5) : myName;
			// Saving the id lets loadCacheFB restore myID on the next run without a network call.
			myID = res.ResultDictionary["id"].ToString();
			PlayerPrefs.SetString("playerID",myID);
		}else{
			Debug.Log(res.Error);
		}
	}
	
	private void GetAvartarCallback(IGraphResult res){
		if(res.Error == null){
			my_Ava.sprite = Sprite.Create(res.Texture, new Rect(0,0, 128, 128), new Vector2());
		}else{
			Debug.Log(res.Error);
		}
	}

	private static string AppID = "YOUR_FACEBOOK_APP_ID";
}
