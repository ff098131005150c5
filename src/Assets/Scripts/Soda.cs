/*
 * On each enable, sets this object's Image sprite to the drink for the current level band, at that
 * restaurant's upgrade tier.
 */
using UnityEngine;
using UnityEngine.UI;

public class Soda : MonoBehaviour
{
	 Image imageSoda;
    // Use this for initialization
    void OnEnable()
    {
		imageSoda = gameObject.GetComponent<Image>();
		// Below level 31, tier 1 keeps the existing sprite; SodaUp 3 at level 10 loads
		// "Upgrade/Up3/soda". The later ranges don't overlap, so at most one applies. Level 281
		// and above changes nothing.
		if (GameSetting.SodaUp > 1 && GameSetting.Num_Levels< 31)
        {
            imageSoda.sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.SodaUp + "/soda");
        }
		if(GameSetting.Num_Levels>= 31 && GameSetting.Num_Levels < 71)
			imageSoda.sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.Soda2Up + "/tea");

		if(GameSetting.Num_Levels>= 71 && GameSetting.Num_Levels < 121)
			imageSoda.sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_Soda2Up + "/tea");

		if(GameSetting.Num_Levels>= 121 && GameSetting.Num_Levels < 161)
			imageSoda.sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_Soda2Up + "/tea");

		if(GameSetting.Num_Levels>= 161 && GameSetting.Num_Levels < 201)
			imageSoda.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_Soda2Up + "/tea");

		if(GameSetting.Num_Levels>= 201 && GameSetting.Num_Levels < 241)
			imageSoda.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_Soda2Up + "/tea");
		
		if(GameSetting.Num_Levels>= 241 && GameSetting.Num_Levels < 281)
			imageSoda.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_Soda2Up + "/tea");

    }

	void Start()
	{
		
	}
   


}
