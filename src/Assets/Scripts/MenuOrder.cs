/*
 * Marks one food icon of an order as done: it swaps in the done sprite, pops the icon to 1.2
 * scale, then shrinks it to nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuOrder : MonoBehaviour {
	public Image[] listFood;
	public void SetDone(int id)
	{
		if (listFood != null) {
			listFood [id].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Order/done_order");
			listFood [id].GetComponent<Image> ().SetNativeSize ();
			LeanTween.scale (listFood [id].gameObject, new Vector3 (1.2f, 1.2f, 1), 0.4f).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
				// Checks that the icon still exists, since it may be destroyed during the first
				// 0.4 s tween.
				if(listFood [id]){
					LeanTween.scale (listFood [id].gameObject, Vector3.zero, 1.5f).setEase (LeanTweenType.easeInBack).setOnComplete (() => {
					});
				}
			});
		}
	}
}
