using com.think.messages;

/// <summary>
/// The shop (scene 60227).
/// </summary>
public class ShopView : SceneViewer
{
    public StoreListResponse Response { get; set; }

    public StoreResponse UpdateSingle { get; set; }
}
