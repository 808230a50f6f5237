using com.think.messages;

/// <summary>
/// A shop item's details (scene 60228).
/// </summary>
public class ShopItemInfomationView : SceneViewer
{
    public StoreResponse Response { get; set; }
}
