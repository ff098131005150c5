/*
 * This runs a numbered tutorial by showing one panel of the Tutorial array at a time. Start picks
 * the entry point: step 0 if the day-1 key is absent and the level is 71–120, step 8 at level 72
 * if the day-2 key is absent, and self-deactivation above 72. Start enters only at step 0 or 8,
 * and higher steps come from calls to the public SetStep through the static instance. Some steps
 * clone pan buttons cached from GameManage into the panel or reset DragButton3 completion flags.
 * FinishTutorial stores the key that HasTutorial checks.
 */
using UnityEngine;

public class TutorialRes3 : MonoBehaviour {
	public static TutorialRes3 instance;

	public GameObject[] Tutorial;
	public static int CurrentStep;

	public static bool isTutorial;

	public GameObject btnPanT1;
	public GameObject btnPanV1;
	public GameObject btnDish1;
	public GameObject btnDish2;

	public GameObject starAnim;

	/// <summary>
	/// OnEnable runs before Start, so the cached buttons are set before SetStep(0) or SetStep(8).
	/// It needs GameManage.instance to exist and each list to have at least one element.
	/// </summary>
	void OnEnable()
	{
		instance = this;
		btnPanT1 = GameManage.instance.Round_Pan[0];
		btnPanV1 = GameManage.instance.Square_Pan[0];
		btnDish1 = GameManage.instance.ListDish_Bugger[0];
		btnDish2 = GameManage.instance.ListDish_Hotdog[0];
	}

	// Use this for initialization
	void Start () {
		// The day-1 test comes first. At level 72 with both keys absent, step 0 wins. At level 71
		// with day 1 done, no branch matches and the object stays active.
		if(TutorialRes3.HasTutorial("TutorialRes3Day1") && GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121)
		{
			isTutorial = true;
			SetStep (0);
		}
		else if(GameSetting.Num_Levels == 72 && TutorialRes3.HasTutorial("TutorialRes3Day2"))
		{
			isTutorial = true;
			SetStep (8);
		}
		else if(GameSetting.Num_Levels > 72)
		{
			isTutorial = false;
			gameObject.SetActive(false);
		}
	}
	
	public void SetStep(int step)
	{		
		// CurrentStep is stored before the switch, so a step outside 0–13 is recorded but changes
		// no panel.
		CurrentStep = step;
		switch(step)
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
			// dat
			CurrentStep = 2;
			ActiveTutorial(step);

			// The clone reuses the real pan's localPosition value, but under the step panel's
			// transform.
			GameObject pan2 = Instantiate(btnPanT1) as GameObject;
			pan2.transform.SetParent(Tutorial[2].transform);
			pan2.transform.localScale = Vector3.one;
			pan2.transform.localPosition = btnPanT1.transform.localPosition;

			GameObject star = Instantiate(starAnim) as GameObject;
			star.transform.SetParent(pan2.transform);
			star.transform.localScale = Vector3.one;
			star.transform.localPosition = Vector3.zero;
			break;
		case 3:
			CurrentStep = 3;
			ActiveTutorial(step);
			break;
		case 4:
			// dat
			CurrentStep = 4;
			ActiveTutorial(step);

			GameObject pan4 = Instantiate(btnPanT1) as GameObject;
			pan4.transform.SetParent(Tutorial[4].transform);
			pan4.transform.localScale = Vector3.one;
			pan4.transform.localPosition = btnPanT1.transform.localPosition;

			GameObject star2 = Instantiate(starAnim) as GameObject;
			star2.transform.SetParent(pan4.transform);
			star2.transform.localScale = Vector3.one;
			star2.transform.localPosition = Vector3.zero;
			break;
		case 5:
			CurrentStep = 5;
			// Step 5 does not switch panels. It reveals the hand image inside the step-4 panel, so
			// the cloned pan stays visible.
			Tutorial[4].transform.FindChild("hand/Image").gameObject.SetActive(true);
			break;
		case 6:
			CurrentStep = 6;
			ActiveTutorial(step);
			break;
		case 7:
			CurrentStep = 7;
			ActiveTutorial(step);
			DragOderFood3 dragOrder = Tutorial[7].transform.FindChild("btnDish1").GetComponent<DragOderFood3>();
			// The dish clone gets a fixed idFood before its 0.6s pulse.
			dragOrder.idFood = 10002;
			LeanTween.scale(dragOrder.gameObject, new Vector3(1.2f,1.1f,1f),0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
				LeanTween.scale(dragOrder.gameObject, Vector3.one,0.3f).setEase(LeanTweenType.easeOutBack);});

			// This clears flags on the real pan, not the clone, so its cheese and burrito states
			// are reset.
			btnPanT1.GetComponent<DragButton3>().CheeseComplete = false;
			btnPanT1.GetComponent<DragButton3>().BurritoComplete = false;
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
			GameObject pan = Instantiate(btnPanV1) as GameObject;
			pan.transform.SetParent(Tutorial[11].transform);
			pan.transform.localScale = Vector3.one;
			// Unlike steps 2 and 4, this clone uses a fixed local position instead of copying the
			// original's.
			pan.transform.localPosition = new Vector3(343.4f,-195.6f,0);
			break;			
		case 12:
			CurrentStep = 12;
			// As in step 5, this only shows the hand inside the step-11 panel.
			Tutorial[11].transform.FindChild("hand/Image").gameObject.SetActive(true);
			break;
		case 13:
			CurrentStep = 13;
			ActiveTutorial(step);
			DragOderFood3 dragOrderTaco = Tutorial[13].transform.FindChild("btnDish2").GetComponent<DragOderFood3>();
			dragOrderTaco.idFood = 10007;
			LeanTween.scale(dragOrderTaco.gameObject, new Vector3(1.2f,1.1f,1f),0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{
				LeanTween.scale(dragOrderTaco.gameObject, Vector3.one,0.3f).setEase(LeanTweenType.easeOutBack);});

			btnPanV1.GetComponent<DragButton3>().MeatCompletel = false;
			break;
		}
	}

	public void ActiveTutorial(int number)
	{
		// The number must be a valid index into Tutorial, otherwise this throws before any panel
		// is hidden.
		Tutorial[number].SetActive(true);

		for(int i=0; i<Tutorial.Length; i++)
		{
			if(i != number)
			{
				Tutorial[i].SetActive(false);
			}
		}
	}

	public void FinishTutorial(string style)
	{
		isTutorial = false;
		gameObject.SetActive(false);
		PlayerPrefs.SetInt(style,1);
	}

	/// <summary>
	/// This returns true while the key is absent, meaning the tutorial is still pending. Only the
	/// key's presence is checked, not the 1 stored by FinishTutorial.
	/// </summary>
	public static bool HasTutorial(string style)
	{
		if (!PlayerPrefs.HasKey (style)) {
			return true;
		}
		return false;
	}
}
