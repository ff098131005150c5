/*
 * Lets a UI food item be dragged with the pointer and snaps it back to its start position on
 * release. While it is held, itemBeingDragged exposes it statically and raycast blocking is off,
 * so drop targets under it receive the pointer.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragFood7 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler {
	
	public static GameObject itemBeingDragged;
	private Vector3 startPosition;
	private CanvasGroup cvGroup;
	
	private void Start(){
		cvGroup = this.GetComponent<CanvasGroup>();
	}
	
	
	private void Update(){
		
	}
	
	public void OnBeginDrag(PointerEventData eventData){
		itemBeingDragged = this.gameObject;
		startPosition = this.gameObject.transform.position;
		cvGroup.blocksRaycasts = false;
	}
	
	public void OnEndDrag(PointerEventData eventData){
		if(TutorialRes7.isTutorial)
			TutorialRes7.instance.SetStep(7);
		itemBeingDragged = null;
		cvGroup.blocksRaycasts = true;
		this.transform.position = startPosition;
		
	}
	
	public void OnDrag(PointerEventData eventData){
		// A z of 10 places the item 10 units in front of the main camera.
		Vector3 pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y,10);
		this.transform.position = Camera.main.ScreenToWorldPoint(pos);
		
	}
	
}
