namespace com.think.data.switchScene
{
    /// <summary>
    /// One tab of a scene's frame. Switch is the scene the tab leads to.
    /// </summary>
    public class NaviPaneItem
    {
        public string Name { get; set; }
        public bool Selection { get; set; }
        public int FunctionId { get; set; }
        public int Switch { get; set; }
    }
}
