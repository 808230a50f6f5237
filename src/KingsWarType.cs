/// <summary>
/// The phases of the kings' war (fight_propress). The war runs from BattleWarStart up to, not
/// including, BattleWarEnd.
/// </summary>
public enum KingsWarType
{
    BattleStart = 0,
    BattleWarStart = 1,
    BattleWarEnd = 2,
    BattleEnd = 3,
}
