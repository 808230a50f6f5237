using UnityEngine;

/// <summary>
/// Something a dragged item can be released on. The NGUI camera sends OnDrop with the dragged object.
/// </summary>
public interface IDroppable
{
    void OnDrop(GameObject go);
}
