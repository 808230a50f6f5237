using com.think.messages;

/// <summary>
/// The recruit exchange (scene 60083).
/// </summary>
public class RecruitViewScript : SceneViewer
{
    public PlayerRecruitGeneralResponse ExchangeResponse { get; set; }
}
