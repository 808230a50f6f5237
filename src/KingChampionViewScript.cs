/*
 * Keeps a KingsMoBaiResponse and a title; outside code can only read them, and SetMbInfo is the
 * one place that assigns both.
 */
using com.think.messages;

/// <summary>
/// The king war champion (SceneID.KING_CHAMPION).
/// </summary>
public class KingChampionViewScript : SceneViewer
{
    public KingsMoBaiResponse MoBai { get; private set; }

    public string Title { get; private set; }

    public void SetMbInfo(KingsMoBaiResponse moBai, string title)
    {
        MoBai = moBai;
        Title = title;
    }
}
