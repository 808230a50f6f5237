using com.think.messages;

/// <summary>
/// The army advisers (scene 60221).
/// </summary>
public class Adviser3View : SceneViewer
{
    public ArmyAdviserListResponse AdviserListResponse { get; set; }

    public QianDaoArmyAdviserListResponse QianDaoAdviserListResponse { get; set; }
}
