using com.think.messages;

/// <summary>
/// The country affairs (scene 60803): its store and technology.
/// </summary>
public class CountryAffairsViewer : SceneViewer
{
    public CountryStore countryStore;

    public CountryTechnology countryTechnology;

    public TopTypeResponse TopResponse { get; set; }

    public ClanResponse CountryResponse { get; private set; }

    public void UpdateCountryResponse(ClanResponse r) { CountryResponse = r; }
}
