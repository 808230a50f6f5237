using com.think.messages;

/// <summary>
/// The clan ranking (scene 60801).
/// </summary>
public class OfficerArenaViewer : SceneViewer
{
    public ClanRankingListResponse Response { get; set; }
}
