/*
 * Holds the tollgate screen's three server responses: the general list, a single tollgate and its
 * fight list.
 */
using com.think.messages;

/// <summary>
/// The tollgates (scene 60071).
/// </summary>
public class TollgateViewScript : SceneViewer
{
    public ThroughDungeonGeneralListResponse Response { get; set; }

    public ThroughDungeonGeneralResponse TollgateResponse { get; set; }

    public ThroughFightListResponse TollgateFightList { get; set; }
}
