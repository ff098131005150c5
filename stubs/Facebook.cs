// Stand-in for the Facebook SDK (Facebook.Unity, Facebook.MiniJSON): a sign-in service is not rebuilt. Init
// completes; a login signs in one local player, named by FACEBOOK_PLAYER_NAME (else "Player"); FB.API keeps
// the scores posted during the run and answers reads from them and from the pages the host says the player
// likes; app requests and app events are recorded.
// Nothing reaches a network. The JSON helpers hand on to System.Text.Json.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);

	public enum HttpMethod { GET, POST, DELETE }

	public enum ShareDialogMode { AUTOMATIC, NATIVE, WEB, FEED }

	public interface IResult
	{
		string Error { get; }
		IDictionary<string, object> ResultDictionary { get; }
		string RawResult { get; }
		bool Cancelled { get; }
	}

	public interface IGraphResult : IResult { Texture2D Texture { get; } }
	public interface ILoginResult : IResult { AccessToken AccessToken { get; } }
	public interface IAppRequestResult : IResult { }
	public interface IAppLinkResult : IResult { string TargetUrl { get; } }

	class Result : IGraphResult, ILoginResult, IAppRequestResult, IAppLinkResult
	{
		public string Error { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; }
		public string RawResult { get; set; }
		public bool Cancelled { get; set; }
		public Texture2D Texture { get; set; }
		public AccessToken AccessToken { get; set; }
		public string TargetUrl { get; set; }

		public Result(Dictionary<string, object> data)
		{
			ResultDictionary = data;
			RawResult = Utilities.ToJson(data);
		}
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken { get; internal set; }
		public string UserId { get; private set; }
		public IEnumerable<string> Permissions { get; private set; }

		internal AccessToken(string userId, IEnumerable<string> permissions)
		{
			UserId = userId;
			Permissions = new List<string>(permissions);
		}
	}

	public static class Utilities
	{
		public static string ToJson(IDictionary<string, object> dictionary) { return MiniJSON.Json.Serialize(dictionary); }
	}

	public static class FB
	{
		public const string PlayerId = "1000";

		// The scores posted during the run, by player id; the ids of the pages the player likes (set by the host).
		public static readonly Dictionary<string, int> Scores = new Dictionary<string, int>();
		public static readonly List<string> Likes = new List<string>();

		// What the game sent: app requests (their messages) and app events (their names).
		public static readonly List<string> AppRequests = new List<string>();
		public static readonly List<string> AppEvents = new List<string>();

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

		static string PlayerName
		{
			get { string n = Environment.GetEnvironmentVariable("FACEBOOK_PLAYER_NAME"); return string.IsNullOrEmpty(n) ? "Player" : n; }
		}

		// Signs out and forgets the run's scores and records.
		public static void Reset()
		{
			IsInitialized = false;
			AccessToken.CurrentAccessToken = null;
			Scores.Clear(); Likes.Clear(); AppRequests.Clear(); AppEvents.Clear();
		}

		public static void Init(InitDelegate onInitComplete) { IsInitialized = true; if (onInitComplete != null) onInitComplete(); }

		/// <summary>
		/// Does nothing in this stub; the SDK logs an app activation event.
		/// </summary>
		public static void ActivateApp() { }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) { LogIn(permissions, callback); }

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) { LogIn(permissions, callback); }

		/// <summary>
		/// Signs in at once with every permission asked for granted and shows no dialog, so the
		/// callback never sees a cancel or an error; the SDK shows a login dialog that the user may
		/// decline.
		/// </summary>
		static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			AccessToken.CurrentAccessToken = new AccessToken(PlayerId, permissions);
			Dictionary<string, object> data = new Dictionary<string, object>();
			data["user_id"] = PlayerId;
			Result r = new Result(data);
			r.AccessToken = AccessToken.CurrentAccessToken;
			if (callback != null) callback(r);
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback) { API(query, method, callback, null); }

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			Result r = new Result(data);
			string path = query.Split('?')[0];
			if (!IsLoggedIn) r.Error = "not logged in";
			else if (method == HttpMethod.POST && path == "/me/scores")
			{
				// The score is kept only in memory under the fixed player id; no other formData
				// field is read.
				Scores[PlayerId] = int.Parse(formData["score"]);
				data["success"] = true;
			}
			else if (path.EndsWith("/scores"))
			{
				List<object> list = new List<object>();
				foreach (KeyValuePair<string, int> s in Scores)
				{
					Dictionary<string, object> user = new Dictionary<string, object>();
					user["id"] = s.Key;
					// Every entry gets the local player's name, since every stored id is that
					// player's.
					user["name"] = PlayerName;
					Dictionary<string, object> entry = new Dictionary<string, object>();
					entry["score"] = (long)s.Value;
					entry["user"] = user;
					list.Add(entry);
				}
				data["data"] = list;
			}
			else if (path.EndsWith("/picture")) r.Texture = new Texture2D(128, 128);
			else if (path == "/me") { data["id"] = PlayerId; data["name"] = PlayerName; }
			else if (path == "/me/likes")
			{
				List<object> pages = new List<object>();
				foreach (string id in Likes) { Dictionary<string, object> page = new Dictionary<string, object>(); page["id"] = id; pages.Add(page); }
				data["data"] = pages;
			}
			else r.Error = "unknown request " + query;
			r.RawResult = Utilities.ToJson(data);
			if (callback != null) callback(r);
		}

		public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds,
			int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
		{
			AppRequests.Add(message);
			Dictionary<string, object> result = new Dictionary<string, object>();
			result["request"] = AppRequests.Count.ToString();
			result["to"] = new List<object>(to ?? new string[0]);
			if (callback != null) callback(new Result(result));
		}

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			// Only the name is kept; valueToSum and parameters are dropped, while the SDK sends
			// them with the event.
			AppEvents.Add(logEvent);
		}

		public static class Mobile
		{
			public static ShareDialogMode ShareDialogMode { get; set; }

			public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback)
			{
				// Always an empty result with no TargetUrl.
				if (callback != null) callback(new Result(new Dictionary<string, object>()));
			}
		}
	}
}

