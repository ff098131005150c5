/*
 * Checks when the game offers a rating or review. GameManage.showRateCouter decides, for a given
 * win count, whether to offer the rate popup. The review screen is built fresh on each Run, and
 * the static request counter carries across runs to show which run asks for a review.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RatingTests : GameTest
{
	[Fact]
	public void TheRatePopupIsOfferedOnceAtTheWinsThePlistSays()
	{
		EngineHost.LoadScene(Scenes.Menu);
		EngineHost.Step(0.1f);
		GameSetting.Num_Levels = 1;
		RatingManager.showRateStand = true;
		GameManage level = Scenes.Popup<GameManage>("GameManage", null);
		List<int> offered = new List<int>();
		for (int win = 1; win <= 10; win++)
		{
			// Wins 3, 6 and 9 set hasRate. Each offer is followed by GameWin, which adds a Rating
			// clone under the level, so there are three children at the end.
			level.showRateCouter(win);
			if (!level.hasRate) continue;
			offered.Add(win);
			level.GameWin();
		}
		Assert.Equal(new[] { 3, 6, 9 }, offered);
		Assert.Equal(3, level.transform.childCount);
		Assert.Equal("Rating(Clone)", level.transform.GetChild(0).name);
		Assert.False(RatingManager.showRateStand);
		Assert.Empty(EngineHost.Errors);
	}

	// A screen with the review request, the review button and the store link it opens.
	static void BuildReviewScene()
	{
		GameObject reviewBut = Scenes.Make<Button>("Review", null).gameObject;
		MyReviewLink link = Scenes.Popup<MyReviewLink>("ReviewLink", null);
		link.reviewBut = reviewBut;
		// The review button's listener activates the link object, and the hider watches both
		// objects.
		reviewBut.GetComponent<Button>().onClick.AddListener(() => link.gameObject.SetActive(true));
		MyReviewHider hider = Scenes.Make<MyReviewHider>("ReviewHider", null);
		hider.reviewBut = reviewBut;
		hider.reviewLink = link.gameObject;
		Scenes.Make<myReview>("MyReview", null);
	}

	// Starts the game again on that screen.
	static MyReviewHider Run()
	{
		EngineHost.Quit();
		EngineHost.Reset();
		// Each Run quits, resets and loads scene 20 with this builder. Only the static Requests
		// counter and saved data carry over between runs.
		EngineHost.RegisterScene(20, "Review", BuildReviewScene);
		EngineHost.LoadScene(20);
		EngineHost.Step(0.1f);
		return Object.FindObjectOfType<MyReviewHider>();
	}

	[Fact]
	public void AReviewIsAskedOnTheThirdRunThenTheLinkOpensTheStoreAndTheButtonsHide()
	{
		IOSReviewRequest.Requests = 0;
		List<int> requests = new List<int>();
		MyReviewHider screen = null;
		for (int run = 1; run <= 4; run++)
		{
			screen = Run();
			requests.Add(IOSReviewRequest.Requests);
		}
		// The review is requested on the third run only. The fourth run does not ask again.
		Assert.Equal(new[] { 0, 0, 1, 1 }, requests);
		Assert.True(screen.reviewBut.activeSelf);

		// Tapping the review button opens the store page once and hides the button.
		EngineHost.Click(screen.reviewBut);
		EngineHost.Step(0.1f);
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.cookinggame" }, EngineHost.OpenedUrls);
		Assert.False(screen.reviewBut.activeSelf);

		// On the next run, both the button and the link stay hidden.
		screen = Run();
		Assert.False(screen.reviewBut.activeSelf || screen.reviewLink.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}
}
