/*
 * Caches the player's generals in one shared instance. GeneralResponse objects live in a list
 * matched by General_id: UpdateGeneral replaces an entry or appends one, and RemoveGeneral drops
 * matching entries. The list response and the three partial update responses are only stored as
 * the latest received and do not change that list.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.general
{
    /// <summary>
    /// The player's generals.
    /// </summary>
    public class GeneralManager
    {
        public static readonly GeneralManager instance = new GeneralManager();

        List<GeneralResponse> generals = new List<GeneralResponse>();

        GeneralManager() { }

        public List<GeneralResponse> Generals
        {
            get { return generals; }
        }

        /// <summary>
        /// InitGeneralList stores this response without copying its generals into Generals, so the
        /// two can differ.
        /// </summary>
        public GeneralListResponse GeneralList { get; private set; }

        /// <summary>
        /// The last attribute and property updates of a general.
        /// </summary>
        public UpdateGeneralAttributeResponse AttributeUpdate { get; private set; }

        public UpdateGeneralPropertyResponse PropertyUpdate { get; private set; }

        public UpdateGeneralPropertyListResponse PropertyListUpdate { get; private set; }

        public GeneralResponse GetGeneralById(int id)
        {
            // Returns the first general with this id, or null when none matches.
            return generals.Find(g => g.General_id == id);
        }

        public void InitGeneralList(GeneralListResponse glr)
        {
            GeneralList = glr;
        }

        public void AddGeneral(GeneralResponse gr)
        {
            UpdateGeneral(gr);
        }

        public void RemoveGeneral(int id)
        {
            // Removes every entry with this id; an unknown id leaves the list unchanged.
            generals.RemoveAll(g => g.General_id == id);
        }

        /// <summary>
        /// Replaces the general of the same id, or adds it.
        /// </summary>
        public void UpdateGeneral(GeneralResponse gr)
        {
            if (gr == null)
            {
                return;
            }
            // With generals of ids 5 and 7, an update for id 7 replaces index 1 in place, while
            // one for id 9 is appended at index 2.
            int index = generals.FindIndex(g => g.General_id == gr.General_id);
            if (index < 0)
            {
                generals.Add(gr);
            }
            else
            {
                generals[index] = gr;
            }
        }

        public void UpdateGeneral(UpdateGeneralAttributeResponse ugar)
        {
            AttributeUpdate = ugar;
        }

        public void UpdateGeneral(UpdateGeneralPropertyResponse ugpr)
        {
            PropertyUpdate = ugpr;
        }

        public void UpdateGeneral(UpdateGeneralPropertyListResponse ugplr)
        {
            PropertyListUpdate = ugplr;
        }
    }
}