namespace Facebook.MiniJSON
{
	public static class Json
	{
		public static string Serialize(object obj) { return JsonSerializer.Serialize(obj); }

		// Objects become Dictionary<string, object>, arrays List<object>, whole numbers long, others double.
		public static object Deserialize(string json)
		{
			try { using (JsonDocument doc = JsonDocument.Parse(json)) return Convert(doc.RootElement); }
			catch (JsonException) { return null; }
		}

		static object Convert(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					Dictionary<string, object> d = new Dictionary<string, object>();
					foreach (JsonProperty p in e.EnumerateObject()) d[p.Name] = Convert(p.Value);
					return d;
				case JsonValueKind.Array:
					List<object> l = new List<object>();
					foreach (JsonElement item in e.EnumerateArray()) l.Add(Convert(item));
					return l;
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.Number: long n; return e.TryGetInt64(out n) ? (object)n : e.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement element;
		internal JSONNode(JsonElement element) { this.element = element; }

		public JSONNode this[string key]
		{
			get { JsonElement v; return element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out v) ? new JSONNode(v) : null; }
		}

		public JSONNode this[int index] { get { return new JSONNode(element[index]); } }

		public int Count
		{
			get
			{
				if (element.ValueKind == JsonValueKind.Array) return element.GetArrayLength();
				int n = 0;
				if (element.ValueKind == JsonValueKind.Object) foreach (JsonProperty p in element.EnumerateObject()) n++;
				return n;
			}
		}

		public static explicit operator string(JSONNode node)
		{
			if (node == null) return null;
			return node.element.ValueKind == JsonValueKind.String ? node.element.GetString() : node.element.GetRawText();
		}
	}

	public static class JSON
	{
		public static JSONNode Parse(string json) { return new JSONNode(JsonDocument.Parse(json).RootElement.Clone()); }
	}
}
