/*
 * Lets a UI food item follow the pointer and snaps it back to its start position on release,
 * exposing the dragged object through a static field for drop targets.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragFood5 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public static GameObject itemBeingDragged;
    Vector3 startPosition;
    private CanvasGroup cvGroup;

    void Start()
    {
        cvGroup = this.GetComponent<CanvasGroup>();
    }

    void Update()
    {

    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
        startPosition = gameObject.transform.position;
        // Turning off raycast blocking lets the object under the dragged item receive the drop.
        cvGroup.blocksRaycasts = false;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (TutorialRes5.isTutorial )
        {
            TutorialRes5.instance.SetStep(7);
        }
        itemBeingDragged = null;
        cvGroup.blocksRaycasts = true;


        this.transform.position = startPosition;
    }

    public void OnDrag(PointerEventData eventData)
    {

        // The z of 10 is the distance in front of the camera used by ScreenToWorldPoint.
        Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);

        this.transform.position = Camera.main.ScreenToWorldPoint(mousePoint);
    }
}
