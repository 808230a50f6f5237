using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.player
{
    /// <summary>
    /// The player's properties and who listens to each.
    /// </summary>
    public class PlayerManager
    {
        public static readonly PlayerManager instance = new PlayerManager();

        Dictionary<Property, object> properties = new Dictionary<Property, object>();

        Dictionary<Property, List<PlayerPropertyUpdater>> updaters = new Dictionary<Property, List<PlayerPropertyUpdater>>();

        PlayerManager() { }

        /// <summary>
        /// With now set, the updater is told the current value at once, when there is one.
        /// </summary>
        public void Regist(Property p, PlayerPropertyUpdater updater, bool now)
        {
            List<PlayerPropertyUpdater> list;
            if (!updaters.TryGetValue(p, out list))
            {
                list = new List<PlayerPropertyUpdater>();
                updaters.Add(p, list);
            }
            if (!list.Contains(updater))
            {
                list.Add(updater);
            }
            object value;
            if (now && properties.TryGetValue(p, out value))
            {
                updater.UpdatePlayerProperty(p, value);
            }
        }

        public void Unregist(Property p, PlayerPropertyUpdater updater)
        {
            List<PlayerPropertyUpdater> list;
            if (updaters.TryGetValue(p, out list))
            {
                list.Remove(updater);
            }
        }

        public object GetProperty(Property p)
        {
            object value;
            properties.TryGetValue(p, out value);
            return value;
        }

        /// <summary>
        /// Sets the properties that the player message carries.
        /// </summary>
        public void UpdateAllAttribute(EnterGameResponse egr)
        {
            PlayerResponse player = egr.Player;
            if (player == null)
            {
                return;
            }
            SetProperty(Property.user_id, player.User_id);
            SetProperty(Property.fight_capacity, player.Fighting_capacity);
            SetProperty(Property.gold, player.Gold);
        }

        /// <summary>
        /// Sets the property with that attribute id: to the string when there is one, else to the
        /// long value when it is set, else to the int value.
        /// </summary>
        public void UpdateAttribute(int id, int value, long valueLong, string str)
        {
            object v = value;
            if (str != null)
            {
                v = str;
            }
            else if (valueLong != 0)
            {
                v = valueLong;
            }
            SetProperty((Property)id, v);
        }

        public void UpdateAttribute(UpdatePLayerAttributeListResponse list)
        {
            if (list.AttrList == null)
            {
                return;
            }
            foreach (UpdatePlayerAttributeResponse a in list.AttrList)
            {
                UpdateAttribute(a.Attribute_id, a.Attribute_value, a.Attribute_value_long, a.Attribute_str);
            }
        }

        public void SetProperty(Property p, object value)
        {
            properties[p] = value;
            List<PlayerPropertyUpdater> list;
            if (updaters.TryGetValue(p, out list))
            {
                foreach (PlayerPropertyUpdater updater in list.ToArray())
                {
                    updater.UpdatePlayerProperty(p, value);
                }
            }
        }
    }
}
