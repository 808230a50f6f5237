/// <summary>
/// The grain market (scene 60016).
/// </summary>
public class GarinViewScript : SceneViewer
{
    public int Multiple { get; private set; }

    public int TradeVolume { get; private set; }

    public int MaxTradeVolume { get; private set; }

    public int Applanet { get; private set; }

    public int Market { get; private set; }

    /// <summary>
    /// Copies the five values in as given, with no range checks; until the first call every
    /// property reads zero, and the private setters leave this as the only way to change them.
    /// </summary>
    public void initInfo(int multiple, int tradeVolume, int maxTradeVolume, int applanet, int market)
    {
        Multiple = multiple;
        TradeVolume = tradeVolume;
        MaxTradeVolume = maxTradeVolume;
        Applanet = applanet;
        Market = market;
    }
}
