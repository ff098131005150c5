/*
 * Sets this object's Image sprite once, in Start, from the current level. Levels below 31 use the
 * fried item at the FriedUp tier. Each later band of levels (31–70, 71–120, then steps of 40 up to
 * 280) uses that restaurant's nacho sprite at its own upgrade tier.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fried : MonoBehaviour {
	public int index;


	void OnEnable ()
	{

	}

	void Start(){

			// Bands are checked in order and the first match wins, e.g. level 130 with R4_NachoUp
			// 2 loads "Restaurant4/Up2/nacho". Level 281 or above matches no band and leaves the
			// current sprite.
			if (GameSetting.Num_Levels < 31) { // TẦNG 1
				gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Upgrade/Up" + GameSetting.FriedUp + "/fried");
			} else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71) { // TẦNG 2
				gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Restaurant2/Up" + GameSetting.NachoUp + "/nacho");
			} else if (GameSetting.Num_Levels >= 71 && GameSetting.Num_Levels < 121) { // TẦNG 3
				gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Restaurant3/Up" + GameSetting.R3_NachoUp + "/nacho");

			} else if (GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161) { // TẦNG 4
				gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Restaurant4/Up" + GameSetting.R4_NachoUp + "/nacho");

			} else if (GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201) { // TẦNG 5
				gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_NachoUp + "/nacho");

			} else if (GameSetting.Num_Levels >= 201 && GameSetting.Num_Levels < 241) { // TẦNG 6
				gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_NachoUp + "/nacho");

			} else if (GameSetting.Num_Levels >= 241 && GameSetting.Num_Levels < 281) { // TẦNG 7
				gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_NachoUp + "/nacho");

			}
	}
}
