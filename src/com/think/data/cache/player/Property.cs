namespace com.think.data.cache.player
{
    /// <summary>
    /// The player's properties. The value is the attribute id that the server sends.
    /// </summary>
    public enum Property
    {
        user_id = 1,
        fight_capacity = 2,
        gold = 3,
        token = 4,
        technique = 5,
        strategy = 6,
        qiao_dao_num = 7,
        fansNum = 8,
        focusOnNum = 9,
        maxFocusOnNum = 10,
    }
}
