using com.think.messages;

/// <summary>
/// The equipment production screen (scene 60020).
/// </summary>
public class ProductionViewScript : SceneViewer
{
    public ProductionItemInfoScript itemInfo;

    public BagResponse XiLianItem { get; private set; }

    public void OnXiLianItem(BagResponse r) { XiLianItem = r; }
}
