/*
 * Stores the exclusive equipment screen's responses, the debris bag, the equipment panel and two
 * sycee store responses, each null until set.
 */
using com.think.messages;

/// <summary>
/// The exclusive equipment (scene 60618).
/// </summary>
public class ExclusiveEquipmentViewScript : SceneViewer
{
    public PlayerDebrisBagResponse PDebrisBagResponse { get; set; }

    public SpecialEquipmentPanelResponse EEquipmentResponse { get; set; }

    public SyceeStoreMainResponse StoreMainResponse { get; set; }

    public SyceeStoreResponse StoreResponse { get; set; }
}
