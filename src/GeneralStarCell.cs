/*
 * Drop target that passes a dropped GeneralStarItem and this cell to MParnt.OperationStar. Other
 * dropped objects are ignored.
 */
using UnityEngine;

public class GeneralStarCell : MonoBehaviour, IDroppable {
    public GeneralStarUpgradeViewer MParnt;
    public byte CellType;

    public void OnDrop(GameObject go)
    {
        GeneralStarItem dragItem = go.GetComponent<GeneralStarItem>();
        if (dragItem != null)
        {
            MParnt.OperationStar(dragItem, this);
        }
    }
}
