/*
 * Holds game-wide settings and round state as static fields, so any script can read or change them
 * without holding an instance. It also offers static helpers that open native alert dialogs
 * through MobileNativePopups. Most fields are plain ints with no initial value, so they read 0
 * until other code sets them; a few timers start at 7. The win screen reads the round counters,
 * the star thresholds, the finish mode and the level number from here to grade and store a
 * finished level. The popup helpers only build a dialog, and their button callbacks either write a
 * log line or open a web address.
 */
using UnityEngine;
using System;

using System.Collections.Generic;

//game data setting

#pragma warning disable
using TheNextFlow.UnityPlugins;
using Facebook.Unity;

/// <summary>
/// Every member is static, so its values are shared by all instances and last for the whole app
/// run; deriving from MonoBehaviour lets the static helpers call print without qualification.
/// </summary>
public class GameSetting : MonoBehaviour
{
	public static int Square_Pan_Num;
	public static int Round_Pan_Num;
	public static int Dish_Bugger_Num;
	public static int Dish_Hotdog_Num;
	public static float TimeMeat;
	public static float TimeSausage;
	public static float TimeSoda;
	public static float TimeFried;
	/// <summary>
	/// Starting values until other code assigns them: no coins and three gems.
	/// </summary>
	public static int PlayerCoins=0;
	public static int PlayerGems=3;
	public static int XP_COINS;
	public static int CUS_NUM;
	public static int COINS_LEVEL;
	public static int TIME_LEVEL;
	/// <summary>
	/// The win screen uses STAR2 and STAR3 as the lower bounds for two and three stars, and
	/// anything below STAR2 earns one star. For example, with STAR2 = 100 and STAR3 = 200, a score
	/// of 150 earns two stars and 200 earns three. STAR is compared against that star count when a
	/// replayed level's record is updated.
	/// </summary>
	public static int STAR;
	public static int STAR1;
	public static int STAR2;
	public static int STAR3;
	public static int TIME_CUS;
	public static int TIME_COOK_MEAT;
	public static int TIME_COOK_SAUSAGE;
	public static int TIME_COOK_SODA;
	
	/// <summary>
	/// These start at 7 and keep that value until other code assigns them.
	/// </summary>
	public static int TimeBurger = 7;
	public static int TimeHotdog = 7;
	public static List<string> localPriceArray = new List<string>();


	/// <summary>
	/// Totals of the round in progress; isFinish decides which of coins, hearts or gems sets the
	/// star count.
	/// </summary>
	public static int Current_Coins;
	public static int Current_XP;
	public static int Current_Heart;
	public static int Current_Gems;
	
	public static int NUM_FOOD;
	public static float[] ListTimeCus;
	public static float[] ListTimeCusRandom;
	
	/// <summary>
	/// Index of the current level. The win screen builds its PlayerPrefs keys from it and unlocks
	/// the level at this index plus one.
	/// </summary>
	public static int Num_Levels;
	/// <summary>
	/// isPlaying is the first member and therefore the default value of _gameState; the win screen
	/// changes isPlaying to isGameover.
	/// </summary>
	public enum GameState
	{
		isPlaying,isPause,isGameover
	}
	
	/// <summary>
	/// The win screen switches on this value. Modes 1, 2, 5 to 9 and 11 grade by coins, modes 3,
	/// 10, 13 and 15 grade by hearts, and modes 4, 12 and 14 grade by gems. Any other value leaves
	/// the star count at 0.
	/// </summary>
	public static int isFinish;
	public static GameState _gameState;
	public static int FoodID1;
	public static int FoodID2 ;
	public static int FoodID3 ;
	public static int AlreadyReviewed ;
	public static int FriedUp;
	public static int MachineUp ;
	public static int LettuceUp ;
	public static int CheeseUp;
	public static int SodaUp ;
	public static int CokeUp ;
	public static int ChetkupUp ;
	public static int TomatoUp;
	public static int SausageUp;
	public static int MeatUp ;
	public static int HotdogUp ;
	public static int BurgerUp ;
	public static bool unlock_aLl_level = false;
	
	
	
	///--------------new--------------------
	public static int PriceMeat;
	public static int PriceSausage;	
	public static int PriceHotdog;
	public static int PriceBurger;
	
	public static int PriceTomato ;
	
	public static int PriceLettuce;
	
	public static int PriceChesse;
	
	public static int PriceKetchup ;
	
	public static int PriceSoda;
	
	
	
