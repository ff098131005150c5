/*
 * Runs the upgrade screen tutorial as up to four step panels, showing one at a time. Start begins
 * at step 0 only when the static isTutorial flag is already set. FinishTutorial writes the
 * TutorialUpgrade key, clears the flag and hides the object.
 */
using UnityEngine;

public class TutorialUpgrade : MonoBehaviour {

    public static bool isTutorial;
    public int currentStep;
    public static TutorialUpgrade instance;
    public GameObject[] Tutorial;
    public GameObject pan1,popUp1;
	void Start () {
        instance = this;
        if (isTutorial)
        {
            SetStep(0);
        }
	}
	
    /// <summary>
    /// Steps outside 0 to 3 only record currentStep and leave the panels as they were.
    /// </summary>
    public void SetStep(int step)
    {
        currentStep = step;
        switch(step)
        {
            case 0:
                currentStep = 0;
                ActiveStep(0);
                break;
            case 1:
                currentStep = 1;
                ActiveStep(1);
                break;
            case 2:
                currentStep = 2;
                ActiveStep(2);
                break;
            case 3:
                currentStep = 3;
                ActiveStep(3);
                break;
            default: break;
        }
    }
    
    public void ActiveStep(int number)
    {
        Tutorial[number].SetActive(true);
        for (int i = 0; i < Tutorial.Length; i++)
        {
            if (i != number)
            {
                Tutorial[i].SetActive(false);
            }
        }
    }
    public void FinishTutorial()
    {
        PlayerPrefs.SetInt("TutorialUpgrade", 1);
        isTutorial = false;
        gameObject.SetActive(false);
    }
}
