/*
 * Each time this object is enabled, it registers itself as the static instance and switches on
 * food and machine objects according to the levels in GameSetting. On Start it places a tutorial
 * overlay under itself when TutorialController reports that tutorial.
 */
using UnityEngine;

public class FoodManage1 : MonoBehaviour 
{
	public static FoodManage1 instance;
	public GameObject taco;
	public GameObject meat;
	public GameObject guacaole;
	public GameObject chilli;
	public GameObject yorgurt;

	public GameObject MachineNacho;
	public GameObject NachoTable;


	void OnEnable () 
	{
		print ("GameSetting.FoodID1 =" + GameSetting.FoodID1 + "GameSetting.FoodID2= " + GameSetting.FoodID2);
		instance = this;
		// Levels build on each other: 2 shows guacaole, 3 adds chilli and 4 adds yorgurt. Level 1
		// or any other value shows none of the three. This method only switches objects on and
		// never off.
		switch (GameSetting.FoodID1) 
		{
		case 1:
			break;
		case 2:
			guacaole.SetActive (true);
			break;
		case 3:
			guacaole.SetActive (true);
			chilli.SetActive (true);
			break;
		case 4:
			guacaole.SetActive (true);
			chilli.SetActive (true);
			yorgurt.SetActive (true);
			break;
		default:
			break;
		}
		if (GameSetting.FoodID2 >= 1) 
		{
			taco.SetActive (true);
			meat.SetActive (true);
		}
		if (GameSetting.FoodID3 == 1) {
			MachineNacho.SetActive (true);
			NachoTable.SetActive (true);
		}

	}
	void Start()
	{
		if (TutorialController.HasTutorial ("TutorialRes2Day2")) {
			GameObject prfabTutorial = Instantiate (Resources.Load ("Prefab/Tutorial/TutorialRes2"),Vector3.one, Quaternion.identity) as GameObject;
			prfabTutorial.transform.SetParent (this.transform);
			prfabTutorial.name = "TutorialRes2";
			prfabTutorial.transform.localScale = Vector3.one;
			// Zero offsets make the overlay fill its parent rect.
			prfabTutorial.GetComponent<RectTransform> ().offsetMin = new Vector2 (0f, 0f);
			prfabTutorial.GetComponent<RectTransform> ().offsetMax = new Vector2 (0f, 0f);
			prfabTutorial.SetActive (true);
		}
	}
}
