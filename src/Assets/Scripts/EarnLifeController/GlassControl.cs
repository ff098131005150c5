using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Utility;

public class GlassControl : MonoBehaviour
{
    [SerializeField]
    private Image imageGlass;
    
    void OnEnable()
    {
		imageGlass.sprite = Resources.Load<Sprite>("Upgrade/Up"+GameSetting.SodaUp+"/glass0");
    }
}
