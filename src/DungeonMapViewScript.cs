/*
 * Keeps the new dungeon map's four server responses, each a plain settable property that stays
 * null until assigned.
 */
using com.think.messages;

/// <summary>
/// The new dungeon map (scene 60220).
/// </summary>
public class DungeonMapViewScript : SceneViewer
{
    public DungeonModelResponse MapModeResponse { get; set; }

    public DungeonMapResponse Response { get; set; }

    public DungeonGeneralModelResponse PointModeResponse { get; set; }

    public DungeonGeneralListResponse GeneralListResponse { get; set; }
}
