/*
 * Builds a dictionary of scenes from the SceneConfig JSON on the first GetSceneItem call, then
 * answers each lookup from it.
 */
using System.Collections.Generic;
using LitJson;

namespace com.think.data.switchScene
{
    /// <summary>
    /// The scenes of the SceneConfig file, by id. Loaded on the first lookup.
    /// </summary>
    public class SceneSwitchManager
    {
        public static readonly SceneSwitchManager instance = new SceneSwitchManager();

        Dictionary<int, SceneItem> items;

        SceneSwitchManager() { }

        public SceneItem GetSceneItem(int id)
        {
            if (items == null)
            {
                items = new Dictionary<int, SceneItem>();
                foreach (SceneItem item in JsonMapper.ToObject<SceneItem[]>(SceneManager.Instance.versionController.loadText("SceneConfig")))
                {
                    // A repeated id overwrites the earlier entry, so the last one in the file
                    // wins.
                    items[item.Id] = item;
                }
            }
            SceneItem sceneItem;
            // An id that is not in the file returns null.
            items.TryGetValue(id, out sceneItem);
            return sceneItem;
        }
    }
}
