/*
 * Types codes into the PasswordType field on the menu scene through the GUI host hooks. It then
 * checks the coins, gems or Levels key each code grants, and that a repeated or altered code
 * grants nothing more.
 */
using UnityEngine;
using Xunit;

public class PromoCodeTests : GameTest
{
	public PromoCodeTests()
	{
		EngineHost.LoadScene(Scenes.Menu);
		Scenes.Make<PasswordType>("PromoCode", null);
		EngineHost.Step(0.1f);
	}

	// Types the code into the field and presses Enter.
	static void Enter(string code)
	{
		// The field reads hostText and hostPress on the next frame, so one step submits the code.
		GUI.hostText = code;
		GUI.hostPress = "Enter";
		EngineHost.Step(0.1f);
	}

	[Fact]
	public void AListedCodeGivesItsCoinsGemsOrLevel()
	{
		Enter("Jamie_Doe8");
		Assert.Equal(50000, GameConstan.GetCoin());
		// 503 is the code's 500 gems on top of the starting 3.
		Assert.Equal(503, GameConstan.GetGem());
		Enter("Belka_100");
		Assert.Equal(603, GameConstan.GetGem());
		Enter("Pelky_10k");
		Enter("Pelko_10k");
		Assert.Equal(70000, GameConstan.GetCoin());
		Enter("cacacameow");
		Assert.Equal(270, PlayerPrefs.GetInt("Levels"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AUsedOrUnknownCodeGivesNothing()
	{
		Enter("25_Tobi");
		Enter("25_Tobi");
		// Pressing Enter again with the same text left in the field must not pay again.
		GUI.hostPress = "Enter";
		EngineHost.Step(0.1f);
		// A code differing only in letter case, or with a trailing space, is not accepted. The
		// totals at the end match a single redemption.
		Enter("25_tobi");
		Enter("Tobi_25 ");
		Assert.Equal(250000, GameConstan.GetCoin());
		Assert.Equal(2503, GameConstan.GetGem());
	}
}
