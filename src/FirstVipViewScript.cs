/// <summary>
/// The first recharge screen.
/// </summary>
public class FirstVipViewScript : SceneViewer
{
}
