using com.think.messages;

/// <summary>
/// The shops of scenes 60044 and 60072.
/// </summary>
public class ShopViewScript : SceneViewer
{
    public StoreListResponse Response { get; set; }

    public StoreUpdateResponse DeletedShopItem { get; private set; }

    public void DelShopItem(StoreUpdateResponse r) { DeletedShopItem = r; }
}
