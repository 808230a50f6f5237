using com.think.messages;

namespace com.think.data.cache.task
{
    /// <summary>
    /// The player's quests.
    /// </summary>
    public class TaskManager
    {
        public static readonly TaskManager instance = new TaskManager();

        /// <summary>
        /// The quest type of the activity quests.
        /// </summary>
        public const int TASK_Activity = 2;

        TaskManager() { }

        public QuestListResponse Response { get; set; }

        public QuestNotifyResponse NotifyResponse { get; set; }

        /// <summary>
        /// The last quest and quest progress that changed.
        /// </summary>
        public QuestResponse Quest { get; private set; }

        public QuestProgressResponse QuestProgress { get; private set; }

        public void UpdateQuest(QuestResponse qr)
        {
            Quest = qr;
        }

        public void UpdateQuestInfo(QuestProgressResponse qpr)
        {
            QuestProgress = qpr;
        }
    }
}
