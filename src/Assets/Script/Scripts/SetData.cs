/*
 * Loads saved progress and upgrade values into the static GameSetting fields when the menu starts,
 * and starts the game from the saved level count. StartGame picks a scene index from that level
 * count and calls loadingDay, which starts a delayed asynchronous scene load and shows a loading
 * overlay at the same time. resetUpgrade and ResetGame clear PlayerPrefs and then rerun InitValue
 * so GameSetting matches storage again; resetUpgrade keeps the level count and grants coins, while
 * ResetGame also resets the database.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SetData : MonoBehaviour
{
    public GameObject Canvas;
    bool isDBFinal;
    public Text nameDBButton;
    void Start()
    {
        InitValue();
		GameConstan.dataName = "KitchenCookingGame4.db";
    }


    /// <summary>
    /// Waits the given whole number of seconds, then loads the scene by build index and yields once
    /// per frame until the load finishes.
    /// </summary>
    IEnumerator LoadNewScene(int time, int idScene)
    {
        yield return new WaitForSeconds(time);
        AsyncOperation async = Application.LoadLevelAsync(idScene);
        while (!async.isDone)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Starts the delayed load before building the overlay, so the two run side by side; from
    /// StartGame the load begins 3 seconds after the click while the overlay animates.
    /// </summary>
    public void loadingDay(Transform transform, int timeAnimation, int nextScene)
    {

        StartCoroutine(LoadNewScene(timeAnimation, nextScene));

        // Instantiates the Loading prefab from Resources and attaches it under the given
        // transform.
        GameObject loading = Instantiate(Resources.Load("Loading") as GameObject) as GameObject;
        loading.transform.SetParent(transform);
        // SetParent keeps the world position, so the local position and scale are reset here to
        // centre the overlay at unit size inside the parent.
        loading.transform.localPosition = Vector3.zero;
        loading.transform.localScale = Vector3.one;
		// The Animlogo child's LoadingAnimation gets a load time of 5 seconds before its animation
		// is started.
		loading.transform.FindChild("Animlogo").GetComponent<LoadingAnimation>().timeLoad = 5.0f;
		loading.transform.FindChild("Animlogo").GetComponent<LoadingAnimation>().Animation();
    }


    /// <summary>
    /// Copies each stored value into its GameSetting field, falling back to a default when the key
    /// is absent: 1 for upgrade levels, 7 for the Time values and 0 for AlreadyReviewed.
    /// </summary>
    void InitValue()
    {
        // Pan và đĩa đựng thức ăn
        GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt("Pan1", 1);
        GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt("Disk1", 1);

        //level 1
        GameSetting.MeatUp = PlayerPrefsX.GetInt("MeatUp", 1);
        GameSetting.SausageUp = PlayerPrefsX.GetInt("SausageUp", 1);
        GameSetting.HotdogUp = PlayerPrefsX.GetInt("HotdogUp", 1);
        GameSetting.BurgerUp = PlayerPrefsX.GetInt("BurgerUp", 1);
        GameSetting.TomatoUp = PlayerPrefsX.GetInt("TomatoUp", 1);
        GameSetting.CokeUp = PlayerPrefsX.GetInt("CokeUp", 1);

        // Level 2
        GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt("Pan2", 1);
        GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt("Disk2", 1);

        GameSetting.FriedUp = PlayerPrefsX.GetInt("FriedUp", 1);
        GameSetting.MachineUp = PlayerPrefsX.GetInt("MachineUp", 1);
        GameSetting.LettuceUp = PlayerPrefsX.GetInt("LettuceUp", 1);
        GameSetting.CheeseUp = PlayerPrefsX.GetInt("CheeseUp", 1);
        GameSetting.SodaUp = PlayerPrefsX.GetInt("SodaUp", 1);
        GameSetting.ChetkupUp = PlayerPrefsX.GetInt("ChetkupUp", 1);

        // Time
        GameSetting.TimeMeat = PlayerPrefsX.GetInt("TimeMeat", 7);
        GameSetting.TimeSausage = PlayerPrefsX.GetInt("TimeSausage", 7);
        GameSetting.TimeSoda = PlayerPrefsX.GetInt("TimeSoda", 7);
        GameSetting.TimeFried = PlayerPrefsX.GetInt("TimeFried", 7);


        // Level 10

        GameSetting.BurritoUp = PlayerPrefs.GetInt("BurritoUp", 1);
        GameSetting.TacoUp = PlayerPrefsX.GetInt("TacoUp", 1);
        GameSetting.Cheese2Up = PlayerPrefsX.GetInt("Cheese2Up", 1);
        GameSetting.Meat2Up = PlayerPrefsX.GetInt("Meat2Up", 1);
        GameSetting.SaladUp = PlayerPrefsX.GetInt("SaladUp", 1);
        GameSetting.GuacaoleUp = PlayerPrefsX.GetInt("GuacaoleUp", 1);
        GameSetting.ChilliUp = PlayerPrefsX.GetInt("ChilliUp", 1);
        GameSetting.YorgurtUp = PlayerPrefsX.GetInt("YorgurtUp", 1);
        GameSetting.Soda2Up = PlayerPrefsX.GetInt("Soda2Up", 1);
        GameSetting.MachineNachoUp = PlayerPrefsX.GetInt("MachineNachoUp", 1);
        GameSetting.NachoUp = PlayerPrefsX.GetInt("NachoUp", 1);

        // Time
        GameSetting.TimeBurrito = PlayerPrefsX.GetInt("TimeBurrito", 7);
        GameSetting.TimeTaco = PlayerPrefsX.GetInt("TimeTaco", 7);
        GameSetting.TimeMachineNacho = PlayerPrefsX.GetInt("TimeMachineNacho", 7);

        //level 15

        GameSetting.R3_BurritoUp = PlayerPrefs.GetInt("R3_BurritoUp", 1);
        GameSetting.R3_TacoUp = PlayerPrefsX.GetInt("R3_TacoUp", 1);
        GameSetting.R3_Cheese2Up = PlayerPrefsX.GetInt("R3_Cheese2Up", 1);
        GameSetting.R3_Meat2Up = PlayerPrefsX.GetInt("R3_Meat2Up", 1);
        GameSetting.R3_SaladUp = PlayerPrefsX.GetInt("R3_SaladUp", 1);
        GameSetting.R3_GuacaoleUp = PlayerPrefsX.GetInt("R3_GuacaoleUp", 1);
        GameSetting.R3_ChilliUp = PlayerPrefsX.GetInt("R3_ChilliUp", 1);
        GameSetting.R3_YorgurtUp = PlayerPrefsX.GetInt("R3_YorgurtUp", 1);
        GameSetting.R3_Soda2Up = PlayerPrefsX.GetInt("R3_Soda2Up", 1);
        GameSetting.R3_MachineNachoUp = PlayerPrefsX.GetInt("R3_MachineNachoUp", 1);
        GameSetting.R3_NachoUp = PlayerPrefsX.GetInt("R3_NachoUp", 1);

        // Time
        GameSetting.R3_TimeBurrito = PlayerPrefsX.GetInt("R3_TimeBurrito", 7);
        GameSetting.R3_TimeTaco = PlayerPrefsX.GetInt("R3_TimeTaco", 7);
        GameSetting.R3_TimeMachineNacho = PlayerPrefsX.GetInt("R3_TimeMachineNacho", 7);

        //level 20

        GameSetting.R4_BurritoUp = PlayerPrefs.GetInt("R4_BurritoUp", 1);
        GameSetting.R4_TacoUp = PlayerPrefsX.GetInt("R4_TacoUp", 1);
        GameSetting.R4_Cheese2Up = PlayerPrefsX.GetInt("R4_Cheese2Up", 1);
        GameSetting.R4_Meat2Up = PlayerPrefsX.GetInt("R4_Meat2Up", 1);
        GameSetting.R4_SaladUp = PlayerPrefsX.GetInt("R4_SaladUp", 1);
        GameSetting.R4_GuacaoleUp = PlayerPrefsX.GetInt("R4_GuacaoleUp", 1);
        GameSetting.R4_ChilliUp = PlayerPrefsX.GetInt("R4_ChilliUp", 1);
        GameSetting.R4_YorgurtUp = PlayerPrefsX.GetInt("R4_YorgurtUp", 1);
        GameSetting.R4_Soda2Up = PlayerPrefsX.GetInt("R4_Soda2Up", 1);
        GameSetting.R4_MachineNachoUp = PlayerPrefsX.GetInt("R4_MachineNachoUp", 1);
        GameSetting.R4_NachoUp = PlayerPrefsX.GetInt("R4_NachoUp", 1);

        // Time
        GameSetting.R4_TimeBurrito = PlayerPrefsX.GetInt("R4_TimeBurrito", 7);
        GameSetting.R4_TimeTaco = PlayerPrefsX.GetInt("R4_TimeTaco", 7);
        GameSetting.R4_TimeMachineNacho = PlayerPrefsX.GetInt("R4_TimeMachineNacho", 7);

        //level 25

        GameSetting.R5_BurritoUp = PlayerPrefs.GetInt("R5_BurritoUp", 1);
        GameSetting.R5_TacoUp = PlayerPrefsX.GetInt("R5_TacoUp", 1);
        GameSetting.R5_Cheese2Up = PlayerPrefsX.GetInt("R5_Cheese2Up", 1);
        GameSetting.R5_Meat2Up = PlayerPrefsX.GetInt("R5_Meat2Up", 1);
        GameSetting.R5_SaladUp = PlayerPrefsX.GetInt("R5_SaladUp", 1);
        GameSetting.R5_GuacaoleUp = PlayerPrefsX.GetInt("R5_GuacaoleUp", 1);
        GameSetting.R5_ChilliUp = PlayerPrefsX.GetInt("R5_ChilliUp", 1);
        GameSetting.R5_YorgurtUp = PlayerPrefsX.GetInt("R5_YorgurtUp", 1);
        GameSetting.R5_Soda2Up = PlayerPrefsX.GetInt("R5_Soda2Up", 1);
        GameSetting.R5_MachineNachoUp = PlayerPrefsX.GetInt("R5_MachineNachoUp", 1);
        GameSetting.R5_NachoUp = PlayerPrefsX.GetInt("R5_NachoUp", 1);

        // Time
        GameSetting.R5_TimeBurrito = PlayerPrefsX.GetInt("R5_TimeBurrito", 7);
        GameSetting.R5_TimeTaco = PlayerPrefsX.GetInt("R5_TimeTaco", 7);
        GameSetting.R5_TimeMachineNacho = PlayerPrefsX.GetInt("R5_TimeMachineNacho", 7);

        //level 30

        GameSetting.R6_BurritoUp = PlayerPrefs.GetInt("R6_BurritoUp", 1);
        GameSetting.R6_TacoUp = PlayerPrefsX.GetInt("R6_TacoUp", 1);
        GameSetting.R6_Cheese2Up = PlayerPrefsX.GetInt("R6_Cheese2Up", 1);
        GameSetting.R6_Meat2Up = PlayerPrefsX.GetInt("R6_Meat2Up", 1);
        GameSetting.R6_SaladUp = PlayerPrefsX.GetInt("R6_SaladUp", 1);
        GameSetting.R6_GuacaoleUp = PlayerPrefsX.GetInt("R6_GuacaoleUp", 1);
        GameSetting.R6_ChilliUp = PlayerPrefsX.GetInt("R6_ChilliUp", 1);
        GameSetting.R6_YorgurtUp = PlayerPrefsX.GetInt("R6_YorgurtUp", 1);
        GameSetting.R6_Soda2Up = PlayerPrefsX.GetInt("R6_Soda2Up", 1);
        GameSetting.R6_MachineNachoUp = PlayerPrefsX.GetInt("R6_MachineNachoUp", 1);
        GameSetting.R6_NachoUp = PlayerPrefsX.GetInt("R6_NachoUp", 1);

        // Time
        GameSetting.R6_TimeBurrito = PlayerPrefsX.GetInt("R6_TimeBurrito", 7);
        GameSetting.R6_TimeTaco = PlayerPrefsX.GetInt("R6_TimeTaco", 7);
        GameSetting.R6_TimeMachineNacho = PlayerPrefsX.GetInt("R6_TimeMachineNacho", 7);

        //level 35

        GameSetting.R7_BurritoUp = PlayerPrefs.GetInt("R7_BurritoUp", 1);
        GameSetting.R7_TacoUp = PlayerPrefsX.GetInt("R7_TacoUp", 1);
        GameSetting.R7_Cheese2Up = PlayerPrefsX.GetInt("R7_Cheese2Up", 1);
        GameSetting.R7_Meat2Up = PlayerPrefsX.GetInt("R7_Meat2Up", 1);
        GameSetting.R7_SaladUp = PlayerPrefsX.GetInt("R7_SaladUp", 1);
        GameSetting.R7_GuacaoleUp = PlayerPrefsX.GetInt("R7_GuacaoleUp", 1);
        GameSetting.R7_ChilliUp = PlayerPrefsX.GetInt("R7_ChilliUp", 1);
        GameSetting.R7_YorgurtUp = PlayerPrefsX.GetInt("R7_YorgurtUp", 1);
        GameSetting.R7_Soda2Up = PlayerPrefsX.GetInt("R7_Soda2Up", 1);
        GameSetting.R7_MachineNachoUp = PlayerPrefsX.GetInt("R7_MachineNachoUp", 1);
        GameSetting.R7_NachoUp = PlayerPrefsX.GetInt("R7_NachoUp", 1);

        // Time
        GameSetting.R7_TimeBurrito = PlayerPrefsX.GetInt("R7_TimeBurrito", 7);
        GameSetting.R7_TimeTaco = PlayerPrefsX.GetInt("R7_TimeTaco", 7);
        GameSetting.R7_TimeMachineNacho = PlayerPrefsX.GetInt("R7_TimeMachineNacho", 7);

        GameSetting.AlreadyReviewed = PlayerPrefsX.GetInt("AlreadyReviewed", 0);


    }
    /// <summary>
    /// Plays the button sound, settles the level count and then loads the scene that matches it.
    /// </summary>
    public void StartGame()
    {
        SoundManager.instance.Sound_ButtonPlay();
        // On first launch there is no Levels key yet, so 1 is stored and used, which always leads
        // to scene index 2.
        if (!PlayerPrefs.HasKey("Levels"))
        {
            PlayerPrefs.SetInt("Levels", 1);
            GameSetting.Num_Levels = 1;
			if (GameSetting.Num_Levels <= 160) {
				loadingDay (Canvas.transform, 3, 2);
			}

			if (GameSetting.Num_Levels >= 161) {
				loadingDay (Canvas.transform, 3, 11);
			}


        }
        else
        {
            // Between them the two checks cover every integer, so exactly one load runs: 160 or
            // less (including zero or negative) goes to scene index 2, and 161 or more, for
            // example 161, goes to scene index 11.
            GameSetting.Num_Levels = PlayerPrefs.GetInt("Levels");
			if (GameSetting.Num_Levels <= 160) {
				loadingDay (Canvas.transform, 3, 2);
			}

			if (GameSetting.Num_Levels >= 161) {
				loadingDay (Canvas.transform, 3, 11);
			}
        }
    }
	/// <summary>
	/// Clears all saved data except the level count, reloads the settings and adds 1000 coins.
	/// </summary>
	public void resetUpgrade(){
		// The key and its value must be read before DeleteAll, because the deletion erases them.
		bool hasLevels = PlayerPrefs.HasKey("Levels");
		int levels = PlayerPrefs.GetInt("Levels", 1);
		PlayerPrefs.DeleteAll();
		// Levels is written back only if it existed before, so a player who never started keeps no
		// Levels key and StartGame still treats them as new.
		if (hasLevels) {
			PlayerPrefs.SetInt("Levels", levels);
		}
		// InitValue runs after the deletion so the GameSetting fields are reloaded from storage
		// that no longer holds the removed keys.
		InitValue ();
		GameConstan.AddCoin (1000);
	}
	/// <summary>
	/// Unlike resetUpgrade, this deletes the level count as well and adds no coins, then resets the
	/// database after reloading the settings.
	/// </summary>
	public void ResetGame()
	{
		PlayerPrefs.DeleteAll();
		InitValue();
		Database.ResetDatabase();

	}

}
