/*
 * Holds the ordnance dealer screen's responses. The dealer response and the deletion responses
 * keep only the latest value, while bag entries accumulate in OrdnanceBags through
 * AddOrdnanceBagResponse.
 */
using com.think.messages;
using System.Collections.Generic;

/// <summary>
/// The ordnance dealer (scene 50111).
/// </summary>
public class WeiPaiViewScript : SceneViewer
{
    public OrdnanceBusinessmanResponse OrdnanceBusinessman { get; private set; }

    /// <summary>
    /// This list is never replaced; each add appends, so entries keep their arrival order and
    /// duplicates stay.
    /// </summary>
    public List<OrdnanceBagResponse> OrdnanceBags { get; } = new List<OrdnanceBagResponse>();

    public PlayerOrdnanceBagResponse Response { get; set; }

    public DeletePlayerOrdnanceResponse DeletedOrdnance { get; private set; }

    public ListDeletePlayerOrdnanceResponse DelListResponse { get; set; }

    public PlayerYiJianOrdnanceBagResponse YiJianReResponse { get; set; }

    public void UpdateOrdnanceBusinessmanResponse(OrdnanceBusinessmanResponse r) { OrdnanceBusinessman = r; }

    public void AddOrdnanceBagResponse(OrdnanceBagResponse r) { OrdnanceBags.Add(r); }

    public void DelPlayerOrdnanceResponse(DeletePlayerOrdnanceResponse r, bool refresh, bool tween) { DeletedOrdnance = r; }
}
