using com.think.messages;

/// <summary>
/// A clan ranking's details (scene 60802).
/// </summary>
public class OfficerArenaPlayerViewer : SceneViewer
{
    public ClanRankingDetailResponse Response { get; set; }
}
