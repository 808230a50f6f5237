/*
 * Keeps the latest bag data in one shared instance. Each update method replaces one property with
 * the newest server message instead of merging it. Equipment by general is the only keyed store.
 * Nothing here notifies anyone, so callers read the properties after an update.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.package
{
    /// <summary>
    /// The player's bag.
    /// </summary>
    public class PackageManager
    {
        public static readonly PackageManager instance = new PackageManager();

        /// <summary>
        /// The number of bag cells unlocked.
        /// </summary>
        public static int PlayerBagUnLoackMaxNum;

        Dictionary<int, GeneralResponse> generalEquips = new Dictionary<int, GeneralResponse>();

        /// <summary>
        /// The constructor is private, so the static instance is the only one.
        /// </summary>
        PackageManager() { }

        public PlayerBagResponse Bag { get; private set; }

        /// <summary>
        /// The last item that changed (upgraded, washed, ...).
        /// </summary>
        public BagResponse BagResponse { get; private set; }

        /// <summary>
        /// The bag cells that changed last.
        /// </summary>
        public List<PlayerBagItemUpdateResponse> ItemUpdates { get; private set; }

        public ItemSynthesizeMaterialResponse SynthesizeMaterial { get; private set; }

        /// <summary>
        /// The equipment of each general, by general id.
        /// </summary>
        public Dictionary<int, GeneralResponse> GeneralEquips
        {
            get { return generalEquips; }
        }

        public void InitBagList(PlayerBagResponse pbr)
        {
            Bag = pbr;
        }

        public void UpdateItem(BagResponse br)
        {
            UpdateBagResponse(br);
        }

        public void UpdateBagResponse(BagResponse br)
        {
            // A null message is ignored, so the last non-null item stays readable.
            if (br != null)
            {
                BagResponse = br;
            }
        }

        public void UpdateBagPackageItem(PlayerBagItemUpdateResponse item)
        {
            // Wraps the single cell in a one-element list, so ItemUpdates has the same shape for
            // one change or many.
            UpdateBagPackageItem(new List<PlayerBagItemUpdateResponse> { item });
        }

        public void UpdateBagPackageItem(List<PlayerBagItemUpdateResponse> items)
        {
            ItemUpdates = items;
        }

        public void UpdateGeneralEquip(GeneralResponse gr)
        {
            // Keyed by General_id: two messages for general 5 leave only the second.
            generalEquips[gr.General_id] = gr;
        }

        public void UpdateItemSynthesizeMaterial(ItemSynthesizeMaterialResponse ismr)
        {
            SynthesizeMaterial = ismr;
        }
    }
}
