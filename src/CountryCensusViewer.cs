using com.think.messages;

/// <summary>
/// The country fight's end (scene 60908).
/// </summary>
public class CountryCensusViewer : SceneViewer
{
    public ClanFightEndAwardResponse Response { get; set; }
}
