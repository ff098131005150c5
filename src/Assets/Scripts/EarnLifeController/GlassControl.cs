/*
 * Each time the object is enabled, replaces the glass image with the soda sprite for the current
 * soda upgrade level.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlassControl : MonoBehaviour
{
    [SerializeField]
    private Image imageGlass;
    
    void OnEnable()
    {
		imageGlass.sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.SodaUp+"/glass0");
    }
}
