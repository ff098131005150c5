/*
 * Drives a pause panel that pops in on a real-time scale tween, pauses background music and shows
 * the current level number. Its buttons resume play, reload the current level's data and scene, or
 * jump to scene 1 with the saved level. ClickBackMap swaps this panel for the lostHeart object
 * instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PauseGameControll : MonoBehaviour {

    public GameObject lostHeart;
    public Text titleLevel;
    void OnEnable()
    {
        // Estimated time runs the tween on real time, so it animates even when Time.timeScale is
        // zero.
        LeanTween.scale(gameObject, Vector3.one, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutBack);
        BackgroudMusic.Intance.PauseMusic();
        titleLevel.text = "Level " + GameSetting.Num_Levels;
    }
    public void ContinusGame()
    { 
        GameSetting._gameState = GameSetting.GameState.isPlaying;
        Time.timeScale = 1;
        BackgroudMusic.Intance.PlayMusic();
        // The panel deactivates only after the shrink finishes, leaving its scale at zero for the
        // next OnEnable pop-in.
        LeanTween.scale(gameObject, Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            gameObject.SetActive(false);
        });
        SoundManager.instance.SoundButtonClick();
    }
    public void ResetGame()
    {
        GameSetting._gameState = GameSetting.GameState.isPlaying;
        Time.timeScale = 1;
        // Data for the current level is reloaded before its scene loads.
        LoadData.instance.LoadInfoGameplay(GameSetting.Num_Levels);
        LoadData.instance.LoadTimeCharacterRandom(GameSetting.Num_Levels);
        LoadData.instance.LoadFood(GameSetting.Num_Levels);
        // Each level range has its own scene; level 45, for example, falls in 31 to 70 and loads
        // scene 6. Level 281 and above match no branch, so no scene loads.
        if (GameSetting.Num_Levels < 31)
        {
            SceneManager.LoadScene(3);
        }else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71)
        {
            SceneManager.LoadScene(6);
        }else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121)
        {
            SceneManager.LoadScene(8);
        }
        else if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161)
        {
            SceneManager.LoadScene(10);
        }
        else if (GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201)
        {
            SceneManager.LoadScene(12);
        }
        else if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 241)
        {
            SceneManager.LoadScene(14);
        }
        else if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 281)
        {
            SceneManager.LoadScene(16);
        }
        SoundManager.instance.SoundButtonClick();
    }
    public void BackWorldMap()
    {
        Time.timeScale = 1;    
        GameObject Rating = Instantiate(Resources.Load("Prefab/Rating")) as GameObject;
        Rating.transform.SetParent(transform);
        Rating.transform.localPosition = Vector3.zero;
        Rating.transform.localScale = Vector3.one;
        Rating.SetActive(true);
        // Without a saved "Levels" key, progress starts at level 1; otherwise the current level
        // resets to the saved value.
        if (!PlayerPrefs.HasKey("Levels"))
        {
            PlayerPrefs.SetInt("Levels", 1);
            GameSetting.Num_Levels = 1;
            SceneManager.LoadScene(1);
        }
        else
        {
            GameSetting.Num_Levels = PlayerPrefs.GetInt("Levels");
            SceneManager.LoadScene(1);
        }
        SoundManager.instance.SoundButtonClick();
    }
    public void ClickBackMap()
    {
        gameObject.SetActive(false);
        // This matches the zero scale ContinusGame leaves; unlike the other buttons, this one
        // leaves Time.timeScale unchanged.
        transform.localScale = Vector3.zero;
        lostHeart.SetActive(true);
        SoundManager.instance.SoundButtonClick();
    }
	// Update is called once per frame
	void Update () {
	
	}
}
