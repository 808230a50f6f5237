/*
 * The kinds under which MessageManager files its received messages.
 */
namespace com.think.manager.message
{
    public enum MessageType
    {
        MessageType_ShortMsg,
        MessageType_Tip,
    }
}
