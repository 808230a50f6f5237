using com.think.messages;

/// <summary>
/// The ordnance exchange (scene 60027).
/// </summary>
public class WeiPaiViewScript1 : SceneViewer
{
    public ListExchangeOrdnanceResponse Response { get; set; }
}
