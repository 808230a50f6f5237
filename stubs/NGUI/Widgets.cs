// Stand-in for the NGUI kit: widgets, panels, grid and event listener.
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
    // Printed size in font units: one unit per character, one line high.
    public Vector2 relativeSize => new Vector2(text == null ? 0 : text.Length, 1);
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UIPanel : MonoBehaviour
{
    public Vector4 clipRange;
}

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f, cellHeight = 200f;

    // Active direct children, sorted by name, one cell apart downwards.
    public void Reposition()
    {
        var list = transform.children.Where(t => t.gameObject.activeSelf).OrderBy(t => t.name, System.StringComparer.Ordinal).ToList();
        for (int i = 0; i < list.Count; i++)
            list[i].localPosition = new Vector3(0, -i * cellHeight, list[i].localPosition.z);
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    void OnClick() { if (onClick != null) onClick(gameObject); }

    public static UIEventListener Get(GameObject go)
    {
        var l = go.GetComponent<UIEventListener>();
        if (l == null) l = go.AddComponent<UIEventListener>();
        return l;
    }
}
