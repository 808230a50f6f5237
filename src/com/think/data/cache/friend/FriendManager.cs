using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.friend
{
    /// <summary>
    /// The player's friends, by relationship.
    /// </summary>
    public class FriendManager
    {
        public static readonly FriendManager instance = new FriendManager();

        Dictionary<byte, List<FriendResponse>> friendLists = new Dictionary<byte, List<FriendResponse>>();

        FriendManager() { }

        /// <summary>
        /// The last friend that changed.
        /// </summary>
        public FriendResponse Response { get; set; }

        /// <summary>
        /// The lists by FriendRelationship.
        /// </summary>
        public Dictionary<byte, List<FriendResponse>> FriendLists
        {
            get { return friendLists; }
        }

        public void InitFriendList(List<FriendResponse> friends, byte relationship)
        {
            friendLists[relationship] = friends;
        }
    }
}
