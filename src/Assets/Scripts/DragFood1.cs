/*
 * Lets a UI item be dragged with the pointer and snaps it back to its start position when the drag
 * ends. During a drag the static itemBeingDragged points at the item, and its CanvasGroup stops
 * blocking raycasts so targets underneath still receive the pointer.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Mono.Data.Sqlite;

public class DragFood1 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public static GameObject itemBeingDragged;
    Vector3 startPosition;
    CanvasGroup cvGroup;
    // Use this for initialization
    void Start()
    {
        cvGroup = GetComponent<CanvasGroup>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
        startPosition = gameObject.transform.position;
        // Needs a CanvasGroup on this object, which Start fetches.
        cvGroup.blocksRaycasts = false;
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        if (TutorialRes2.isTutorial)
        {
            // The tutorial moves to step 7 on every drag end, wherever the item was released.
            TutorialRes2.instance.SetStep(7);
        }
        itemBeingDragged = null;
        cvGroup.blocksRaycasts = true;
        transform.position = startPosition;
    }
    public void OnDrag(PointerEventData eventData)
    {
        // The mouse position is projected 10 units in front of the main camera to get the item's
        // world position.
        var TheCorners = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f);
        transform.position = Camera.main.ScreenToWorldPoint(TheCorners);
    }
}
