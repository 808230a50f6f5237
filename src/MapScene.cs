using com.think.messages;

/// <summary>
/// The world map (scene 50110).
/// </summary>
public class MapScene : SceneViewer
{
    public OpenWorldMapResponse worldMapResponse;

    public WorldCollectResponse CollectResponse { get; set; }

    public WorldCollectListResponse CollectListResponses { get; set; }
}
