using UnityEngine;

public class Color_
{
    /// <summary>
    /// A colour from 0..255 parts.
    /// </summary>
    public static Color GetColor(int r, int g, int b)
    {
        return new Color(r / 255f, g / 255f, b / 255f);
    }
}
