using UnityEngine;
using com.think.messages;

/// <summary>
/// The star upgrade screen: the star bag and the cells stars are dropped on.
/// </summary>
public class GeneralStarUpgradeViewer : SceneViewer
{
    public GeneralStarPackage starPackage;

    public PlayerStarBagResponse StarList
    {
        set { starPackage.playerStarBag = value.StarBagList; }
    }

    public StarBagResponse StarBag
    {
        set { starPackage.StarBag = value; }
    }

    public StarDetailResponse StarDetail { get; set; }

    /// <summary>
    /// Places the dropped star in the cell.
    /// </summary>
    public void OperationStar(GeneralStarItem item, GeneralStarCell cell)
    {
        item.transform.parent = cell.transform;
        item.transform.localPosition = Vector3.zero;
    }
}
