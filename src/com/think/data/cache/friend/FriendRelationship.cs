/*
 * Friend relationship kinds, numbered from 1, so 0 matches neither.
 */
namespace com.think.data.cache.friend
{
    public enum FriendRelationship
    {
        Friend = 1,
        Friend_Black = 2,
    }
}
