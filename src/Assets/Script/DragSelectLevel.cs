/*
 * Runs one level button on the map. On enable it finds its two text children. For levels up to the
 * saved progress it adds a background image that becomes the button's target graphic. It then
 * wires ClickButton to the button. A click first closes a tutorial step, then stops on a locked
 * level or zero hearts. Otherwise it records the level in GameSetting, has LoadData prepare it and
 * opens the level screen. AutoClickLevel takes a shorter form of the same path.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DragSelectLevel: MonoBehaviour,IPointerDownHandler{
	public int idLevel;
	public int numberStar;
    public Image star;
	public Image imageButton;
    public bool unlock;
	public GameObject textUnlock;
	public GameObject textLock;
	void OnEnable(){

        textUnlock = this.transform.GetChild(0).GetChild(1).gameObject;
        textLock = this.transform.GetChild(0).GetChild(0).gameObject;
        // PlayerPrefsX "Levels" defaults to 1 when absent, so a fresh save gives the image only to
        // idLevel 1 or lower; a saved value of 4 gives it to levels 1 through 4.
        if (idLevel <= PlayerPrefsX.GetInt("Levels",1))
        {
            GameObject imageLevelDisable = Instantiate(Resources.Load("Prefab/ImageLevel")) as GameObject;
            imageLevelDisable.transform.SetParent(this.transform.GetChild(0), false);
            imageLevelDisable.transform.localScale = Vector3.one;
            imageLevelDisable.transform.localPosition = new Vector3(0, -2, 0);
            // Sibling index 0 makes the new image the first child, so it draws behind the text
            // objects.
            imageLevelDisable.transform.SetSiblingIndex(0);
            this.gameObject.GetComponent<Button>().targetGraphic = imageLevelDisable.GetComponent<Image>();

        }


		// Removing before adding keeps a single ClickButton listener, even though OnEnable runs
		// again each time the object is re-enabled.
		this.gameObject.GetComponent<Button> ().onClick.RemoveListener (ClickButton);
		this.gameObject.GetComponent<Button> ().onClick.AddListener (ClickButton);

    }
    public void OnPointerDown(PointerEventData eventData)
    {
        
    }

    public void ClickButton()
    {

        // The tutorial checks come before the lock check, so a click on a locked level still ends
        // tutorial step 1 or 2.
        if (TutorialMap.isTutorialMap && TutorialMap.currentStep == 1)
        {
            TutorialMap.isTutorialMap = false;
            TutorialMap.instance.Tutorial[1].SetActive(false);
        }
        else if (TutorialMap.isTutorialMap && TutorialMap.currentStep == 2)
        {
            TutorialMap.isTutorialMap = false;
            TutorialMap.instance.FinishTutorial("TutorialMap2");
            TutorialMap.instance.Tutorial[2].SetActive(false);
        }

        // Either this button's unlock flag or the global unlock_aLl_level switch lets the click
        // through.
        if (unlock == false &&  GameSetting.unlock_aLl_level == false)
        {
            return;
        }
        // Scales the image up to 1.2 over 0.2 s, then back to 1 over another 0.2 s once the first
        // tween completes.
        LeanTween.scale(this.imageButton.gameObject, Vector3.one * 1.2f, 0.2f).setOnComplete(() => {
            LeanTween.scale(this.imageButton.gameObject, Vector3.one, 0.2f);
        });
        SoundManager.instance.SoundButtonClick();
        // With no hearts, the level id is stored along with whenNoheart, the heart-purchase panel
        // opens, and no level data is loaded.
        if (GameConstan.GetHeart() == 0)
        {
            GameConstan.whenNoheart = true;
            GameConstan.LevelUnlockWhenNoHeart = this.idLevel;
            TopBarMap.instance.buyHeart.SetActive(true);

            return;
        }
        GameSetting.Num_Levels = this.idLevel;

        // Choosing level 6, 10 or 15 sets the matching startBoost flag to 1 in PlayerPrefs; other
        // levels leave the flags unchanged.
        if (GameSetting.Num_Levels == 6)
        {
            PlayerPrefs.SetInt("startBoost1", 1);
        }
        else if (GameSetting.Num_Levels == 10)
        {
            PlayerPrefs.SetInt("startBoost2", 1);
        }
        else if (GameSetting.Num_Levels == 15)
        {
            PlayerPrefs.SetInt("startBoost3", 1);
        }

        LoadData.instance.LoadInfoGameplay(idLevel);
        LoadData.instance.LoadTimeCharacterRandom(GameSetting.Num_Levels);
        LoadData.instance.LoadFood(idLevel);
        LevelScreen.numberStar = this.numberStar;
        MapController.instance.levelScreen.SetActive(true);

        // Each cook time is computed once and persisted; only a missing or zero stored value
        // triggers a new TimerCook call.
        if (!PlayerPrefs.HasKey("TimeHotdog") || PlayerPrefs.GetInt("TimeHotdog") == 0)
        {
            GameSetting.TimeHotdog = LoadData.instance.TimerCook(2, 1);
            PlayerPrefs.SetInt("TimeHotdog", GameSetting.TimeHotdog);
        }
        if (!PlayerPrefs.HasKey("TimeBurger") || PlayerPrefs.GetInt("TimeBurger") == 0)
        {
            GameSetting.TimeBurger = LoadData.instance.TimerCook(1, 1);
            PlayerPrefs.SetInt("TimeBurger", GameSetting.TimeBurger);
        }
    }

    /// <summary>
    /// Same gate and loading calls as ClickButton, but without tutorial handling, tween, boost
    /// flags, the LevelScreen star count, cook-time setup or recording the level for the no-heart
    /// case.
    /// </summary>
    public void AutoClickLevel()
    {
        if (unlock == false &&  GameSetting.unlock_aLl_level == false)
        {
            return;
        }
        SoundManager.instance.SoundButtonClick();
        if (GameConstan.GetHeart() == 0)
        {
            TopBarMap.instance.buyHeart.SetActive(true);
            return;
        }

        GameSetting.Num_Levels = this.idLevel;

        LoadData.instance.LoadInfoGameplay(idLevel);
        LoadData.instance.LoadTimeCharacterRandom(GameSetting.Num_Levels);
        LoadData.instance.LoadFood(idLevel);
        MapController.instance.levelScreen.SetActive(true);

    }
}
