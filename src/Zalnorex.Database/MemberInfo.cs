/*
 * Serializable data holder for a member's identifier and display name plus two counters, unread
 * messages and replied support tickets. The parameterless constructor leaves the strings null and
 * the counts at zero. The setters store values without range checks, so a negative count passes
 * through unchanged.
 */
using System;

namespace Zalnorex.Database
{
    [Serializable]
    public class MemberInfo
    {
        #region Fields

        private string memberID;
        private string memberName;
        private int unreadMessages;
        private int repliedSupportTickets;

        #endregion

        public MemberInfo()
        {
            
        }

        #region Properties

        public string MemberID
        {
            get { return memberID; }
            set { memberID = value; }
        }
 
        public string MemberName
        {
            get { return memberName; }
            set { memberName = value; }
        }

        public int UnreadMessages
        {
            get { return unreadMessages; }
            set { unreadMessages = value; }
        }

        public int RepliedSupportTickets
        {
            get { return repliedSupportTickets; }
            set { repliedSupportTickets = value; }
        }


        #endregion
    }
}
