using UnityEngine;
using UnityEngine.UI;

// The combo popup made from Prefab/Combo: shows "Combo xN" for a moment, then goes;
// a popup whose number was cleared by a bigger combo goes at once.
public class ComboController : MonoBehaviour
{
	public Text txtCombo;
	public int numberCombo;
	public float timeShow = 1f;

	void Start()
	{
		txtCombo.text = "Combo x" + numberCombo;
		transform.localScale = Vector3.zero;
		LeanTween.scale(gameObject, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
		Destroy(gameObject, timeShow);
	}

	void Update()
	{
		if (numberCombo == 0)
		{
			Destroy(gameObject);
		}
	}
}
