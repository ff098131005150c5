/*
 * Opens the map from the menu's Play button as a first run does and checks the locks, coins, gems
 * and stored level. It then restarts the host with saved progress to check that the map is rebuilt
 * from it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
	internal static DragSelectLevel[] OpenMap()
	{
		EngineHost.LoadScene(Scenes.Menu);
		EngineHost.Steps(5, 0.1f);
		EngineHost.Click(GameObject.Find("Canvas/Play"));
		// Fails if the map does not open within 10 seconds of 0.1 s steps; the two further steps
		// let its objects start before Drag_Level is read.
		Assert.True(EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == Scenes.Map, 10f, 0.1f));
		EngineHost.Steps(2, 0.1f);
		return LoadData.instance.Drag_Level;
	}

	[Fact]
	public void PlayOpensTheMapWithOnlyTheFirstLevelOpen()
	{
		DragSelectLevel[] levels = OpenMap();
		Assert.True(levels[0].unlock);
		Assert.False(levels[1].unlock);
		Assert.Equal("0", TopBarMap.instance.txtCoins.text);
		Assert.Equal("3", TopBarMap.instance.txtGems.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Levels"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheMapShowsWhatTheLastRunKept()
	{
		OpenMap();
		PlayerPrefs.SetInt("Levels", 3);
		PlayerPrefs.SetInt("numberStar1", 2);
		EngineHost.Quit();
		EngineHost.Reset();
		// Reset clears the registered scenes, so they are registered again before the map is
		// reopened.
		Scenes.Register();
		DragSelectLevel[] levels = OpenMap();
		Assert.True(levels[2].unlock);
		Assert.False(levels[3].unlock);
		Assert.Equal(2, levels[0].numberStar);
		Assert.Equal(2, PlayerPrefs.GetInt("NumberOpenGame"));
	}
}
