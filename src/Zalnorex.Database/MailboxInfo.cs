/*
 * Holds a mailbox's first name, last name, email address and provisioning status as plain get/set
 * fields. It has no change notification and no database mapping. It is marked Serializable so the
 * runtime's formatters can serialize it.
 */
using System;
using Zalnorex.Data.Provisioning;

namespace Zalnorex.Database
{
    /// <summary>
    /// A lightweight view of a mailbox in a multibox: { FirstName, LastName, EmailAddress, Status }
    /// </summary>
    [Serializable]
    public class MailboxInfo
    {
        private string firstName;
        private string lastName;
        private string emailAddress;
        /// <summary>
        /// Typed from Zalnorex.Data.Provisioning; nothing here validates or defaults it.
        /// </summary>
        private ProvisioningStatus status;

        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public ProvisioningStatus Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
