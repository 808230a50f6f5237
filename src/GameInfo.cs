using LitJson;

/// <summary>
/// The game's settings, from the GameSettings file.
/// </summary>
public class GameInfo
{
    public static readonly GameInfo instance = new GameInfo();

    public int ClientType { get; private set; }

    public int SdkType { get; private set; }

    /// <summary>
    /// Whether entering the game and choosing a server are reported to the platform's SDK.
    /// </summary>
    public bool StaticsticsInGame { get; private set; }

    public bool StaticsticsSelectGameServer { get; private set; }

    /// <summary>
    /// The server the game connects to first.
    /// </summary>
    public string Host { get; private set; }

    public int Port { get; private set; }

    GameInfo()
    {
        string text = SceneManager.Instance.versionController.loadText("GameSettings");
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        JsonData jd = JsonMapper.ToObject(text);
        ClientType = (int)jd["ClientType"];
        SdkType = (int)jd["SdkType"];
        StaticsticsInGame = (bool)jd["StaticsticsInGame"];
        StaticsticsSelectGameServer = (bool)jd["StaticsticsSelectGameServer"];
        Host = (string)jd["Host"];
        Port = (int)jd["Port"];
    }
}
