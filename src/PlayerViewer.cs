/*
 * Holds the viewed player's id and detail response; the general's detail is set only through
 * UpdatePlayerGeneral, which replaces the previous one.
 */
using com.think.messages;

/// <summary>
/// Another player's page.
/// </summary>
public class PlayerViewer : SceneViewer
{
    public int UserID { get; set; }

    public QueryPlayerDetailResponse Response { get; set; }

    public QueryPlayerGeneralDetailResponse PlayerGeneral { get; private set; }

    public void UpdatePlayerGeneral(QueryPlayerGeneralDetailResponse response)
    {
        PlayerGeneral = response;
    }
}
