using com.think.messages;

/// <summary>
/// The list of the account's players on the servers (scene 50124).
/// </summary>
public class PlayerListView : SceneViewer
{
    public ServerListResponse Response { get; set; }
}
