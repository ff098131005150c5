/*
 * Builds in code the objects that each scene and prefab needs, so the game's scripts find what
 * their scenes would hold. Register gives EngineHost a build delegate for each scene index and a
 * factory for each prefab path, so it must run before the first LoadScene. The delegates make root
 * objects with Make, add the game's components and fill their fields. Private fields are set by
 * name through EngineHost.SetField, and fields left unset can be filled by Wire. Objects the game
 * opens later are made with Popup, so they start inactive.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The host's part for the first scenes: the objects that the menu (1) and world map (2, 11) scenes hold, with the
// fields those scenes set, and the Loading prefab that every scene change shows.
public static class Scenes
{
	public const int Menu = 1, Map = 2, Map2 = 11;

	public static void Register()
	{
		EngineHost.RegisterScene(Menu, "Menu", BuildMenu);
		EngineHost.RegisterScene(Map, "SceneMap", delegate { BuildMap(1); });
		EngineHost.RegisterScene(Map2, "Map2", delegate { BuildMap(2); });
		EngineHost.RegisterPrefab("Loading", BuildLoading);
		EngineHost.RegisterPrefab("Prefab/Tutorial/TutorialMap", BuildTutorialMap);
	}

	/// <summary>
	/// With a null parent the object stays at the scene root; SetParent with false keeps the local
	/// position, rotation and scale as made instead of keeping world values.
	/// </summary>
	public static GameObject Make(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		return go;
	}

	public static T Make<T>(string name, Transform parent) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	// Gives each unset object field of the component (a scene's reference) a new child holding what the field needs.
	public static T Wire<T>(T c) where T : Component
	{
		// Walks from the component's own type up through its base types and stops before
		// MonoBehaviour, so fields declared in the game's base classes are filled too.
		for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// Fields already set by hand before the call are left alone, and so are private
				// fields without SerializeField.
				if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
				// A GameObject or Transform field gets a new child named after the field. A
				// component field gets a child with that component added, but only for types from
				// GameObject's assembly, so fields typed as the game's own scripts, arrays and
				// plain values stay unset.
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, Make(f.Name, c.transform));
				else if (f.FieldType == typeof(Transform)) f.SetValue(c, Make(f.Name, c.transform).transform);
				else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly == typeof(GameObject).Assembly)
					f.SetValue(c, Make(f.Name, c.transform).AddComponent(f.FieldType));
			}
		return c;
	}

	static void BuildMenu()
	{
		// AdsC and Immortal keep themselves across scene loads and destroy later copies in Awake,
		// so building them on every menu load still leaves one of each.
		Make<AdsC>("AdsC", null);
		Make<Immortal>("Immortal", null);
		SoundManager sound = Make<SoundManager>("SoundManager", null);
		sound.audio = sound.gameObject.AddComponent<AudioSource>();
		BackgroudMusic music = Make<BackgroudMusic>("BackgroudMusic", null);
		music.audioSouce = music.gameObject.AddComponent<AudioSource>();
		music.audios = new AudioSource[0];

		// Program finds the Play button by the path Canvas/Play, so these two names must not
		// change.
		GameObject canvas = Make("Canvas", null);
		SetData data = canvas.AddComponent<SetData>();
		data.Canvas = canvas;
		data.nameDBButton = Make<Text>("DBButton", canvas.transform);
		MenuController menu = canvas.AddComponent<MenuController>();
		menu.nameBtnUnlockAll = Make<Text>("UnlockAll", canvas.transform);
		menu.audio = canvas.AddComponent<AudioSource>();
		Make<Button>("Play", canvas.transform).onClick.AddListener(data.StartGame);
	}

	/// <summary>
	/// Factory for the Loading prefab. LoadingAnimation's private disk, slider and sliderText
	/// fields are set by name, so they must match that class.
	/// </summary>
	static GameObject BuildLoading()
	{
		GameObject loading = Make("Loading", null);
		LoadingAnimation anim = Make<LoadingAnimation>("Animlogo", loading.transform);
		EngineHost.SetField(anim, "disk", Make("Disk", anim.transform));
		EngineHost.SetField(anim, "slider", Make<Image>("Slider", anim.transform).gameObject);
		EngineHost.SetField(anim, "sliderText", Make<Text>("SliderText", anim.transform).gameObject);
		return loading;
	}

	// Map 1: a button for each of levels 1-160; map 2: for levels 1-280, as LoadData finds a level's button by its
	// number on both; the top bar, the missions and the map controller.
	static void BuildMap(int number)
	{
		GameObject canvas = Make("Canvas", null);
		MapController map = canvas.AddComponent<MapController>();
		map.textMission = Make<Text>("Missions", canvas.transform);
		map.audioMap = canvas.AddComponent<AudioSource>();
		map.audioWave = canvas.AddComponent<AudioSource>();

		LoadData load = canvas.AddComponent<LoadData>();
		load.MAP_NR = number;
		load.grid = Make("Grid", canvas.transform);
		// Buttons are numbered from 1: Drag_Level[i] gets idLevel i + 1. So Drag_Level[0] is
		// Level1, and on map 1 Drag_Level[159] is Level160; Program prints them in this order, ten
		// to a line.
		load.Drag_Level = new DragSelectLevel[number == 1 ? 160 : 280];
		for (int i = 0; i < load.Drag_Level.Length; i++) load.Drag_Level[i] = LevelButton(load.grid.transform, i + 1);
		map.levelScreen = BuildLevelScreen(canvas.transform, load);
		missionBtnController missions = Make<missionBtnController>("MissionButton", canvas.transform);
		missions.gameObject.AddComponent<Button>().onClick.AddListener(missions.missonClick);
		missions.misson = Missions(canvas.transform);
		Make<Button>("Close", missions.misson.transform).onClick.AddListener(missions.ClosePopup);

		TopBarMap top = Make<TopBarMap>("TopBarMap", canvas.transform);
		top.txtCoins = Make<Text>("Coins", top.transform);
		top.txtGems = Make<Text>("Gems", top.transform);
		// The Hearts holder keeps AddHeart, the five hearts and TimeHeart. Program counts the
		// images under it whose sprite is named heart_on, so AddHeart counts only if it is given
		// that sprite.
		Transform hearts = Make("Hearts", top.transform).transform;
		Make<Image>("AddHeart", hearts);
		Image[] heart = new Image[5];
		for (int i = 0; i < heart.Length; i++) heart[i] = Make<Image>("Heart" + i, hearts);
		// TopBarMap's private heart array and its three sprites are set by field name; the sprites
		// are loaded from Resources under MapScreen.
		EngineHost.SetField(top, "Heart", heart);
		EngineHost.SetField(top, "heart_on", Resources.Load<Sprite>("MapScreen/heart_on"));
		EngineHost.SetField(top, "heart_off", Resources.Load<Sprite>("MapScreen/heart_off"));
		EngineHost.SetField(top, "heart_ice", Resources.Load<Sprite>("MapScreen/heart_ice"));
		top.txtTimeHeart = Make<Text>("TimeHeart", hearts);
		top.TimeWatchAds = Make<Text>("TimeWatchAds", top.transform);
		top.WatchAdsPopup = Make<Button>("WatchAdsPopup", top.transform);
		top.WatchAdsPopup.gameObject.AddComponent<Image>();
		top.buyHeart = Popup("BuyHeart", canvas.transform);
		top.addHeart = Popup("AddHeart", canvas.transform);
		top.coinPopup = Popup("CoinPopup", canvas.transform);
		top.gemPopup = Popup("GemPopup", canvas.transform);
		top.DelayTimePopup = Popup("DelayTimePopup", canvas.transform);
	}

	/// <summary>
	/// Puts a Button and an Image on one object, which imageButton points to. Adds a Texts child
	/// holding TextLock and TextUnlock, and a Star image.
	/// </summary>
	static DragSelectLevel LevelButton(Transform parent, int id)
	{
		GameObject button = Make("Level" + id, parent);
		button.AddComponent<Button>();
		GameObject texts = Make("Texts", button.transform);
		Make<Text>("TextLock", texts.transform);
		Make<Text>("TextUnlock", texts.transform);
		DragSelectLevel level = button.AddComponent<DragSelectLevel>();
		level.idLevel = id;
		level.imageButton = button.AddComponent<Image>();
		level.star = Make<Image>("Star", button.transform);
		return level;
	}

	// The level popup: the chosen level's goal and stars, Play, and the upgrade button of the level's restaurant.
	static GameObject BuildLevelScreen(Transform parent, LoadData load)
	{
		GameObject go = Popup("LevelScreen", parent);
		LevelScreen screen = go.AddComponent<LevelScreen>();
		screen.audio = go.AddComponent<AudioSource>();
		screen.star = new GameObject[3];
		GameObject[] wave = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			screen.star[i] = Make<Image>("Star" + i, go.transform).gameObject;
			wave[i] = Make("Wave" + i, go.transform);
		}
		EngineHost.SetField(screen, "wave", wave);
		screen._FBFunctions = Make("FBFunctions", go.transform);
		screen._FBFunctions.AddComponent<GS.FBManager>();
		Button upgrade = Make<Button>("Upgrade", go.transform);
		upgrade.onClick.AddListener(load.ScreenUpgrade);
		screen.buttonUpgrade = upgrade.gameObject;
		// Wire runs after star, _FBFunctions and buttonUpgrade are set, so it keeps those and
		// fills only the other Unity-typed fields still null.
		Wire(screen);
		Make<Button>("Play", go.transform).onClick.AddListener(screen.Play);
		Make<Button>("Close", go.transform).onClick.AddListener(screen.Closed);
		return go;
	}

	// The missions popup (closed): its list and the row prefab, whose Claim claims the mission, then shows it done.
	public static GameObject Missions(Transform parent)
	{
		MisionManage popup = Popup<MisionManage>("MissionPopup", parent);
		popup._Grid = Make("Grid", popup.transform).transform;
		// The factory is kept under Mission and the call's return goes to _misson. Each call makes
		// a new row, and the next lines rely on Wire having filled btnClaim_On and imgComplete.
		popup._misson = EngineHost.RegisterPrefab("Mission", delegate
		{
			MissionInfo info = Wire(Make<MissionInfo>("Mission", null));
			GameObject claim = info.btnClaim_On.gameObject, done = info.imgComplete.gameObject;
			claim.SetActive(false);
			done.SetActive(false);
			// Listeners run in the order added: MissionInfo.OnClick runs first, then Claim hides
			// and the done image shows.
			info.btnClaim_On.onClick.AddListener(info.OnClick);
			info.btnClaim_On.onClick.AddListener(delegate { claim.SetActive(false); done.SetActive(true); });
			return info.gameObject;
		});
		return popup.gameObject;
	}

	// The map tutorial: ten steps; steps 1 and 2 hold their own buttons for levels 1 and 2.
	static GameObject BuildTutorialMap()
	{
		TutorialMap tutorial = Make<TutorialMap>("TutorialMap", null);
		tutorial.Tutorial = new GameObject[10];
		for (int i = 0; i < tutorial.Tutorial.Length; i++)
		{
			tutorial.Tutorial[i] = Popup("Step" + i, tutorial.transform);
			// The loop index is also the level id here, so step 1 gets a Level1 button and step 2
			// a Level2 button; neither is in LoadData's Drag_Level.
			if (i == 1 || i == 2) LevelButton(tutorial.Tutorial[i].transform, i);
		}
		return tutorial.gameObject;
	}

	// An object made closed: its scripts wake when it is opened.
	public static GameObject Popup(string name, Transform parent)
	{
		GameObject go = Make(name, parent);
		go.SetActive(false);
		return go;
	}

	public static T Popup<T>(string name, Transform parent) where T : Component
	{
		return Popup(name, parent).AddComponent<T>();
	}
}
