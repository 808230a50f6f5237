using UnityEngine;

/// <summary>
/// An item that follows the drag it gets from the NGUI camera and can be put back where the drag
/// began.
/// </summary>
public class DraggableItem : MonoBehaviour
{
    Transform startParent;
    Vector3 startPosition;

    public bool SkipDragSelf { get; set; }

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            startParent = transform.parent;
            startPosition = transform.localPosition;
        }
    }

    void OnDrag(Vector2 delta)
    {
        transform.localPosition = transform.localPosition + new Vector3(delta.x, delta.y, 0f);
    }

    /// <summary>
    /// Puts the item back where its drag began.
    /// </summary>
    public void Back()
    {
        if (startParent != null)
        {
            transform.parent = startParent;
            transform.localPosition = startPosition;
        }
    }
}
