/*
 * Runs restaurant 5's two-day tutorial as numbered steps, each a panel in Tutorial. On enable it
 * takes the first round pan, square pan, burger dish and hotdog dish from GameManage. Start picks
 * the first step from the level number and the PlayerPrefs flags. SetStep shows one step's panel
 * and for some steps adds clones of the pans. FinishTutorial closes the object and stores the flag
 * that HasTutorial reads.
 */
using UnityEngine;

public class TutorialRes5 : MonoBehaviour
{
	public static TutorialRes5 instance;

	public GameObject[] Tutorial;

	/// <summary>
	/// Static, so the step and the flag can be read without the instance, and they outlive the
	/// object.
	/// </summary>
	public static int CurrentStep;
	public static bool isTutorial;

	public GameObject btnPanT1;
	public GameObject btnPanV1;
	public GameObject btnDish1;
	public GameObject btnDish2;

	public GameObject starAnim;
	/// <summary>
	/// Needs GameManage.instance set and each of its four pan and dish arrays non-empty; it takes
	/// them again on every enable.
	/// </summary>
	void OnEnable ()
	{
		instance = this;

		btnPanT1 = GameManage.instance.Round_Pan [0];
		btnPanV1 = GameManage.instance.Square_Pan [0];
		btnDish1 = GameManage.instance.ListDish_Bugger [0];
		btnDish2 = GameManage.instance.ListDish_Hotdog [0];
	}

	void Start ()
	{
		// Level 161 with Day1 unseen starts at step 0, level 162 with Day2 unseen starts at step
		// 8, and levels above 162 close the object. Any other case leaves the object open and
		// isTutorial as it was.
		if (HasTutorial ("TutorialRes5Day1") && GameSetting.Num_Levels == 161) {
			isTutorial = true;
			SetStep (0);
		} else if (GameSetting.Num_Levels == 162 && HasTutorial ("TutorialRes5Day2")) {
			isTutorial = true;
			SetStep (8);
		} else if (GameSetting.Num_Levels > 162) {
			isTutorial = false;
			gameObject.SetActive (false);
		}
	}

	public void SetStep (int step)
	{
		// Set before the switch, so a step with no case is still recorded even though nothing is
		// shown.
		CurrentStep = step;
		switch (step) {
		case 0:
			CurrentStep = 0;
			ActiveTutorial (step);
			break;

		case 1:
			CurrentStep = 1;
			ActiveTutorial (step);
			break;

		case 2:
			CurrentStep = 2;
			ActiveTutorial (step);
			GameObject btn1 = Instantiate (btnPanT1) as GameObject;
			btn1.transform.SetParent (Tutorial [2].transform);
			// SetParent with one argument keeps world scale and position, so the clone's local
			// scale and position are set again to match the real pan.
			btn1.transform.localScale = Vector3.one;
			btn1.transform.localPosition = btnPanT1.transform.localPosition;
			GameObject star1 = Instantiate (starAnim) as GameObject;
			star1.transform.SetParent (btn1.transform);
			star1.transform.localScale = Vector3.one;
			star1.transform.localPosition = Vector3.zero;
			break;

		case 3:
			CurrentStep = 3;
			ActiveTutorial (step);
			break;

		case 4:
			CurrentStep = 4;
			ActiveTutorial (step);
			GameObject btn2 = Instantiate (btnPanT1) as GameObject;
			btn2.transform.SetParent (Tutorial [4].transform);
			btn2.transform.localScale = Vector3.one;
			btn2.transform.localPosition = btnPanT1.transform.localPosition;

			GameObject star2 = Instantiate (starAnim) as GameObject;
			star2.transform.SetParent (btn2.transform);
			star2.transform.localScale = Vector3.one;
			star2.transform.localPosition = Vector3.zero;

			Animator anim = btn2.transform.FindChild ("Burrito").GetComponent<Animator> ();
			anim.enabled = true;
			anim.SetTrigger ("CookBurrito");
			break;

		case 5:
			CurrentStep = 5;
			// No ActiveTutorial here: step 4's panel stays open and only its hand image is shown.
			// Step 12 does the same with panel 11.
			Tutorial [4].transform.FindChild ("hand/Image").gameObject.SetActive (true);
			break;

		case 6:
			CurrentStep = 6;
			ActiveTutorial (step);
			break;

		case 7:
			CurrentStep = 7;
			ActiveTutorial (step);
			DragOderFood5 dragOrder = Tutorial [7].transform.FindChild ("btnDish1").GetComponent<DragOderFood5> ();
			dragOrder.idFood = 30002;
			LeanTween.scale (dragOrder.gameObject, new Vector3 (1.2f, 1.1f, 1f), 0.3f).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
				LeanTween.scale (dragOrder.gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutBack);
			});
			// These flags are cleared on the real pan, not on the clone.
			btnPanT1.GetComponent<DragButton5> ().CheeseComplete = false;
			btnPanT1.GetComponent<DragButton5> ().BurritoComplete = false;
			break;

		case 8:
			CurrentStep = 8;
			ActiveTutorial (step);
			break;

		case 9:
			CurrentStep = 9;
			ActiveTutorial (step);
			break;

		case 10:
			CurrentStep = 10;
			ActiveTutorial (step);
			break;

		case 11:
			CurrentStep = 11;
			ActiveTutorial (step);
			GameObject btn3 = Instantiate (btnPanV1) as GameObject;
			btn3.transform.SetParent (Tutorial [11].transform);
			btn3.transform.localScale = Vector3.one;
			btn3.transform.localPosition = btnPanV1.transform.localPosition;
			break;

		case 12:
			CurrentStep = 12;
			Tutorial [11].transform.FindChild ("hand/Image").gameObject.SetActive (true);
			break;

		case 13:
			CurrentStep = 13;
			ActiveTutorial (step);
			DragOderFood5 dragOrderTaco = Tutorial [13].transform.FindChild ("btnDish2").GetComponent<DragOderFood5> ();
			dragOrderTaco.idFood = 30007;
			LeanTween.scale (dragOrderTaco.gameObject, new Vector3 (1.2f, 1.1f, 1f), 0.3f).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
				LeanTween.scale (dragOrderTaco.gameObject, Vector3.one, 0.3f).setEase (LeanTweenType.easeOutBack);
			});
			btnPanV1.GetComponent<DragButton5> ().MeatCompletel = false;
			break;

		default:
			break;
		}
	}

	/// <summary>
	/// Step 13 needs at least 14 panels in Tutorial.
	/// </summary>
	public void ActiveTutorial (int number)
	{
		Tutorial [number].SetActive (true);
		for (int i = 0; i < Tutorial.Length; i++) {
			if (i != number) {
				Tutorial [i].SetActive (false);
			}
		}
	}

	public void FinishTutorial (string style)
	{
		isTutorial = false;
		gameObject.SetActive (false);
		PlayerPrefs.SetInt (style, 1);
	}

	public static bool HasTutorial (string style)
	{
		// Only the key's presence counts: any stored value, 0 included, marks the tutorial as
		// seen.
		return !PlayerPrefs.HasKey (style);
	}
}