	public static int PricePotato;
	public static int PriceBurrito;
	public static int PriceTaco;
	public static int PriceCheese ;
	public static int PriceMeat2;
	public static int PriceGuacaole ;
	public static int PriceChilli ;
	public static int PriceYorgurt ;
	public static int PriceSalad ;
	public static int PriceSoda2 ;
	public static int PriceNacho ;
	
	
	public static int BurritoUp ;
	public static int TacoUp ;
	public static int Cheese2Up ;
	public static int Meat2Up ;
	public static int GuacaoleUp ;
	public static int ChilliUp ;
	public static int YorgurtUp ;
	public static int SaladUp ;
	public static int NachoUp ;
	public static int MachineNachoUp;
	public static int Soda2Up ;
	
	public static int TimeBurrito = 7;
	public static int TimeTaco = 7;
	public static int TimeMachineNacho = 7;


	/// <summary>
	/// The Burrito to Nacho prices, the upgrade levels and the three timers are repeated under the
	/// R3, R4, R5, R6 and R7 prefixes, with the same members in each set. A new item needs a field
	/// in every set so that the sets stay parallel.
	/// </summary>
	public static int R3_PriceBurrito;
	public static int R3_PriceTaco;
	public static int R3_PriceCheese;
	public static int R3_PriceMeat2;
	public static int R3_PriceGuacaole;
	public static int R3_PriceChilli;
	public static int R3_PriceYorgurt;
	public static int R3_PriceSalad;
	public static int R3_PriceSoda2;
	public static int R3_PriceNacho;
	public static int R3_CokeUp;
	
	public static int R3_BurritoUp;
	public static int R3_TacoUp;
	public static int R3_Cheese2Up;
	public static int R3_Meat2Up;
	public static int R3_GuacaoleUp;
	public static int R3_ChilliUp;
	public static int R3_YorgurtUp;
	public static int R3_SaladUp;
	public static int R3_NachoUp;
	public static int R3_MachineNachoUp;
	public static int R3_Soda2Up;
	
	public static int R3_TimeBurrito = 7;
	public static int R3_TimeTaco = 7;
	public static int R3_TimeMachineNacho = 7;
	
	public static int R4_PriceBurrito;
	public static int R4_PriceTaco;
	public static int R4_PriceCheese;
	public static int R4_PriceMeat2;
	public static int R4_PriceGuacaole;
	public static int R4_PriceChilli;
	public static int R4_PriceYorgurt;
	public static int R4_PriceSalad;
	public static int R4_PriceSoda2;
	public static int R4_PriceNacho;
	public static int R4_CokeUp;
	
	public static int R4_BurritoUp;
	public static int R4_TacoUp;
	public static int R4_Cheese2Up;
	public static int R4_Meat2Up;
	public static int R4_GuacaoleUp;
	public static int R4_ChilliUp;
	public static int R4_YorgurtUp;
	public static int R4_SaladUp;
	public static int R4_NachoUp;
	public static int R4_MachineNachoUp;
	public static int R4_Soda2Up;
	
	public static int R4_TimeBurrito = 7;
	public static int R4_TimeTaco = 7;
	public static int R4_TimeMachineNacho = 7;
	
	
	
	public static int R5_PriceBurrito;
	public static int R5_PriceTaco;
	public static int R5_PriceCheese;
	public static int R5_PriceMeat2;
	public static int R5_PriceGuacaole;
	public static int R5_PriceChilli;
	public static int R5_PriceYorgurt;
	public static int R5_PriceSalad;
	public static int R5_PriceSoda2;
	public static int R5_PriceNacho;
	public static int R5_CokeUp;
	
	public static int R5_BurritoUp;
	public static int R5_TacoUp;
	public static int R5_Cheese2Up;
	public static int R5_Meat2Up;
	public static int R5_GuacaoleUp;
	public static int R5_ChilliUp;
	public static int R5_YorgurtUp;
	public static int R5_SaladUp;
	public static int R5_NachoUp;
	public static int R5_MachineNachoUp;
	public static int R5_Soda2Up;
	
	public static int R5_TimeBurrito = 7;
	public static int R5_TimeTaco = 7;
	public static int R5_TimeMachineNacho = 7;
	
	
	
	public static int R6_PriceBurrito;
	public static int R6_PriceTaco;
	public static int R6_PriceCheese;
	public static int R6_PriceMeat2;
	public static int R6_PriceGuacaole;
	public static int R6_PriceChilli;
	public static int R6_PriceYorgurt;
	public static int R6_PriceSalad;
	public static int R6_PriceSoda2;
	public static int R6_PriceNacho;
	
	public static int R6_CokeUp;
	public static int R6_BurritoUp;
	public static int R6_TacoUp;
	public static int R6_Cheese2Up;
	public static int R6_Meat2Up;
	public static int R6_GuacaoleUp;
	public static int R6_ChilliUp;
	public static int R6_YorgurtUp;
	public static int R6_SaladUp;
	public static int R6_NachoUp;
	public static int R6_MachineNachoUp;
	public static int R6_Soda2Up;
	
