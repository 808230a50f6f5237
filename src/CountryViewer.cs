/*
 * Holds the country screen's clan data; CountryResponse is read-only outside and changes only
 * through UpdateCountryResponse.
 */
using com.think.messages;

/// <summary>
/// The country screen (scene 60800).
/// </summary>
public class CountryViewer : SceneViewer
{
    public ClanResponse CountryResponse { get; private set; }

    public ClanInviteListResponse ClanInviteList { get; set; }

    public ClanListResponse ClanList { get; set; }

    public void UpdateCountryResponse(ClanResponse r) { CountryResponse = r; }
}
