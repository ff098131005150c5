/*
 * Popup shown when the player chooses to leave a level. It scales in on enable with estimated
 * time, so it animates even while Time.timeScale is 0. BackMap spends a heart and loads a map
 * scene behind a loading overlay, ClosedPopUp resumes play, and BuyHeart trades 5 gems for a heart
 * refill and a replay or opens the gem popup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class LostHeart : MonoBehaviour
{
    public GameObject popUpGem;
    void OnEnable()
    {
        LeanTween.scale(gameObject, Vector3.one, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutBack);
    }
    public void BackMap()
    {
        Time.timeScale = 1;
        // The heart is deducted before the scene loads, so leaving always costs one heart.
        GameConstan.AddHeart(-1);
        HeartControl.isHeartAnimation = true;
        // No saved level means a first run, so level 1 is stored and used.
        if (!PlayerPrefs.HasKey("Levels"))
        {
            PlayerPrefs.SetInt("Levels", 1);
            GameSetting.Num_Levels = 1;
            loadingDay(transform.root, 3, 2);
        }
        else
        {
            GameSetting.Num_Levels = PlayerPrefs.GetInt("Levels");

            // Levels up to 160 load scene 2 and levels from 161 load scene 11; together the two
            // checks cover every integer.
            if (GameSetting.Num_Levels <= 160)
            {
                loadingDay(transform.root, 3, 2);
            }
            if (GameSetting.Num_Levels >= 161)
            {
                loadingDay(transform.root, 3, 11);
            }

        }
        SoundManager.instance.SoundButtonClick();
    }
    public void ClosedPopUp()
    {
        Time.timeScale = 1;
        GameSetting._gameState = GameSetting.GameState.isPlaying;
        BackgroudMusic.Intance.PlayMusic();
        LeanTween.scale(gameObject, Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            gameObject.SetActive(false);
        });
        SoundManager.instance.SoundButtonClosed();
    }
    public void BuyHeart()
    {
        if (GameConstan.GetGem() >= 5)
        {
            GameConstan.AddGem(-5);
            // Sets an absolute count rather than adding: 5 hearts when the BoostShopHeart key
            // exists, otherwise 3.
            if (PlayerPrefs.HasKey("BoostShopHeart"))
            {
                PlayerPrefs.SetInt("PlayerHeart", 5);
            }
            else
            {
                PlayerPrefs.SetInt("PlayerHeart", 3);
            }
            GameLost.intance.Replay();

        }
        else
        {
            popUpGem.SetActive(true);
            gameObject.SetActive(false);
        }
        
         
    }
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Waits the given seconds in scaled time, which BackMap has already reset to 1. It then starts
    /// the async load and yields every frame until it completes.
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
    /// Starts the delayed load first, then centres the Loading prefab under the given transform and
    /// starts its Animlogo animation. The coroutine runs on this object, so it stops if this object
    /// is deactivated or destroyed before the load.
    /// </summary>
    public void loadingDay(Transform transform, int timeAnimation, int nextScene)
    {
        StartCoroutine(LoadNewScene(timeAnimation, nextScene));
        GameObject obj_loading = Instantiate(Resources.Load("Loading")) as GameObject;
        obj_loading.transform.SetParent(transform);
        obj_loading.transform.localPosition = Vector3.zero;
        obj_loading.transform.localScale = Vector3.one;
        obj_loading.transform.FindChild("Animlogo").GetComponent<LoadingAnimation>().Animation();
    }
	
}
