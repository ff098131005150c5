using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The host's part for the kitchen-upgrade screens of restaurants 1-7 (scenes 4, 5, 7, 9, 13, 15, 17): the top bar and the
// back button; then, except in restaurants 4 and 5 (the game has no item scripts for them), three items with the idProduct
// the screen gives them (a pan, a dish, a food), their popup with the coin and gem shops and the first-upgrade tutorial;
// the starUpgrade prefab.
public static class UpgradeScreens
{
	/// <summary>
	/// Indexed by restaurant number 1-7; entry 0 is unused.
	/// </summary>
	public static readonly int[] Scene = { 0, 4, 5, 7, 9, 13, 15, 17 };
	/// <summary>
	/// Appended to type names to pick each restaurant's scripts: restaurant 2 uses SetInfoProduct1,
	/// and restaurant 1 uses SetInfoProduct.
	/// </summary>
	static readonly string[] Suffix = { "", "", "1", "3", "", "", "6", "7" };

	public static void Register()
	{
		for (int r = 1; r <= 7; r++)
		{
			// Copied so each lambda keeps its own restaurant; a C# for-loop variable is shared
			// across iterations.
			int n = r;
			EngineHost.RegisterScene(Scene[n], "Upgrade" + n, () => Build(n));
		}
		EngineHost.RegisterPrefab("Prefab/starUpgrade", () => Scenes.Make<EffectUpgrade>("starUpgrade", null).gameObject.AddComponent<AudioSource>().gameObject);
	}

	/// <summary>
	/// Searches from Canvas through Transform.Find, which also reaches inactive children such as
	/// the closed popup; GameObject.Find does not.
	/// </summary>
	public static GameObject Find(string path) { return GameObject.Find("Canvas").transform.Find(path).gameObject; }

	static Type Game(string name, int r) { return typeof(UpgradeManage).Assembly.GetType(name + Suffix[r]); }

	static void Build(int r)
	{
		GameObject canvas = Scenes.Make("Canvas", null);
		UpgradeManage manage = canvas.AddComponent<UpgradeManage>();
		manage.audio = canvas.AddComponent<AudioSource>();
		Scenes.Make<Button>("Back", canvas.transform).onClick.AddListener(manage.BackMap);
		TopBarMap top = Scenes.Make<TopBarMap>("TopBarMap", canvas.transform);
		top.txtCoins = Scenes.Make<Text>("Coins", top.transform);
		top.txtGems = Scenes.Make<Text>("Gems", top.transform);
		Scenes.Make<Image>("AddHeart", Scenes.Make("Hearts", top.transform).transform);
		Fill(top);
		if (r == 4 || r == 5) return;

		GameObject popup = Scenes.Make("Popup", canvas.transform);
		// Starts inactive, as a closed popup.
		popup.SetActive(false);
		Component info = Fill(popup.AddComponent(Game("SetInfoProduct", r)));
		Scenes.Make<Button>("Upgrade", popup.transform).onClick.AddListener(Call(info, "Upgrade"));
		Text[] texts = new Text[4];
		// The four texts are shared by all three items and fill the popup's txt1-txt4.
		for (int i = 0; i < 4; i++) texts[i] = Scenes.Make<Text>("txt" + (i + 1), popup.transform);

		Transform items = Scenes.Make("Items", canvas.transform).transform;
		// Every restaurant other than 1 uses the burrito item names.
		string[] kinds = r == 1 ? new[] { "Round_Pan", "Dish_Bugger", "Burger" } : new[] { "Pan_Burrito", "Dish_Burrito", "Burrito" };
		int[] ids = { 1, 3, r == 1 ? 6 : 5 };
		for (int k = 0; k < 3; k++)
		{
			GameObject item = Scenes.Make(kinds[k], items);
			item.AddComponent<Image>();
			GameObject[] child = new GameObject[6];
			// Children 0-3 are Level1-Level4, 4 is Lock and 5 is Max. All start inactive.
			for (int i = 0; i < 6; i++) (child[i] = Scenes.Make(i == 4 ? "Lock" : i == 5 ? "Max" : "Level" + (i + 1), item.transform)).SetActive(false);
			Component c = item.AddComponent(Game("DragProductUpgrade", r));
			// Set assigns by exact type, so every GameObject[] field gets Level1-Level4 and Max.
			Set(c, new[] { child[0], child[1], child[2], child[3], child[5] });
			Set(c, Enum.Parse(Game("Product_Type", r), kinds[k]));
			EngineHost.SetField(c, "iconLock", child[4]);
			EngineHost.SetField(c, "popupInfo", popup);
			EngineHost.SetField(c, "idProduct", ids[k]);
			EngineHost.SetField(c, "enalbe", Resources.Load<Sprite>("Upgrade/enable"));
			EngineHost.SetField(c, "disable", Resources.Load<Sprite>("Upgrade/disable"));
			for (int i = 0; i < 4; i++) EngineHost.SetField(c, "txt" + (i + 1), texts[i]);
			// Runs after the explicit assignments, which it leaves alone because it skips fields
			// that are already set.
			Fill(c);
		}

		TutorialUpgrade tutorial = Fill(Scenes.Make<TutorialUpgrade>("TutorialUpgrade", canvas.transform));
		Scenes.Make<Button>("Finish", tutorial.transform).onClick.AddListener(tutorial.FinishTutorial);
	}

	static UnityAction Call(Component target, string method)
	{
		// Binds by name to a parameterless void instance method. It throws if there is none.
		return (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, method);
	}

	static FieldInfo[] Fields(Component c) { return c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic); }

	static void Set(Component c, object value)
	{
		foreach (FieldInfo f in Fields(c)) if (f.FieldType == value.GetType()) f.SetValue(c, value);
	}

	// Gives each unset field of c that holds a GameObject (inactive, as a closed popup) or an engine component (or five of them)
	// new child objects, as the scene's own.
	static T Fill<T>(T c) where T : Component
	{
		foreach (FieldInfo f in Fields(c))
		{
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			// Fields that are already set, non-engine types, types outside GameObject's assembly
			// (such as the game's own scripts) and sprites are left as they are.
			if (f.GetValue(c) != null || !typeof(UnityEngine.Object).IsAssignableFrom(t) || t.Assembly != typeof(GameObject).Assembly || t == typeof(Sprite)) continue;
			// Each object is named field name plus index, so a single field txtPrice becomes
			// "txtPrice0". Arrays get five elements.
			Array made = Array.CreateInstance(t, f.FieldType.IsArray ? 5 : 1);
			for (int i = 0; i < made.Length; i++)
			{
				GameObject go = Scenes.Make(f.Name + i, c.transform);
				if (t == typeof(GameObject)) { go.AddComponent<Image>(); go.SetActive(false); made.SetValue(go, i); }
				else made.SetValue(go.AddComponent(t), i);
			}
			f.SetValue(c, f.FieldType.IsArray ? made : made.GetValue(0));
		}
		return c;
	}
}
