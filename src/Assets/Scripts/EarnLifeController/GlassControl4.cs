/*
 * Each time the object is enabled, picks a tea sprite for the glass image from the restaurant that
 * the current level number falls in.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlassControl4 : MonoBehaviour
{
    [SerializeField]
    private Image imageGlass;

    void OnEnable()
    {
		// Each restaurant covers a block of 40 levels, from 121 up to 280; level 165, for example,
		// loads Restaurant5's sprite. A level outside 121–280 leaves the sprite unchanged.
		if(GameSetting.Num_Levels >= 121 && GameSetting.Num_Levels < 161)
			imageGlass.sprite = Resources.Load<Sprite>("Restaurant4/Up"+GameSetting.R4_Soda2Up+"/tea0");
		if(GameSetting.Num_Levels >= 161 && GameSetting.Num_Levels < 201)
			imageGlass.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up"+GameSetting.R5_Soda2Up+"/tea0");
		if(GameSetting.Num_Levels >=201 && GameSetting.Num_Levels <241)
			imageGlass.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up"+GameSetting.R6_Soda2Up+"/tea0");
		if(GameSetting.Num_Levels >=241 && GameSetting.Num_Levels <281)
			imageGlass.sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up"+GameSetting.R7_Soda2Up+"/tea0");
	}
}
