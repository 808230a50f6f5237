namespace com.think.data.prefab
{
    /// <summary>
    /// Ids of the PrefabConfig file.
    /// </summary>
    public class Param
    {
        public const int GENERAL_STAR_ITEM = 10001;
        public const int RANK_ITEM = 10002;
        public const int RANK_LIST_DETAIL_ITEM = 10003;
        public const int RANK_SKILL_ITEM = 10004;
    }
}
