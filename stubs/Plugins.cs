// Stand-ins for the game's mobile plug-ins, which can't run here:
// - UnityEngine.Advertisements (Unity Ads): a shown video is reported as watched to its result callback;
//   every ad shown is recorded; offline none is shown and the result is Failed.
// - Internet Reachability Verifier (InternetReachabilityVerifier, SkeletonIRVExample.HasInternet): answers
//   from the setting UNITY_INTERNET ("offline" means no connection; online otherwise).
// - TheNextFlow Mobile Native Popups: prints the dialog and keeps it open until the host presses one of its
//   buttons (Press), which runs that button's action.
// - RatingManager and IOSReviewRequest (store-review plug-ins): record the request.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		// The placements of the ads shown, in order.
		public static readonly List<string> Shown = new List<string>();

		// Offline no ad can load: nothing is shown and the result is Failed.
		public static void Show(string placementId, ShowOptions options)
		{
			bool online = SkeletonIRVExample.HasInternet();
			if (online) { Shown.Add(placementId); Debug.Log("Ad shown: " + placementId); }
			if (options != null && options.resultCallback != null) options.resultCallback(online ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}

namespace TheNextFlow.UnityPlugins
{
	public static class MobileNativePopups
	{
		static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();

		// The message of the dialog on screen; null when none is open.
		public static string OpenMessage { get; private set; }

		internal static void Clear() { buttons.Clear(); OpenMessage = null; }

		public static void OpenAlertDialog(string title, string message, string cancel, Action onCancel)
		{
			Open(title, message);
			buttons[cancel] = onCancel;
		}

		public static void OpenAlertDialog(string title, string message, string accept, string cancel, Action onAccept, Action onCancel)
		{
			Open(title, message);
			buttons[accept] = onAccept;
			buttons[cancel] = onCancel;
		}

		static void Open(string title, string message)
		{
			buttons.Clear();
			OpenMessage = message;
			Debug.Log("Dialog: " + title + " | " + message);
		}

		// Presses the button with that label on the open dialog, which closes it and runs the button's action.
		public static void Press(string label)
		{
			Action action = buttons[label];
			buttons.Clear();
			OpenMessage = null;
			if (action != null) action();
		}
	}
}

public class InternetReachabilityVerifier : MonoBehaviour { }

public class SkeletonIRVExample : MonoBehaviour
{
	public static bool HasInternet() { return Environment.GetEnvironmentVariable("UNITY_INTERNET") != "offline"; }
}

public class RatingManager : MonoBehaviour
{
	public static bool showRateStand;
}

public static class IOSReviewRequest
{
	// How many times a store review was asked for.
	public static int Requests;

	public static void RequestReview() { Requests++; Debug.Log("Store review requested"); }
}
