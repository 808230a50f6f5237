using com.think.messages;

/// <summary>
/// The server list screen (scene 60030).
/// </summary>
public class ServerViewScript : SceneViewer
{
    public ServerListResponse Response { get; set; }
}
