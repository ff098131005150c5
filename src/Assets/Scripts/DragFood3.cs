/*
 * Lets a UI item follow the pointer and snap back when released. Beginning a drag records the
 * start position, publishes the object in itemBeingDragged and stops it blocking raycasts. While
 * dragging, it sits 10 units in front of the main camera under the mouse, and ending the drag
 * undoes all of this.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DragFood3 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
	/// <summary>
	/// Static, so any code can see the single item being dragged; it is null between drags.
	/// </summary>
	public static GameObject itemBeingDragged;
	private Vector3 startPosition;
	private CanvasGroup cvGroup;
	
	// Use this for initialization
	void Start ()
	{
		cvGroup = GetComponent<CanvasGroup> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	#region IBeginDragHandler implementation
	
	public void OnBeginDrag (PointerEventData eventData)
	{
		itemBeingDragged = gameObject;
		startPosition = gameObject.transform.position;
		// Lets drop targets under the item receive the pointer while it moves.
		cvGroup.blocksRaycasts = false;
	}
	
	#endregion
	
	#region IEndDragHandler implementation
	
	public void OnEndDrag (PointerEventData eventData)
	{
		if (TutorialRes3.isTutorial)
		{
			TutorialRes3.instance.SetStep(7);
		}
		itemBeingDragged=null;
		cvGroup.blocksRaycasts = true;
		// The item always returns to its start, so any effect of the drop must come from whatever
		// received it.
		transform.position = startPosition;
	}
	
	#endregion
	
	#region IDragHandler implementation
	
	public void OnDrag (PointerEventData eventData)
	{
		Vector3 screenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f);
		transform.position = Camera.main.ScreenToWorldPoint(screenPoint);
	}

	#endregion
}
