/// <summary>
/// A screen's tips.
/// </summary>
public class TipScript
{
    /// <summary>
    /// One tip: its text, its icon and its place.
    /// </summary>
    public class TipMessage
    {
        public string label;

        public string spriteName;

        public int index;
    }
}
