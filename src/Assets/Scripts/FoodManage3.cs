/*
 * Shows the restaurant-3 kitchen items that match saved unlock levels and registers itself as the
 * static instance. Start then adds the restaurant-3 tutorial prefab, stretched to fill this
 * transform, when the tutorial check passes.
 */
using UnityEngine;

public class FoodManage3 : MonoBehaviour {

	public static FoodManage3 instance;
	public GameObject taco;
	public GameObject meat;
	public GameObject guacaole;
	public GameObject chilli;
	public GameObject yorgurt;
	public GameObject MachineNacho;
	public GameObject NachoTable;


	void OnEnable(){
		print ("GameSetting.FoodID1 ="+GameSetting.FoodID1+"GameSetting.FoodID2= "+GameSetting.FoodID2);
		instance = this;
		// The cases build on each other, so case 3 shows guacaole and chilli. Case 1 and unlisted
		// values leave all three objects as they are, because nothing here deactivates them.
		switch (GameSetting.FoodID1) {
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
		}
		if (GameSetting.FoodID2 >= 1) {
			taco.SetActive (true);
			meat.SetActive (true);
		}
		if (GameSetting.FoodID3 == 1) {
			MachineNacho.SetActive (true);
			NachoTable.SetActive (true);
		}
	}

	void Start(){
		if (TutorialController.HasTutorial ("TutorialRes3Day2")) {
			GameObject go = Instantiate (Resources.Load ("Prefab/Tutorial/TutorialRes3"), Vector3.one, Quaternion.identity) as GameObject;
			go.transform.SetParent (transform);
			go.name = "TutorialRes3";
			go.transform.localScale = Vector3.one;
			go.GetComponent<RectTransform> ().offsetMin = new Vector2 (0, 0);
			go.GetComponent<RectTransform> ().offsetMax = new Vector2 (0, 0);
			go.SetActive (true);
		}

	}
}
