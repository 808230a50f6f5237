using com.think.messages;

/// <summary>
/// The arena heroes list (scene 60024).
/// </summary>
public class ArenaHeroesScript : SceneViewer
{
    public HeroRankingResponse response;
}
