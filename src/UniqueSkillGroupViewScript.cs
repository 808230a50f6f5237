using com.think.messages;

/// <summary>
/// The unique skill groups (scene 60040).
/// </summary>
public class UniqueSkillGroupViewScript : SceneViewer
{
    public UniqueSkillResponse Point { get; set; }

    public UniqueSkillGroupResponse Page { get; set; }

    public UniqueSkillListResponse Response { get; set; }
}
