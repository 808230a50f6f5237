using com.think.messages;

/// <summary>
/// The country fight notice (scene 60900).
/// </summary>
public class CountryFightNoticeViewer : SceneViewer
{
    public ClanFightEnterInterfaceResponse Response { get; set; }
}
