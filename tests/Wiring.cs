using System;
using System.Reflection;
using UnityEngine;

// The host's wiring shared by the Facebook, settings, rating and reset tests: popups made closed (their scripts
// wake when opened), the engine-typed fields a scene sets filled with child objects named after them, the free
// coins popup of the map, and a restart of the game.
public static class Wiring
{
	public static T Closed<T>(string name, Transform parent) where T : Component
	{
		GameObject go = Scenes.Make(name, parent);
		go.SetActive(false);
		return go.AddComponent<T>();
	}

	// Sets each empty GameObject or engine-component field (public or [SerializeField]) to a new child object.
	public static T Fill<T>(T c) where T : Component
	{
		for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, Scenes.Make(f.Name, c.transform));
				else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly == typeof(GameObject).Assembly)
					f.SetValue(c, Scenes.Make(f.Name, c.transform).AddComponent(f.FieldType));
			}
		return c;
	}

	// The free coins popup, opened on its coins tab; its Facebook button logs in.
	public static FreeCoinGem FreeCoins()
	{
		FreeCoinGem popup = Closed<FreeCoinGem>("FreeCoinGem", null);
		popup.reWardPopUp = Fill(Closed<RewardPopUp>("RewardPopUp", popup.transform)).gameObject;
		Fill(popup).PopUpMS.SetActive(false);
		popup.connectFBButton.onClick.AddListener(popup.FBLogin);
		popup.gameObject.SetActive(true);
		popup.ChooseFreeCoin();
		return popup;
	}

	// Closes the reward popup as its button does, which pays the reward.
	public static void TakeReward(FreeCoinGem popup)
	{
		popup.reWardPopUp.GetComponent<RewardPopUp>().ClosedPopup();
		EngineHost.Steps(3, 0.1f);
	}

	// Leaves the game and starts it again on the menu.
	public static void Restart()
	{
		EngineHost.Quit();
		EngineHost.Reset();
		Scenes.Register();
		EngineHost.LoadScene(Scenes.Menu);
		EngineHost.Step(0.1f);
	}
}
