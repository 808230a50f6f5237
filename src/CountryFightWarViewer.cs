using com.think.messages;

/// <summary>
/// The country fight war (scene 60904).
/// </summary>
public class CountryFightWarViewer : SceneViewer
{
    public ClanFightSimpleFightDataResponse FightData2 { get; set; }
}
