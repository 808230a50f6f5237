using System;
using com.think.messages;

namespace com.think.manager.dialog
{
    /// <summary>
    /// The warnings, confirmations and messages the server asks the player to see.
    /// </summary>
    public class DialogManager
    {
        public static readonly DialogManager instance = new DialogManager();

        DialogManager() { }

        public WarningResponse Warning { get; set; }

        public ConfirmmationResponse Confirm { get; set; }

        public string Message { get; private set; }

        /// <summary>
        /// Called when the message is closed; may be null.
        /// </summary>
        public Action MessageClosed { get; private set; }

        public void OpenMessage(string content, Action closed)
        {
            Message = content;
            MessageClosed = closed;
        }
    }
}
