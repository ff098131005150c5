using System;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The start: opens the menu as Unity's player does for the first scene, presses Play, waits for the world
// map, and prints what the map shows. PlayerPrefs are kept under Application.persistentDataPath, so a second
// run shows what the first one kept.
public static class Program
{
	public static int Main()
	{
		Scenes.Register();
		EngineHost.LoadScene(Scenes.Menu);
		EngineHost.Steps(10, 0.1f);
		Console.WriteLine("Menu opened, game opened " + PlayerPrefs.GetInt("NumberOpenGame") + " time(s); pressing Play");
		EngineHost.Click(GameObject.Find("Canvas/Play"));
		if (!EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == Scenes.Map, 10f, 0.1f))
		{
			Console.WriteLine("The world map did not open");
			return 1;
		}
		EngineHost.Steps(10, 0.1f);
		PrintMap();
		EngineHost.Quit();
		return EngineHost.Errors.Count == 0 ? 0 : 1;
	}

	static void PrintMap()
	{
		StringBuilder sb = new StringBuilder("World map:");
		DragSelectLevel[] levels = LoadData.instance.Drag_Level;
		for (int i = 0; i < levels.Length; i++)
		{
			if (i % 10 == 0) sb.Append('\n');
			sb.Append(string.Format("{0,4}:{1,-8}", levels[i].idLevel, levels[i].unlock ? levels[i].numberStar + " star" : "locked"));
		}
		Console.WriteLine(sb);
		TopBarMap top = TopBarMap.instance;
		int hearts = 0;
		foreach (Image heart in top.transform.Find("Hearts").GetComponentsInChildren<Image>(true))
			if (heart.sprite != null && heart.sprite.name == "heart_on") hearts++;
		Console.WriteLine("Coins: " + top.txtCoins.text + "  Gems: " + top.txtGems.text + "  Hearts: " + hearts + " (" + top.txtTimeHeart.text + ")");
	}
}
