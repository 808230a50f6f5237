using com.think.messages;

/// <summary>
/// The country election (scene 60805).
/// </summary>
public class CountryElectionViewer : SceneViewer
{
    public ClanVoteListResponse Response { get; set; }
}
