/*
 * Lets a UI item be dragged with the mouse and snaps it back to where it started when released,
 * exposing the dragged object through a static field.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragFood : MonoBehaviour,IDragHandler,IBeginDragHandler,IEndDragHandler
{
 public static GameObject  itemBeingDragged;
    Vector3 startPosition;
    CanvasGroup cvGroup;
    // Use this for initialization
    void Start ()
    {
        cvGroup = GetComponent<CanvasGroup>();
    }
	
	void Update ()
    {
	
	}

    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
        startPosition = gameObject.transform.position;
        // Turning off raycast blocking lets drop targets under the dragged item receive pointer
        // events.
        cvGroup.blocksRaycasts = false;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        itemBeingDragged = null;
        cvGroup.blocksRaycasts = true;
        transform.position = startPosition;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Depth 10 places the item 10 units in front of the main camera.
        Vector3 v3=  new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
        transform.position = Camera.main.ScreenToWorldPoint(v3);
    }
}
