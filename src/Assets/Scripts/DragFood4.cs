/*
 * Lets a food object be dragged with the pointer and snaps it back to its start when the drag
 * ends. The static itemBeingDragged holds the object while the drag lasts, so other handlers can
 * see it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using UnityEngine.SceneManagement;

public class DragFood4 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public static GameObject itemBeingDragged;
    private Vector3 startPosition;
    private CanvasGroup cvGroup;
    void Start()
    {
        cvGroup = GetComponent<CanvasGroup>();
    }

    void Update()
    {

    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
        startPosition = gameObject.transform.position;
        // Turning off raycast blocking lets the pointer reach drop targets under the dragged
        // object.
        cvGroup.blocksRaycasts = false;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (TutorialRes4.isTutorial)
        {
            TutorialRes4.instance.SetStep(7);
        }
        itemBeingDragged = null;
        cvGroup.blocksRaycasts = true;
        transform.position = startPosition;
    }

    public void OnDrag(PointerEventData eventData)
    {

        // A depth of 10 keeps the object 10 units in front of the main camera.
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f);
        transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
    }
}
