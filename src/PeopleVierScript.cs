/*
 * Holds the team dungeon screen's responses and its player list component; the single dungeon
 * response and the deleted dungeon id are set only through the two methods.
 */
using com.think.messages;

/// <summary>
/// The team dungeons (scene 60047).
/// </summary>
public class PeopleVierScript : SceneViewer
{
    public TeamListScript teamList;

    public PersonsDungeonListResponse Response { get; set; }

    public PersonsDungeonUpdateNumberResponse DungeonUpdateNumberResponse { get; set; }

    public PersonsDungeonResponse PersonsDungeon { get; private set; }

    public int DeletedDungeonId { get; private set; }

    public void UpdatePersonsDungeonResponse(PersonsDungeonResponse r) { PersonsDungeon = r; }

    /// <summary>
    /// Keeps only the id of the latest deleted dungeon; a later call overwrites it.
    /// </summary>
    public void DelPersonsDungeonResponse(int dungeonInstanceId) { DeletedDungeonId = dungeonInstanceId; }
}
