/*
 * Maps ids to prefab config entries read from the PrefabConfig JSON text on the first lookup, then
 * loads the matching Unity resource by its path; both lookups go through the same lazily built
 * dictionary.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.think.data.prefab
{
    /// <summary>
    /// The prefabs of the PrefabConfig file, by id.
    /// </summary>
    public class PrefabComponentManager
    {
        public static readonly PrefabComponentManager instance = new PrefabComponentManager();

        public class ComponentConfigItem
        {
            public int Id { get; set; }
            public string Path { get; set; }
            public byte Keep { get; set; }
        }

        Dictionary<int, ComponentConfigItem> items;

        PrefabComponentManager() { }

        public ComponentConfigItem GetPrefabComponentConfig(int id)
        {
            if (items == null)
            {
                items = new Dictionary<int, ComponentConfigItem>();
                // The file is parsed once; when two entries share an id, the later one wins.
                foreach (ComponentConfigItem item in JsonMapper.ToObject<ComponentConfigItem[]>(SceneManager.Instance.versionController.loadText("PrefabConfig")))
                {
                    items[item.Id] = item;
                }
            }
            ComponentConfigItem cci;
            // TryGetValue leaves cci null for an id that is not in the file.
            items.TryGetValue(id, out cci);
            return cci;
        }

        public Object GetPrefabComponent(int id)
        {
            ComponentConfigItem cci = GetPrefabComponentConfig(id);
            // An unknown id gives null without touching Resources.
            return cci == null ? null : Resources.Load(cci.Path);
        }
    }
}
