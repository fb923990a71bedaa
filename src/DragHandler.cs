using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Sits on the Leaf and Stone prefabs and holds the piece being dragged, for Slots.OnDrop to read.
/// </summary>
public class DragHandler : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    public static GameObject itembeingdragged;

    public void OnBeginDrag(PointerEventData eventData)
    {
        itembeingdragged = gameObject;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        itembeingdragged = null;
    }
}
