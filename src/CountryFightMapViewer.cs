/*
 * Gathers the country fight map's state: the player's FightMain part, the latest response of each
 * kind the map receives, and two plain ints.
 */
using com.think.messages;
using System.Collections.Generic;

/// <summary>
/// The country fight map (scene 50130).
/// </summary>
public class CountryFightMapViewer : SceneViewer
{
    public FightMainScript FightMain;

    /// <summary>
    /// Starts as an empty list so callers can add at once; PointPlayerNum, by contrast, stays null
    /// until assigned.
    /// </summary>
    public List<ClanFightResponse> responseList = new List<ClanFightResponse>();

    public ClanFightPointResponse PointResponse { get; set; }

    public ClanFightMapResponse MapResponse { get; set; }

    public ClanFightPlayerSelfResponse PlayerSelfResponse { get; set; }

    public ClanFightDataResponse FightDateResponse { get; set; }

    public ClanFightPointInsideResponse PointInsideResponse { get; set; }

    public List<ClanFightPointPeopleResponse> PointPlayerNum { get; set; }

    public ClanFightEndAwardResponse TempAwardResponse { get; set; }

    public int CurrentPlayerStrongholdId { get; set; }

    public int EndPointState { get; set; }
}
