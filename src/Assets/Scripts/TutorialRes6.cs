/*
 * Runs the two-day scripted tutorial for levels 201 and 202. OnEnable records itself as the static
 * instance and picks the first round pan, square pan, burger dish and hotdog dish from GameManage.
 * Start then begins at step 0 or step 8 if that day's PlayerPrefs key is absent. Other code
 * advances it through SetStep, and FinishTutorial hides it and saves the key. CurrentStep and
 * isTutorial are static, so other scripts read them without a reference.
 */
using UnityEngine;

public class TutorialRes6 : MonoBehaviour {

	public static TutorialRes6 instance;
	public static int CurrentStep;
	public static bool isTutorial;
	/// <summary>
	/// Holds one panel per step. Steps index this array directly, so it needs at least 14 entries
	/// for steps 0 to 13.
	/// </summary>
	public GameObject[] Tutorial;
	public GameObject btnPanT1, btnPanV1, btnDish1, btnDish2, starAnim;

	void OnEnable ()
	{
		instance = this;
		// These fields are replaced by the pans and dishes found in GameManage whenever the object
		// is enabled.
		btnPanT1 = GameManage.instance.Round_Pan[0];
		btnPanV1 = GameManage.instance.Square_Pan[0];
		btnDish1 = GameManage.instance.ListDish_Bugger[0];
		btnDish2 = GameManage.instance.ListDish_Hotdog[0];
	}

	void Start () {
		// If neither day applies at level 201 or 202, for example when the key already exists, the
		// object stays active and isTutorial is left as it was.
		if(HasTutorial("TutorialRes6Day1") && GameSetting.Num_Levels == 201)
		{
			isTutorial = true;
			SetStep(0);
		}
		else if (GameSetting.Num_Levels == 202 && HasTutorial("TutorialRes6Day2")) {
			isTutorial = true;
			SetStep (8);
		}
		else if (GameSetting.Num_Levels > 202)
		{
			isTutorial = false;
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Steps 0 to 13 are handled. Any other value only updates CurrentStep and changes no panel.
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
			// Clones the real round pan into the step panel at the pan's own local position, so
			// the copy lines up over the original.
			GameObject PannaT1 = (GameObject)Instantiate (btnPanT1);
			PannaT1.transform.SetParent (Tutorial [2].transform);
			PannaT1.transform.localScale = Vector3.one;
			PannaT1.transform.localPosition = btnPanT1.transform.localPosition;

			GameObject star = (GameObject)Instantiate (starAnim);
			star.transform.SetParent (PannaT1.transform);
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
			GameObject PannaT1_2 = (GameObject)Instantiate (btnPanT1);
			PannaT1_2.transform.SetParent (Tutorial [4].transform);
			PannaT1_2.transform.localScale = Vector3.one;
			PannaT1_2.transform.localPosition = btnPanT1.transform.localPosition;

			GameObject star1 = (GameObject)Instantiate (starAnim);
			star1.transform.SetParent (PannaT1_2.transform);
			star1.transform.localScale = Vector3.one;
			star1.transform.localPosition = Vector3.zero;
			break;

		case 5:
			CurrentStep = 5;
			// Keeps step 4's panel showing and only reveals its hand pointer, so step 5 does not
			// call ActiveTutorial.
			Tutorial [4].transform.FindChild("hand/Image").gameObject.SetActive(true);
			break;

		case 6:
			CurrentStep = 6;
			ActiveTutorial(step);
			break;
		case 7:
			CurrentStep = 7;
			ActiveTutorial(step);
			DragOderFood6 dragOrder = Tutorial[7].transform.FindChild( "btnDish1").GetComponent<DragOderFood6>();
			// Assigns a fixed order id to the tutorial dish, then pulses it to 1.2 by 1.1 and back
			// to draw attention.
			dragOrder.idFood = 40002;
			LeanTween.scale (dragOrder.gameObject, new Vector3(1.2f,1.1f,1f), 0.3f).setEase (LeanTweenType.easeInBack).setOnComplete (()=> {
				LeanTween.scale (dragOrder.gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
			});
			// Clears the completion flags on the real round pan.
			btnPanT1.GetComponent<DragButton6> ().CheeseComplete = false;
			btnPanT1.GetComponent<DragButton6> ().BurritoComplete = false;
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
			GameObject PannaV1 = (GameObject)Instantiate (btnPanV1);
			PannaV1.transform.SetParent (Tutorial [11].transform);
			PannaV1.transform.localScale = Vector3.one;
			PannaV1.transform.localPosition = btnPanV1.transform.localPosition;
			break;

		case 12:
			CurrentStep = 12;
			// Like step 5, reuses step 11's panel and only reveals its hand pointer.
			Tutorial [11].transform.FindChild("hand/Image").gameObject.SetActive(true);
			break;

		case 13:
			CurrentStep = 13;
			ActiveTutorial(step);
			DragOderFood6 dragOrderTaco = Tutorial[13].transform.FindChild( "btnDish2").GetComponent<DragOderFood6>();
			dragOrderTaco.idFood = 40007;
			LeanTween.scale (dragOrderTaco.gameObject, new Vector3(1.2f,1.1f,1f), 0.3f).setEase (LeanTweenType.easeInBack).setOnComplete (()=> {
				LeanTween.scale (dragOrderTaco.gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
			});
			// Clears the meat flag on the real square pan before the taco dish step.
			btnPanV1.GetComponent<DragButton6>().MeatCompletel = false;
			break;
		}
	}


	/// <summary>
	/// Turns on the chosen panel and turns off every other one. An index outside the array throws.
	/// </summary>
	public void ActiveTutorial(int number)
	{
		Tutorial[number].SetActive(true);

		for (int i = 0; i < Tutorial.Length; i++)
		{
			if(i!=number)
				Tutorial[i].SetActive(false);
		}
	}

	public void FinishTutorial(string style)
	{
		isTutorial = false;
		gameObject.SetActive (false);
		// Writes the key that HasTutorial checks, so that day's tutorial does not start again on
		// later visits.
		PlayerPrefs.SetInt (style, 1);
	}


	/// <summary>
	/// Returns true when the key has never been saved, meaning the tutorial has not been finished
	/// yet.
	/// </summary>
	public static bool HasTutorial(string style)
	{
		if (!PlayerPrefs.HasKey (style)) {
			return true;
		}
		return false;
	}
}
