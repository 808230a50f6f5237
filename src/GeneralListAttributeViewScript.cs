using com.think.messages;
using System.Collections.Generic;

/// <summary>
/// The first-pay generals (SceneID.MONTH_GENERAL_ATTR_OPEN).
/// </summary>
public class GeneralListAttributeViewScript : SceneViewer
{
    public List<GeneralResponse> generals;
}
