using com.think.messages;

/// <summary>
/// The country fight skills (scene 60907).
/// </summary>
public class CountryFightSkillViewer : SceneViewer
{
    public ClanFightPlayerBuffResponse BuffResponse { get; set; }
}
