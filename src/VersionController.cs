using UnityEngine;

/// <summary>
/// Reads the game's text assets from Resources.
/// </summary>
public class VersionController
{
    public string loadText(string name)
    {
        TextAsset asset = Resources.Load(name) as TextAsset;
        return asset == null ? null : asset.text;
    }
}
