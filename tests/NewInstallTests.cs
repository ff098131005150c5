/*
 * These tests drive a fresh install's first levels through LevelHost and EngineHost, advancing the
 * game in 0.1 s ticks and tapping, clicking or pressing what each tutorial step waits for.
 * Progress is read from TutorialController's static isTutorial and CurrentStep, and a finished
 * tutorial from the PlayerPrefs key it leaves. The first test runs in order: day 1 must end and
 * unlock Drag_Level[1] before day 2, and replaying day 2 then skips its tutorial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// A new install plays restaurant 1's first levels from the map, with the tutorials they bring.
public class NewInstallTests : GameTest
{
	/// <summary>
	/// xUnit builds a new instance for each test, so registration runs before every test.
	/// </summary>
	public NewInstallTests() { LevelHost.Register(); }

	static GameManage Manage { get { return LevelHost.Manage; } }

	/// <summary>
	/// If the child is missing, Find returns null and reading gameObject throws, which fails the
	/// test at that call.
	/// </summary>
	static GameObject Step(int step, string part) { return TutorialController.instance.Tutorial[step].transform.Find(part).gameObject; }

	[Fact]
	public void ANewInstallPlaysTheFirstTwoLevelsThroughTheirTutorials()
	{
		LevelHost.Play(1);
		Assert.True(TutorialController.isTutorial);
		Assert.Equal(0, TutorialController.CurrentStep);
		LevelHost.Tap("btnBun");
		LevelHost.Tap("btnMeat");
		// Each tap moves the tutorial on by one step, so two taps take it from 0 to 2.
		Assert.Equal(2, TutorialController.CurrentStep);
		// StepUntil ticks 0.1 s at a time for at most 20 s of game time; a false result means step
		// 3 never came.
		Assert.True(EngineHost.StepUntil(() => TutorialController.CurrentStep == 3, 20f, 0.1f));
		EngineHost.PointerDown(Manage.Round_Pan[0]);
		Assert.Equal(4, TutorialController.CurrentStep);
		PlayerController first = LevelHost.NextCustomer();
		Assert.Equal(1, first.idFood[0]);
		EngineHost.Click(Step(4, "btnDish1"));
		Assert.Equal(5, TutorialController.CurrentStep);
		Assert.True(EngineHost.StepUntil(() => TutorialController.instance.handB5.activeSelf, 20f, 0.1f));
		EngineHost.PointerDown(TutorialController.instance.handB5);
		Assert.True(EngineHost.StepUntil(() => TutorialController.CurrentStep == 7, 30f, 0.1f));
		EngineHost.Click(Step(7, "Coke"));
		Assert.True(EngineHost.StepUntil(() => Manage.coins[3].activeSelf, 30f, 0.1f));
		EngineHost.PointerDown(Manage.coins[3]);
		Assert.True(EngineHost.StepUntil(() => !TutorialController.isTutorial, 60f, 0.1f));
		Assert.True(PlayerPrefs.HasKey("TutorialDay1"));
		LevelHost.ServeAll();
		Assert.True(Manage._gameWin.activeSelf);
		GameObject great = Manage._gameWin.transform.Find("Great").gameObject;
		Assert.True(EngineHost.StepUntil(() => great.activeSelf, 10f, 0.1f));
		EngineHost.Click(great);
		Assert.True(EngineHost.StepUntil(() => SceneManager.GetActiveScene().buildIndex == Scenes.Map, 10f, 0.1f));
		// Two more ticks after the scene switch, before the map's level list is checked.
		EngineHost.Steps(2, 0.1f);
		Assert.True(LoadData.instance.Drag_Level[1].unlock);

		// day 2: no customer comes until the burnt meat and the dish it went on are binned
		LevelHost.Play(2);
		Assert.True(TutorialController.isTutorial);
		Assert.Equal(10, TutorialController.CurrentStep);
		// 100 ticks of 0.1 s give ten seconds in which no customer may appear.
		EngineHost.Steps(100, 0.1f);
		Assert.Null(UnityEngine.Object.FindObjectOfType<PlayerController>());
		EngineHost.Click(Step(10, "Continue"));
		EngineHost.PointerDown(Step(11, "btnPanT1"));
		Assert.Equal(12, TutorialController.CurrentStep);
		EngineHost.Click(Step(12, "btnDish1"));
		EngineHost.Step(0.1f);
		// Only this second click, after one tick, moves the tutorial to step 13.
		EngineHost.Click(Step(12, "btnDish1"));
		Assert.Equal(13, TutorialController.CurrentStep);
		Assert.True(EngineHost.StepUntil(() => !TutorialController.isTutorial, 10f, 0.1f));
		Assert.True(PlayerPrefs.HasKey("TutorialDay2"));
		PlayerController customer = LevelHost.NextCustomer();
		LevelHost.ServeUntilDone(customer);
		Assert.Equal("PlayerDone", customer.tag);

		LevelHost.Play(2);
		Assert.False(TutorialController.isTutorial);
		Assert.False(TutorialController.instance.gameObject.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}

	// Past the first two days, levels 3-15 each show one panel and hold the customers until it closes: level 3's by its
	// button, level 4's as its animation ends.
	[Fact]
	public void AOnePanelTutorialHoldsTheCustomersUntilItCloses()
	{
		// These keys mark days 1 and 2 as done, so levels 3 and 4 open straight on their single
		// panels.
		PlayerPrefs.SetInt("TutorialDay1", 1);
		PlayerPrefs.SetInt("TutorialDay2", 1);
		LevelHost.Play(3);
		Assert.True(TutorialController.instance.Tutorial[20].activeSelf);
		EngineHost.Steps(100, 0.1f);
		Assert.Null(UnityEngine.Object.FindObjectOfType<PlayerController>());
		EngineHost.Click(Step(20, "OK"));
		Assert.True(PlayerPrefs.HasKey("TutorialHotdog"));
		Assert.NotNull(LevelHost.NextCustomer());

		LevelHost.Play(4);
		Assert.True(TutorialController.instance.Tutorial[14].activeSelf);
		// No click here, because level 4's panel closes by itself.
		Assert.True(EngineHost.StepUntil(() => !TutorialController.isTutorial, 10f, 0.1f));
		Assert.True(PlayerPrefs.HasKey("TutorialTimer"));
		Assert.NotNull(LevelHost.NextCustomer());
		Assert.Empty(EngineHost.Errors);
	}
}
