/*
 * Holds the batch wash screen's wash base data, batch wash result and item detail responses, each
 * one set on its own.
 */
using com.think.messages;

/// <summary>
/// The batch wash (SceneID.UPGRADE_XILIAN_ALL).
/// </summary>
public class UpgradeXiLianAllViewer : SceneViewer
{
    public EquipmentWashBaseDataResponse EquipmentWashBaseDataResponse { get; set; }

    public EquipmentBatchWashResponse EquipmentBatchWashResponse { get; set; }

    public ItemDetailResponse ItemDetailResponse { get; set; }
}
