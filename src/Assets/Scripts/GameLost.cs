/*
 * Runs the lost-level screen. OnEnable does the loss bookkeeping: it clamps and shows coins, fills
 * the bar against STAR1, logs a Facebook app event, removes one heart, records a "LOSE" mission
 * update, bumps a PlayerPrefs loss counter for the ad check, and animates the try-again image and
 * the flying heart. ShowIamge picks icons and panels from GameSetting.isFinish, with the static
 * errorPlay flag choosing which failure panel appears. BackMap and Replay leave the screen and
 * both clear errorPlay and restore Time.timeScale.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using Facebook.Unity;

public class GameLost : MonoBehaviour {
    [SerializeField]
    private Text txtConis;
    [SerializeField]
    private Text txtBarCoins;
    [SerializeField]
    private Image LoadBar;

    [SerializeField]
    private GameObject heart;
    public GameObject typeError;
    public GameObject iconTypeError;
    public GameObject notErro;
    public GameObject isError;
    public GameObject error;

    public GameObject iconTypeLv;
    public GameObject character;
    public GameObject imageTryAgain;
    /// <summary>
    /// Read by ShowIamge to choose between the isError panel and the notErro/error pair. BackMap
    /// and Replay reset it to false.
    /// </summary>
    public static bool errorPlay = false;
    public AudioSource audio;

    public GameObject buyHeart;
    /// <summary>
    /// Assigned on every OnEnable, so it points at the most recently enabled screen.
    /// </summary>
    public static GameLost intance;



    void OnEnable()
    {
        intance = this;
        // Negative coins are clamped to zero before display, so the text and bar never show a
        // negative amount.
        if(GameSetting.Current_Coins <= 0)
        {
            GameSetting.Current_Coins = 0;
        }
        txtConis.text = GameSetting.Current_Coins.ToString();
        txtBarCoins.text = TopBar.instance.txtCoins.text;
        // For example, 30 coins with STAR1 at 100 gives 0.3. Image.fillAmount is clamped to 0..1,
        // so coins above STAR1 show a full bar.
        LoadBar.fillAmount = (float)GameSetting.Current_Coins / (float)GameSetting.STAR1;
        var parameters = new Dictionary<string, object>();
        parameters["Lost_level"] = GameSetting.Num_Levels;
        FB.LogAppEvent("Lost_level", (float?)GameSetting.Num_Levels, parameters);

        // One heart is deducted each time the object is enabled, so enabling it again deducts
        // again.
        GameConstan.AddHeart(-1);
        GameConstan.UpdateMission(1, "LOSE");
        StartCoroutine(waitTime(0.5f));
        audio.volume = SettingSoundMusic.volumSound;
        int index = 0;
        // GetInt returns 0 for a missing key, so the first loss stores 1.
        index = PlayerPrefs.GetInt("indextGameLost") + 1;
        PlayerPrefs.SetInt("indextGameLost", index);
        PlayerPrefs.Save();
      
        // The loss and win counters are summed and passed as one count to showSbrOrAds.
        GameManage.instance.showSbrOrAds(PlayerPrefs.GetInt("indextGameLost") + PlayerPrefs.GetInt("IndextGameWin"));
        imageTryAgain.transform.localScale = Vector3.one * 0.7f;
        // The image grows from 0.7 to 1.5 over 0.5s. The second tween starts at 0.7s and settles
        // it back to 1.
        iTween.ScaleTo(imageTryAgain, iTween.Hash("scale", Vector3.one * 1.5f, "time", 0.5f));
        iTween.ScaleTo(imageTryAgain, iTween.Hash("delay", 0.7f, "scale", Vector3.one, "time", 0.5f));
        ShowIamge();
        GameManage.instance._StateGame = true;
    }

    void animationText()
    {
    }

    /// <summary>
    /// Maps isFinish to the level icon: coin for 1, 2, 5–9 and 11; heart for 3, 10, 13 and 15;
    /// dish-spoon for 4, 12 and 14. Cases 1–4 and 10 hide typeError and show error. The rest show
    /// typeError with an error icon, and errorPlay then either shows isError alone or shows notErro
    /// plus error. Values outside 1–15 change nothing.
    /// </summary>
    void ShowIamge()
    {
        
        switch (GameSetting.isFinish)
        {
            //star
            case 1:
            case 2: typeError.SetActive(false); error.SetActive(true); iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/coin"); break;
            //ice
            case 5:
            case 8: typeError.SetActive(true);
                // True shows only isError. False hides it and shows notErro and error. The same
                // branch repeats in each case below.
                if (errorPlay)
                {
                    isError.SetActive(true);
                    notErro.SetActive(false);
                    error.SetActive(false);
                }else
                {
                    isError.SetActive(false);
                    notErro.SetActive(true);
                    error.SetActive(true);
                }
                iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/no-angry"); iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/coin"); break;
            //3 dragon
            case 6:
            case 11: typeError.SetActive(true);
                if (errorPlay)
                {
                    isError.SetActive(true);
                    notErro.SetActive(false);
                    error.SetActive(false);
                }
                else
                {
                    isError.SetActive(false);
                    notErro.SetActive(true);
                    error.SetActive(true);
                }
                iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/coin"); iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/no-fire"); break;
            //rac
            case 7:
            case 9: typeError.SetActive(true);
                if (errorPlay)
                {
                    isError.SetActive(true);
                    notErro.SetActive(false);
                    error.SetActive(false);
                }
                else
                {
                    isError.SetActive(false);
                    notErro.SetActive(true);
                    error.SetActive(true);
                }
                iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/coin"); iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/icontr"); break;
            //tim
            case 3:
            case 10: typeError.SetActive(false); error.SetActive(true); iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/heart"); break;
            //ice tim
            case 13: typeError.SetActive(true);
                if (errorPlay)
                {
                    isError.SetActive(true);
                    notErro.SetActive(false);
                    error.SetActive(false);
                }
                else
                {
                    isError.SetActive(false);
                    notErro.SetActive(true);
                    error.SetActive(true);
                }
                iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/heart"); iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/no-angry"); break;
            //tim racs
            case 15:
                typeError.SetActive(true);
                if (errorPlay)
                {
                    isError.SetActive(true);
                    notErro.SetActive(false);
                    error.SetActive(false);
                }
                else
                {
                    isError.SetActive(false);
                    notErro.SetActive(true);
                    error.SetActive(true);
                }
                iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/heart"); iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/icontr"); break;
            //dish
            case 4: typeError.SetActive(false); error.SetActive(true); iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/dish-spoon"); break;
            //dish racs
            case 12: typeError.SetActive(true);
                if (errorPlay)
                {
                    isError.SetActive(true);
                    notErro.SetActive(false);
                    error.SetActive(false);
                }
                else
                {
                    isError.SetActive(false);
                    notErro.SetActive(true);
                    error.SetActive(true);
                }
                iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/dish-spoon"); iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/icontr"); break;
            //dish lanh
            case 14: typeError.SetActive(true);
                if (errorPlay)
                {
                    isError.SetActive(true);
                    notErro.SetActive(false);
                    error.SetActive(false);
                }
                else
                {
                    isError.SetActive(false);
                    notErro.SetActive(true);
                    error.SetActive(true);
                }
                iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/dish-spoon"); iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/no-angry"); break;
           default: break;
        }
    }

    /// <summary>
    /// Waits a fixed 0.7s, then reveals the heart. It drifts to local x -100 over 1s while rising
    /// to y 30 in 0.4s, then drops to -130 over 0.6s. In parallel it scales to one and then to
    /// zero, so it vanishes about 1s after appearing.
    /// </summary>
    IEnumerator waitTime(float time)
    {
        yield return new WaitForSeconds(0.7f);
        heart.SetActive(true);
        LeanTween.moveLocalX(heart.gameObject,-100f, 1f);
        LeanTween.moveLocalY(heart.gameObject, 30f, 0.4f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
        {
            LeanTween.moveLocalY(heart.gameObject, -130f, 0.6f);
        });
        LeanTween.scale(heart.gameObject, Vector3.one, 0.4f).setOnComplete(() =>
        {
            LeanTween.scale(heart.gameObject.gameObject, Vector3.zero, 0.6f);
        });
    }
    /// <summary>
    /// Restores normal time whenever the screen is hidden, whatever paused the game.
    /// </summary>
    void OnDisable()
    {
        Time.timeScale = 1;
    }
    /// <summary>
    /// A pending starter pack takes the first press: the flag is cleared and the popup is shown, so
    /// the next press goes on to the map.
    /// </summary>
    public void BackMap()
    {
        if (GameManage.instance.hasStaterPack == true)
        {
            GameManage.instance.hasStaterPack = false;
            GameManage.instance.PopupStarterPack.SetActive(true);
            SoundManager.instance.SoundButtonClick();
        }
        else
        {
            if (GameSetting._gameState != GameSetting.GameState.isPlaying)
            {
                GameSetting._gameState = GameSetting.GameState.isPlaying;
            }
            HeartControl.isHeartAnimation = true;
            // The two ranges cover every level exactly once: up to 160 loads scene 2, and 161 and
            // up loads scene 11, each after a 3-second loading animation.
            if (GameSetting.Num_Levels <= 160)
            {
                loadingDay(transform.root, 3, 2);
            }
            if (GameSetting.Num_Levels >= 161)
            {
                loadingDay(transform.root, 3, 11);
            }
            // LoadNewScene waits with WaitForSeconds, which runs on scaled time. The 3-second
            // delay only elapses once timeScale is nonzero.
            Time.timeScale = 1;
            errorPlay = false;
            GameManage.instance.ShowAdsLoading();
        }
    }

    /// <summary>
    /// With no hearts left, only the buy-heart popup opens. Nothing else is reset.
    /// </summary>
    public void Replay()
    {
        SoundManager.instance.SoundButtonClick();
        if (GameConstan.GetHeart() < 1)
        {
            buyHeart.SetActive(true);
        }
        else
        {
            if (GameSetting._gameState != GameSetting.GameState.isPlaying)
            {
                GameSetting._gameState = GameSetting.GameState.isPlaying;
            }
            // Level info, character timing and food are reloaded for the same Num_Levels before
            // the scene switch.
            LoadData.instance.LoadInfoGameplay(GameSetting.Num_Levels);
            LoadData.instance.LoadTimeCharacterRandom(GameSetting.Num_Levels);
            LoadData.instance.LoadFood(GameSetting.Num_Levels);
            // Scenes are picked by level band: below 31 loads 3, 31–70 loads 6, 71–120 loads 8,
            // 121–160 loads 10, then 40-level bands load 12, 14 and 16. For example, level 75
            // loads scene 8. Level 281 and above loads no scene, but timeScale and errorPlay are
            // still reset.
            if (GameSetting.Num_Levels < 31)
            {
                SceneManager.LoadScene(3);
            }
            else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71)
            {
                SceneManager.LoadScene(6);
            }
            else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121)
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
            Time.timeScale = 1;
            errorPlay = false;
        }
    }

    /// <summary>
    /// Delays by time seconds, then yields each frame until the async load reports done.
    /// </summary>
    IEnumerator LoadNewScene(int time, int idScene)
    {
        yield return new WaitForSeconds(time);
        AsyncOperation async = SceneManager.LoadSceneAsync(idScene);
        while (!async.isDone)
        {
            yield return null;
        }
    }

    /// <summary>
    /// The parameter transform hides the component's own transform; the overlay is parented to the
    /// one passed in. The coroutine runs on this component, and the loading prefab is reset to
    /// local origin and unit scale before its Animlogo child animation starts.
    /// </summary>
    public void loadingDay(Transform transform, int timeAnimation, int nextScene)
    {
        StartCoroutine(LoadNewScene(timeAnimation, nextScene));
        GameObject loading = Instantiate<GameObject>((Resources.Load("Loading") as GameObject));
        loading.transform.SetParent(transform);
        loading.transform.localPosition = Vector3.zero;
        loading.transform.localScale = Vector3.one;
        loading.transform.FindChild("Animlogo").GetComponent<LoadingAnimation>().Animation();
    }

    /// <summary>
    /// Start runs only once, after the first OnEnable, so a playing state becomes isGameover just
    /// that one time. BackMap and Replay set it back to isPlaying.
    /// </summary>
    void Start () {
        if (GameSetting._gameState == GameSetting.GameState.isPlaying)
        {
            GameSetting._gameState = GameSetting.GameState.isGameover;
        }
    }

}
