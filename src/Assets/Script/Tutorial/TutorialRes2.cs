/*
 * Runs a step-by-step tutorial overlay on levels 31 and 32, where each step shows one panel from
 * the Tutorial array. Start picks the first step from the level number and saved PlayerPrefs keys;
 * later steps are entered by calling SetStep. Some steps copy pan buttons from GameManage into the
 * active panel, add a star animation, or reset cooking flags on the real pans. The static
 * CurrentStep and isTutorial let other code read tutorial state. FinishTutorial saves a key so
 * HasTutorial returns false for that tutorial afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
public class TutorialRes2 : MonoBehaviour
{
	public static TutorialRes2 instance;
	/// <summary>
	/// One panel per step index; step 13 uses Tutorial[13], so the array needs at least 14 entries.
	/// </summary>
	public GameObject[] Tutorial;
    /// <summary>
    /// Set before the switch, so even a step with no case is still stored.
    /// </summary>
    public static int CurrentStep;
    public static bool isTutorial;
    public GameObject btnPanT1,btnPanV1,btnDish1, btnDish2,starAnim;

    void OnEnable()
    {
        // Unity calls OnEnable before Start, so these pan and dish references are filled in before
        // Start's first SetStep copies them.
        instance = this;
        btnPanT1 = GameManage.instance.Round_Pan[0];
        btnPanV1 = GameManage.instance.Square_Pan[0];
        btnDish1 = GameManage.instance.ListDish_Bugger[0];
        btnDish2 = GameManage.instance.ListDish_Hotdog[0];
    }
	// Use this for initialization
	void Start ()
	{
        // Level 31 with no saved TutorialRes2Day1 key starts at step 0; level 32 with no
        // TutorialRes2Day2 key starts at step 8.
        if (HasTutorial("TutorialRes2Day1") && GameSetting.Num_Levels == 31)
        {
            isTutorial = true;
            SetStep(0);
        }
        else if (GameSetting.Num_Levels == 32 && HasTutorial("TutorialRes2Day2"))
        {
            isTutorial = true;
            SetStep(8);
        }
        else if (GameSetting.Num_Levels > 32)
        {
            isTutorial = false;
            // Levels 33 and up never show this tutorial.
            this.gameObject.SetActive(false);
        }
	}

    public void SetStep(int step)
    {
        CurrentStep = step;

        switch (step)
        {
            case 0:
                CurrentStep = 0;
                ActiveTutorial(step);
                break;
            case 1:
                CurrentStep = 1;
                ActiveTutorial(step);
                break;
            case 2:
                CurrentStep = 2;
                ActiveTutorial(step);
                // The copy is placed under the step's panel with the original's local offset, so
                // it shows inside the overlay and the real pan is left alone.
                GameObject btn = (GameObject)Instantiate(btnPanT1);
                btn.transform.SetParent(Tutorial[step].transform);
                btn.transform.localScale = Vector3.one;
                btn.transform.localPosition = btnPanT1.transform.localPosition;

                GameObject star = (GameObject)Instantiate(starAnim);
                star.transform.SetParent(btn.transform);
                star.transform.localScale = Vector3.one;
                star.transform.localPosition = Vector3.zero;
                break;
            case 3:
                CurrentStep = 3;
                ActiveTutorial(step);
                break;
            case 4:
                CurrentStep = 4;
                ActiveTutorial(step);
                GameObject btn1 = (GameObject)Instantiate(btnPanT1);
                btn1.transform.SetParent(Tutorial[step].transform);
                btn1.transform.localScale = Vector3.one;
                btn1.transform.localPosition = btnPanT1.transform.localPosition;

                GameObject star1 = (GameObject)Instantiate(starAnim);
                star1.transform.SetParent(btn1.transform);
                star1.transform.localScale = Vector3.one;
                star1.transform.localPosition = Vector3.zero;

                // Step 4 plays the CookBurrito trigger on the copy's "Burrito" child.
                Animator anim = btn1.transform.FindChild("Burrito").GetComponent<Animator>();
                anim.enabled = true;
                anim.SetTrigger("CookBurrito");
                break;
            case 5:
                CurrentStep = 5;
                // No ActiveTutorial call here, so panel 4 stays visible and only its hand hint is
                // turned on.
                Tutorial[4].transform.FindChild("hand/Image").gameObject.SetActive(true);
                break;
            case 6:
                CurrentStep = 6;
                ActiveTutorial(step);
                break;
            case 7:
                CurrentStep = 7;
                ActiveTutorial(step);
                DragOderFood1 dragOrder1 = Tutorial[7].transform.FindChild("btnDish1").GetComponent<DragOderFood1>();
                dragOrder1.idFood = 2;
                // Scales to 1.2 by 1.1 over 0.3 s, then back to 1 over another 0.3 s, a 0.6 s
                // pulse.
                LeanTween.scale(dragOrder1.gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                {
                    LeanTween.scale(dragOrder1.gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
                });
                // Clears the real round pan's flags for the next order.
                btnPanT1.GetComponent<DragButton1>().CheeseComplete = false;
                btnPanT1.GetComponent<DragButton1>().BurritoComplete = false;
                break;
            case 8:
                CurrentStep = 8;
                ActiveTutorial(step);
                break;
            case 9:
                CurrentStep = 9;
                ActiveTutorial(step);
                break;
            case 10:
                CurrentStep = 10;
                ActiveTutorial(step);
                break;
            case 11:
                CurrentStep = 11;
                ActiveTutorial(step);
                GameObject btnv = (GameObject)Instantiate(btnPanV1);
                btnv.transform.SetParent(Tutorial[step].transform);
                btnv.transform.localScale = Vector3.one;
                // Placed at a fixed position instead of copying the original's position.
                btnv.transform.localPosition = new Vector3(343.4f, -178.5f, 0);
                break;
            case 12:
                CurrentStep = 12;
                // Step 12 reuses panel 11 and only changes its text and shows the hand.
                Tutorial[11].transform.FindChild("Image/Text").GetComponent<Text>().text = "Add the shrimp on the Pasta";
                Tutorial[11].transform.FindChild("hand/Image").gameObject.SetActive(true);
                break;
            case 13:
                CurrentStep = 13;
                ActiveTutorial(step);
                DragOderFood1 dragOrderTaco = Tutorial[13].transform.FindChild("btnDish2").GetComponent<DragOderFood1>();
                dragOrderTaco.idFood = 7;
                LeanTween.scale(dragOrderTaco.gameObject, new Vector3(1.2f, 1.1f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                {
                    LeanTween.scale(dragOrderTaco.gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
                });
                btnPanV1.GetComponent<DragButton1>().MeatCompletel = false;
                break;
        }
    }

    public void ActiveTutorial(int number)
    {
        // Turns the chosen panel on and all others off; for example, with 14 panels and number 2,
        // only index 2 stays active.
        Tutorial[number].SetActive(true);
        for (int i = 0; i < Tutorial.Length; i++)
        {
            if (i != number)
                Tutorial[i].SetActive(false);
        }
    }

    public void FinishTutorial(string style)
    {
        isTutorial = false;
        this.gameObject.SetActive(false);
        // The value 1 marks the tutorial as done; HasTutorial checks only that the key exists, not
        // its value.
        PlayerPrefs.SetInt(style, 1);
    }

    public static bool HasTutorial(string style)
    {
        // Returns true when the key is missing, meaning the tutorial has not been finished yet.
        if (!PlayerPrefs.HasKey(style))
            return true;

        else return false;
    }
}
