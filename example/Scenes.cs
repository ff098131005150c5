using System;
using UnityEngine;
using UnityEngine.UI;

// The host's part for the first scenes: the objects that the menu (1) and world map (2) scenes hold, with the
// fields those scenes set, and the Loading prefab that every scene change shows.
public static class Scenes
{
	public const int Menu = 1, Map = 2;

	public static void Register()
	{
		EngineHost.RegisterScene(Menu, "Menu", BuildMenu);
		EngineHost.RegisterScene(Map, "SceneMap", BuildMap);
		EngineHost.RegisterPrefab("Loading", BuildLoading);
	}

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

	static void BuildMenu()
	{
		Make<AdsC>("AdsC", null);
		Make<Immortal>("Immortal", null);
		SoundManager sound = Make<SoundManager>("SoundManager", null);
		sound.audio = sound.gameObject.AddComponent<AudioSource>();
		BackgroudMusic music = Make<BackgroudMusic>("BackgroudMusic", null);
		music.audioSouce = music.gameObject.AddComponent<AudioSource>();
		music.audios = new AudioSource[0];

		GameObject canvas = Make("Canvas", null);
		SetData data = canvas.AddComponent<SetData>();
		data.Canvas = canvas;
		data.nameDBButton = Make<Text>("DBButton", canvas.transform);
		MenuController menu = canvas.AddComponent<MenuController>();
		menu.nameBtnUnlockAll = Make<Text>("UnlockAll", canvas.transform);
		menu.audio = canvas.AddComponent<AudioSource>();
		Make<Button>("Play", canvas.transform).onClick.AddListener(data.StartGame);
	}

	static GameObject BuildLoading()
	{
		GameObject loading = Make("Loading", null);
		LoadingAnimation anim = Make<LoadingAnimation>("Animlogo", loading.transform);
		EngineHost.SetField(anim, "disk", Make("Disk", anim.transform));
		EngineHost.SetField(anim, "slider", Make<Image>("Slider", anim.transform).gameObject);
		EngineHost.SetField(anim, "sliderText", Make<Text>("SliderText", anim.transform).gameObject);
		return loading;
	}

	// Map 1: a button for each of levels 1-160, the top bar and the map controller.
	static void BuildMap()
	{
		GameObject canvas = Make("Canvas", null);
		MapController map = canvas.AddComponent<MapController>();
		map.textMission = Make<Text>("Missions", canvas.transform);
		map.audioMap = canvas.AddComponent<AudioSource>();
		map.audioWave = canvas.AddComponent<AudioSource>();
		map.levelScreen = Make("LevelScreen", canvas.transform);
		map.levelScreen.SetActive(false);

		LoadData load = canvas.AddComponent<LoadData>();
		load.MAP_NR = 1;
		load.grid = Make("Grid", canvas.transform);
		load.Drag_Level = new DragSelectLevel[160];
		for (int i = 0; i < load.Drag_Level.Length; i++)
		{
			GameObject button = Make("Level" + (i + 1), load.grid.transform);
			button.AddComponent<Button>();
			GameObject texts = Make("Texts", button.transform);
			Make<Text>("TextLock", texts.transform);
			Make<Text>("TextUnlock", texts.transform);
			DragSelectLevel level = button.AddComponent<DragSelectLevel>();
			level.idLevel = i + 1;
			level.imageButton = button.AddComponent<Image>();
			level.star = Make<Image>("Star", button.transform);
			load.Drag_Level[i] = level;
		}

		TopBarMap top = Make<TopBarMap>("TopBarMap", canvas.transform);
		top.txtCoins = Make<Text>("Coins", top.transform);
		top.txtGems = Make<Text>("Gems", top.transform);
		Transform hearts = Make("Hearts", top.transform).transform;
		Make<Image>("AddHeart", hearts);
		Image[] heart = new Image[5];
		for (int i = 0; i < heart.Length; i++) heart[i] = Make<Image>("Heart" + i, hearts);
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

	static GameObject Popup(string name, Transform parent)
	{
		GameObject go = Make(name, parent);
		go.SetActive(false);
		return go;
	}
}
