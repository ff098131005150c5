/*
 * Each time the object is enabled, replaces the glass image with the third restaurant's tea sprite
 * for its second-soda upgrade level.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlassControl3 : MonoBehaviour
{
    [SerializeField]
    private Image imageGlass;
    
    void OnEnable()
    {   
		imageGlass.sprite = Resources.Load<Sprite>("Restaurant3/Up"+GameSetting.R3_Soda2Up+"/tea0");
    }
}