	public static int R6_TimeBurrito = 7;
	public static int R6_TimeTaco = 7;
	public static int R6_TimeMachineNacho = 7;
	
	
	
	public static int R7_PriceBurrito;
	public static int R7_PriceTaco;
	public static int R7_PriceCheese;
	public static int R7_PriceMeat2;
	public static int R7_PriceGuacaole;
	public static int R7_PriceChilli;
	public static int R7_PriceYorgurt;
	public static int R7_PriceSalad;
	public static int R7_PriceSoda2;
	public static int R7_PriceNacho;
	public static int R7_CokeUp;
	
	public static int R7_BurritoUp;
	public static int R7_TacoUp;
	public static int R7_Cheese2Up;
	public static int R7_Meat2Up;
	public static int R7_GuacaoleUp;
	public static int R7_ChilliUp;
	public static int R7_YorgurtUp;
	public static int R7_SaladUp;
	public static int R7_NachoUp;
	public static int R7_MachineNachoUp;
	public static int R7_Soda2Up;
	
	public static int R7_TimeBurrito = 7;
	public static int R7_TimeTaco = 7;
	public static int R7_TimeMachineNacho = 7;
	
	public static bool isFBLogin=false;
	
	/// <summary>
	/// Created once when the class is first used; because it is static, its entries survive scene
	/// changes until code removes them.
	/// </summary>
	public static Dictionary<string, object> parameters = new Dictionary<string, object> ();
	
	
	public static string IAP_Currency;
	public static bool is_IAP_Screen = false;
	
	
	//test game
	public static bool isTestGame = false;
	public static bool isHasInternet;

	
	/// <summary>
	/// Shows a one-button alert. Pressing OK only writes a log line, so the caller's flow continues
	/// as it was after the dialog.
	/// </summary>
	public static void showNoInternetPopup() {
		MobileNativePopups.OpenAlertDialog (
			"No Internet Connection!",
			"No internet connection avaiable. Please make sure your device is connected to the internet.",
			"OK",
			() => {
			print("Cancel was pressed");
		});
	}
	
	public static void PopupNotEnoughGem() {
		// The call is logged before the dialog opens. The empty title means the dialog shows only
		// the message.
		print("PopupNotEnoughGem");
		MobileNativePopups.OpenAlertDialog (
			string.Empty,
			"You don't have enough gems. You are currently not connected to the internet.",
			"OK",
			() => {
			print("Cancel was pressed");
		});
	}
	
	/// <summary>
	/// Same dialog as PopupNotEnoughGem, but for coins.
	/// </summary>
	public static void PopupNotEnoughCoin() {
		print("PopupNotEnoughCoin");
		MobileNativePopups.OpenAlertDialog (
			string.Empty,
			"You don't have enough coins. You are currently not connected to the internet.",
			"OK",
			() => {
			print("Cancel was pressed");
		});
	} 
	
	public static void showHasNewVersionAskToUpdatePopup() {
		// Two-button prompt. The version text comes from the PlayerPrefs key Version; GetString
		// returns an empty string when that key is unset, so the message then shows empty
		// parentheses. Update opens the store page and Don't Update only logs.
		MobileNativePopups.OpenAlertDialog (
			"New version avaiable!",
			"A new version of Super Chef (" + PlayerPrefs.GetString("Version") + ") is avaiable. Would you like to download it now?",
			"Update",
			"Don't Update",
			() => {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.renvevan.kitchencookingrestaurant");
		}, () => {
			print("Cancel was pressed");
		});
	}
	
	public static void showHasNewVersionForceUpdatePopup() {
		// The single button both logs and opens the store page, so the dialog offers no way to
		// decline.
		MobileNativePopups.OpenAlertDialog (
			"New version avaiable!",
			"A new version of Super Chef (" + PlayerPrefs.GetString("Version") + ") is avaiable.",
			"Update",
			() => {
			print("Cancel was pressed");
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.renvevan.kitchencookingrestaurant");
		});
	}
	
	public static void customPopup(string title, string content, string url) {
		// Yes passes the given url unchanged to Application.OpenURL; No only logs.
		MobileNativePopups.OpenAlertDialog (
			title,
			content,
			"Yes",
			"No",
			() => {
			Application.OpenURL(url);
		}, () => {
			print("Cancel was pressed");
		});
	}
	
	public static void PopupAlertConfirm(string title,string content,string nameButton)
	{
		// One-button alert with text chosen by the caller; the button only logs.
		MobileNativePopups.OpenAlertDialog (
			title,
			content,
			nameButton,
			() => {
			print("Cancel was pressed");
		});
	}
	
	public static void showLocalNotification( string content , float numberMinutes) {
	}

	public static void ScheduleNotification(float numberMinutes, string content) {
	} 
	
	public static void RegisterForNotification() {
	}
}
