/*
 * Runs the map screen's first-time tutorial as a series of step panels, showing exactly one at a
 * time. Start decides whether to begin at step 0 for a new player, or at step 2 when the player
 * has reached level 2 and has not yet finished the second part. The static isTutorialMap and
 * currentStep fields let other code see whether the tutorial is active and which step it is on.
 * Finishing writes the given PlayerPrefs key so Start skips that part later.
 */
using UnityEngine;

public class TutorialMap : MonoBehaviour {
    public GameObject[] Tutorial;
    public static int currentStep;
    public static bool isTutorialMap;
    public static TutorialMap instance;
    void OnEnable()
    {
        instance = this;
    }
    void Start () {
        // Zeroing both offsets stretches the panel to fill its parent.
        gameObject.GetComponent<RectTransform>().offsetMin = new Vector2 (0, 0);
		gameObject.GetComponent<RectTransform>().offsetMax = new Vector2 (0, 0);
        if (!PlayerPrefs.HasKey("TutorialMap1"))
        {
            isTutorialMap = true;
            TutorialMap.instance.SetStep(0);
        }
        else if (!PlayerPrefs.HasKey("TutorialMap2")&&PlayerPrefsX.GetInt ("Levels", 1) == 2)
        {
            isTutorialMap = true;
            TutorialMap.instance.SetStep(2);
        }
        else
        {
            isTutorialMap = false;
        }
	}
    /// <summary>
    /// Steps 1 and 2 also unlock the level item under that step's panel, so the player can pick it
    /// during the tutorial. A step outside 0 to 9 only updates the static fields and shows no
    /// panel.
    /// </summary>
    public void SetStep(int step)
    {
        currentStep = step;
        isTutorialMap = true;
		switch (step)
		{
		case 0:
			currentStep = 0;
			ActiveStep (0);
			break;
		case 1:
			currentStep = 1;
			ActiveStep (1);
			DragSelectLevel tg = Tutorial [1].transform.FindChild ("Level1").GetComponent<DragSelectLevel> ();
			tg.unlock = true;
			break;
		case 2:
			currentStep = 2;
			ActiveStep (2);
			DragSelectLevel tg1 = Tutorial [2].transform.FindChild ("Level2").GetComponent<DragSelectLevel> ();
			tg1.unlock = true;
			break;
		case 3:
			currentStep = 3;
			ActiveStep (3);
			break;
		case 4:
			currentStep = 4;
			ActiveStep (4);
			break;
		case 5:
			currentStep = 5;
			ActiveStep (5);
			break;
			case 6:
			currentStep = 6;
			ActiveStep(6);
			break;
			case 7:
			currentStep = 7;
			ActiveStep(7);
			break;
			case 8:
			currentStep = 8;
			ActiveStep(8);
			break;
		case 9:
			currentStep = 9;
			ActiveStep (9);
			break;
		}
    }
	public void ScreenUpgrade(){
		LoadData.instance.ScreenUpgrade ();
	}
    public void TutorialBoost(int typeBoost)
    {
        switch (typeBoost)
        {
            case 1:
                NotFireBoost.instance.ClickUsed();
                break;
            case 2:
                BoostDoubleCoin.instance.ClickUsed();
                break;
            case 3:
                BoostFastCook.instance.ClickUsed();
                break;
            default:
                break;
        }

    }
    public void ClickPlay()
    {
        LevelScreen.instance.Play();
    }
	/// <summary>
	/// Activates the chosen panel and deactivates every other one; the number must be a valid index
	/// into Tutorial.
	/// </summary>
	public void ActiveStep(int number)
	{
		Tutorial [number].SetActive (true);
		for (int i = 0; i < Tutorial.Length; i++) {
			if (i != number) {
				Tutorial [i].SetActive (false);
			}
		}
	}
    public void FinishTutorial(string style)
    {
        PlayerPrefs.SetInt(style, 1);
        print("string=" + style);
        isTutorialMap = false;
        gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Unlike FinishTutorial, this leaves the tutorial object active.
    /// </summary>
    public void FinishTutorialBoost(string style)
    {
        PlayerPrefs.SetInt(style, 1);
        isTutorialMap = false;
    }
}
