/// <summary>
/// The daily top mall.
/// </summary>
public class VipViewScript : SceneViewer
{
}
