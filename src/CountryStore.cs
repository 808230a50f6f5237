using UnityEngine;
using com.think.messages;

/// <summary>
/// The store of the country affairs screen.
/// </summary>
public class CountryStore : MonoBehaviour
{
    public StoreListResponse Response { get; set; }
}
