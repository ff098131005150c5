/*
 * Each time the object is enabled, replaces the glass image with the second restaurant's tea
 * sprite for the current soda upgrade level.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlassControl1 : MonoBehaviour
{
    [SerializeField]
    private Image imageGlass;
    
    void OnEnable()
    {
		imageGlass.sprite = Resources.Load<Sprite>("Restaurant2/Up"+GameSetting.SodaUp+"/tea0");
    }
}
