/*
 * Keeps the harem screen's four responses: the harem, its list, and an operation's single and list
 * results.
 */
using com.think.messages;

/// <summary>
/// The harem (scene 60035).
/// </summary>
public class HouGongViewScript : SceneViewer
{
    public HaremResponse HarmRes { get; set; }

    public HaremListResponse Response { get; set; }

    public HaremOperateResponse OperateResponse { get; set; }

    public HaremOperateListResponse OperateListResponse { get; set; }
}
