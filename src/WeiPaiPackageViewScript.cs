/*
 * Holds the ordnance bag screen's responses; bag entries accumulate in OrdnanceBags, while the two
 * deletion responses keep only the latest value passed to their methods.
 */
using com.think.messages;
using System.Collections.Generic;

/// <summary>
/// The ordnance bag (scene 60025).
/// </summary>
public class WeiPaiPackageViewScript : SceneViewer
{
    /// <summary>
    /// This list is created once and never replaced; AddOrdnanceBagResponse appends each entry as
    /// given, including a duplicate or a null.
    /// </summary>
    public List<OrdnanceBagResponse> OrdnanceBags { get; } = new List<OrdnanceBagResponse>();

    public PlayerOrdnanceBagResponse Response { get; set; }

    public DeletePlayerOrdnanceResponse DeletedOrdnance { get; private set; }

    public ListDeletePlayerOrdnanceResponse DelListResponse { get; private set; }

    public void AddOrdnanceBagResponse(OrdnanceBagResponse r) { OrdnanceBags.Add(r); }

    public void DelPlayerOrdnanceResponse(DeletePlayerOrdnanceResponse r) { DeletedOrdnance = r; }

    public void DelListPlayerOrdnanceResponse(ListDeletePlayerOrdnanceResponse r) { DelListResponse = r; }
}
