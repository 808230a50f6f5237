using System.Collections.Generic;

namespace com.think.data.switchScene
{
    /// <summary>
    /// One scene: its frame's title and tabs, its help scene and the path of its prefab.
    /// </summary>
    public class SceneItem
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public List<NaviPaneItem> NaviPaneItems { get; set; }
        public bool IsHelp { get; set; }
        public int Help { get; set; }
        public string Path { get; set; }
    }
}
