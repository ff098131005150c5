/*
 * Lets a UI item follow the pointer while it is dragged and snaps it back to its start when
 * released. During the drag, the static itemBeingDragged exposes it to drop targets, and its
 * raycasts are off so targets underneath receive the drop.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DragFood6 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public static GameObject itemBeingDragged;
    Vector3 startPosition;
    CanvasGroup cvGroup;

    void Start()
    {
        cvGroup = GetComponent<CanvasGroup>();
    }

    void Update()
    {
     
    }

    #region IBeginDragHandler implementation

    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
        startPosition = gameObject.transform.position;
        // Without this the dragged item itself would block the drop target under the pointer.
        cvGroup.blocksRaycasts = false;
    }

    #endregion

    #region IEndDragHandler implementation

    public void OnEndDrag(PointerEventData eventData)
    {  
        if (TutorialRes6.isTutorial) {
             TutorialRes6.instance.SetStep (7);
         }
        itemBeingDragged = null;
        cvGroup.blocksRaycasts = true;
        // Always returns to the start; any drop result is handled by the receiver.
        this.transform.position = startPosition;
    }

    #endregion

    #region IDragHandler implementation

    public void OnDrag(PointerEventData eventData)
    {
        // z = 10 is the distance in front of the main camera at which the pointer is projected.
        Vector3 vector = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10);
        this.transform.position = Camera.main.ScreenToWorldPoint (vector);
    }

    #endregion
}
