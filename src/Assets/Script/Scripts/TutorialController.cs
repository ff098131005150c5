/*
 * Runs the in-game tutorial by showing one panel of the Tutorial array at a time. The panel shown
 * depends on the current level and on whether that tutorial's PlayerPrefs key has been written
 * yet. OnEnable takes the live pan, dish and Coke objects from GameManage. Start picks the first
 * step. Later steps are driven from outside through SetStep, which keeps the static CurrentStep.
 * When a tutorial finishes, its key is written so that it is not shown again. TutorialOff maps a
 * step number to a key and finishes that tutorial through the static instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialController : MonoBehaviour
{

    /// <summary>
    /// Set in OnEnable, so the most recently enabled controller is the one TutorialOff reaches.
    /// </summary>
    public static TutorialController instance;
    /// <summary>
    /// Indexed by step number: ActiveTutorial(n) shows Tutorial[n], so the array needs an entry for
    /// every step passed to it.
    /// </summary>
    public GameObject[] Tutorial;
    /// <summary>
    /// Static, so other scripts can read the current step without holding a reference to the
    /// controller.
    /// </summary>
    public static int CurrentStep;
    public static bool isTutorial;
	public GameObject handB5;

	public GameObject btnPanT1;
	public GameObject btnDish1;
	public GameObject Coke;
	public GameObject starAnim;

    void OnEnable()
    {
		
        instance = this;

		// OnEnable runs before Start, so these references are ready before step 2, 4, 5, 7 or 8
		// uses them. GameManage.instance must already be set at this point.
		btnPanT1 = GameManage.instance.Round_Pan [0];
		btnDish1 = GameManage.instance.ListDish_Bugger [0];
		Coke = GameManage.instance.Coke1;

    }

    void Start()
    {
		
        // Each branch needs both the matching level and a missing PlayerPrefs key. For example,
        // level 2 with no "TutorialDay2" key goes to SetStep(10). From level 3 on, the branches
        // only assign CurrentStep and do not activate a panel. Levels 14 and 16 and above, and any
        // level whose key exists, fall through to the else branch.
        if ( (HasTutorial("TutorialDay1") && GameSetting.Num_Levels == 1))
        {
			isTutorial = true;
			SetStep (0);
        }
        else if (GameSetting.Num_Levels == 2 && HasTutorial("TutorialDay2"))
        {
			isTutorial = true;
			SetStep (10);
        }
        else if (GameSetting.Num_Levels == 3 && HasTutorial("TutorialHotdog"))
        {
			isTutorial = true;
			CurrentStep = 20;  
            
        }
        else if (GameSetting.Num_Levels == 4 && HasTutorial("TutorialTimer"))
        {
			isTutorial = true;
			CurrentStep = 14;  
        }
        else if (GameSetting.Num_Levels == 5 && HasTutorial("TutorialHeart"))
        {
			isTutorial = true;
			CurrentStep = 15;  
        }
        else if (GameSetting.Num_Levels == 6 && HasTutorial("TutorialKetchup"))
        {
			isTutorial = true;
			CurrentStep = 21;  
        }
        else if (GameSetting.Num_Levels == 7 && HasTutorial("TutorialTomato"))
        {
			isTutorial = true;
			CurrentStep = 22;  
        }

        else if (GameSetting.Num_Levels == 8 && HasTutorial("TutorialFry"))
        {
			isTutorial = true;
			CurrentStep = 23;  
        }
        else if (GameSetting.Num_Levels == 9 && HasTutorial("TutorialLecture"))
        {
			isTutorial = true;
			CurrentStep = 24;  
        }
        else if (GameSetting.Num_Levels == 10 && HasTutorial("TutorialCustomerHungry"))
        {
			isTutorial = true;
			CurrentStep = 17;  
        }
        else if (GameSetting.Num_Levels == 11 && HasTutorial("TutorialGem"))
        {
			isTutorial = true;
			CurrentStep = 16;  
        }
        else if (GameSetting.Num_Levels == 12 && HasTutorial("TutorialItemBurn"))
        {
			isTutorial = true;
			CurrentStep = 18;  
        }
        else if (GameSetting.Num_Levels == 13 && HasTutorial("TutorialCheese"))
        {
			isTutorial = true;
			CurrentStep = 25;  
        }
        else if (GameSetting.Num_Levels == 15 && HasTutorial("TutorialBin"))
        {
			isTutorial = true;
			CurrentStep = 19;  
        }
        else
        {
            // Deactivating the controller's own object hides every tutorial panel under it.
            isTutorial = false;
            gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Stores the step and then, for most cases, shows its panel and prepares the objects that step
    /// uses. A step outside 0–25 changes only CurrentStep.
    /// </summary>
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
			// Clones the first pan button into panel 2 at the original's local position. The local
			// scale is reset because SetParent keeps the world scale by default.
			GameObject Meat1 = Instantiate(btnPanT1) as GameObject;
			Meat1.transform.SetParent (Tutorial [2].transform);
			Meat1.transform.localScale = Vector3.one;
			Meat1.transform.localPosition = btnPanT1.transform.localPosition;
                break;
            case 3:
                CurrentStep = 3;
			// Step 3 calls no ActiveTutorial, so panel 2 stays visible with new text and its hand
			// image turned on.
			Tutorial [2].transform.FindChild ("Image/Text").GetComponent<Text>().text = "Tap on the wings.";
			Tutorial [2].transform.FindChild ("hand/Image").gameObject.SetActive (true);
                break;
            case 4:
                CurrentStep = 4;
                ActiveTutorial(step);
                // The dish copy in panel 4 is given food id 1. It then pops out to (1.2, 1.1, 1)
                // over 0.3 s and eases back to one over another 0.3 s.
                DragOderFood dragOrder = Tutorial[4].transform.FindChild("btnDish1").GetComponent<DragOderFood>();
                dragOrder.idFood = 1;
			LeanTween.scale (dragOrder.gameObject, new Vector3 (1.2f, 1.1f, 1.0f), 0.3f).setEase (LeanTweenType.easeOutBack).setOnComplete (() => {
				LeanTween.scale (dragOrder.gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeInBack);
			});
                // This clears the flag on the real pan button, not on the copy made in step 2.
                btnPanT1.GetComponent<DragButton>().MeatCompletel = false;
                break;
            case 5:
                CurrentStep = 5;
                ActiveTutorial(step);
			btnDish1.transform.FindChild ("Burger").gameObject.SetActive(false);
                break;
            case 6:
                CurrentStep = 6;
                ActiveTutorial(step);
                break;
            case 7:
                CurrentStep = 7;
                ActiveTutorial(step);
			DragOderFood dragOrder7 = Tutorial[7].transform.FindChild("Coke").GetComponent<DragOderFood>();
			dragOrder7.idFood = 8;
			// The glass sprite path follows the soda upgrade level. For example, SodaUp 2 loads
			// "Upgrade/Up2/Soda". The real Coke stays hidden until step 8 shows it again.
			dragOrder7.gameObject.transform.FindChild("Glass").GetComponent<Image>().sprite =  Resources.Load<Sprite>("Upgrade/Up" + GameSetting.SodaUp.ToString() + "/Soda");
			Coke.SetActive (false);
                break;
            case 8:
                CurrentStep = 8;
                ActiveTutorial(step);
			Coke.SetActive (true);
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
                DragButton btnPanT11 = Tutorial[11].transform.FindChild("btnPanT1").GetComponent<DragButton>();
                btnPanT11.burn = true;
                break;
            case 12:
                CurrentStep = 12;
                ActiveTutorial(step);
                DragOderFood dragOrder12 = Tutorial[12].transform.FindChild("btnDish1").GetComponent<DragOderFood>();
                dragOrder12.idFood = 1;
                break;
            case 13:
                CurrentStep = 13;
                ActiveTutorial(step);
                break;
            case 14://tutorial timer
                // Steps 14, 15 and 16 show their own panels but record CurrentStep as 12.
                CurrentStep = 12;
                ActiveTutorial(step);
                break;
            case 15://tutorial heart
                CurrentStep = 12;
                ActiveTutorial(step);
                break;
            case 16://tutorial gem
                CurrentStep = 12;
                ActiveTutorial(step);
                break;
            case 17://tutorial customer
                CurrentStep = 17;
                ActiveTutorial(step);
                break;
            case 18://tutorial item burn
                CurrentStep = 18;
                ActiveTutorial(step);
                break;
            case 19://tutorial bin
                CurrentStep = 19;
                ActiveTutorial(step);
                break;
            case 20:
                CurrentStep = 20;
                ActiveTutorial(step);
                break;
            case 21:
                CurrentStep = 21;
                ActiveTutorial(step);
                break;
            case 22:
                CurrentStep = 22;
                ActiveTutorial(step);
                break;
            case 23:
                CurrentStep = 23;
                ActiveTutorial(step);
                break;
            case 24:
                CurrentStep = 24;
                ActiveTutorial(step);
                break;
            case 25:
                CurrentStep = 25;
                ActiveTutorial(step);
                break;
        }
    }


/// <summary>
/// number must be a valid index; Tutorial[number] is read before any other panel is hidden. Every
/// other panel is then turned off, so exactly one is left visible.
/// </summary>
public void ActiveTutorial(int number)
    {
        Tutorial[number].SetActive(true);
        for (int i = 0; i < Tutorial.Length; i++)
            if (i != number) Tutorial[i].SetActive(false);
    }
    /// <summary>
    /// Same effect as FinishTutorial("TutorialDay1").
    /// </summary>
    public void FinishTutorialDay1()
    {
        isTutorial = false;
        gameObject.SetActive(false);
        PlayerPrefs.SetInt("TutorialDay1", 1);
    }
    /// <summary>
    /// Writing the key makes HasTutorial(style) return false, so Start skips this tutorial on later
    /// loads.
    /// </summary>
    public void FinishTutorial(string style)
    {
        isTutorial = false;
        gameObject.SetActive(false);
        PlayerPrefs.SetInt(style, 1);
    }
	public void ClickCoin(){
	}
	/// <summary>
	/// Only the presence of the key is checked, not the stored value, so true means the tutorial
	/// has not been finished yet.
	/// </summary>
	public static bool HasTutorial(string style)
	{
		if (!PlayerPrefs.HasKey (style)) {
			return true;
		} else {
			return false;
		}

	}
}

/// <summary>
/// Converts its configured step into a tutorial key and ends that tutorial through
/// TutorialController.instance.
/// </summary>
public class TutorialOff : MonoBehaviour
{
    public int step;
    private string styleStep;
    void Start()
    {

    }
    void OffTutorial()
    {
        // These step numbers follow this component's own numbering, not the case numbers used by
        // SetStep. A step outside 12–18 leaves styleStep unchanged before it is passed on.
        switch (step)
        {
            case 12:
                styleStep = "TutorialDay2";
                break;
            case 13:
                styleStep = "TutorialTimer";
                break;
            case 14:
                styleStep = "TutorialHeart";
                break;
            case 15:
                styleStep = "TutorialGem";
                break;
            case 16:
                styleStep = "TutorialCustomerHungry";
                break;
            case 17:
                styleStep = "TutorialItemBurn";
                break;
            case 18:
                styleStep = "TutorialBin";
                break;
        }
        TutorialController.instance.FinishTutorial(styleStep);
    }
}
