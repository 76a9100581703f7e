/*
 * Serializable snapshot of one provisioning run: whether it failed and why, the domain and email
 * address being set up, the current task text, three progress counters and a time estimate. It
 * only stores values; whoever runs the provisioning sets them.
 */
using System;

using System.Web;

using System.Data.Linq;

using NLog;

using EasySales;
using EasySales.Accounts;

namespace Zalnorex.Database
{
    [Serializable]
    public class ProvisioningProgressInfo
    {

        /// <summary>
        /// Leaves every field at its default: HadErrors false, progress values 0,
        /// EstimatedTimeRemaining TimeSpan.Zero and strings null.
        /// </summary>
        public ProvisioningProgressInfo()
        {
        }

        bool hadErrors;
        public bool HadErrors
        {
            get { return hadErrors; }
            set { hadErrors = value; }
        }

        /// <summary>
        /// ErrorMessage and ErrorDetails are separate strings; nothing here sets them from
        /// HadErrors or clears them.
        /// </summary>
        string errorMessage;
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }


        string errorDetails;
        public string ErrorDetails
        {
            get { return errorDetails; }
            set { errorDetails = value; }
        }


        string domainName;
        public string DomainName
        {
            get { return domainName; }
            set { domainName = value; }
        }

        string emailAddress;
        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        string currentTask;
        public string CurrentTask
        {
            get { return currentTask; }
            set { currentTask = value; }
        }

        /// <summary>
        /// No range is enforced; domain, mailbox and total progress are set independently, so
        /// TotalProgress is not computed from the other two.
        /// </summary>
        int domainProgress;
        public int DomainProgress
        {
            get { return domainProgress; }
            set { domainProgress = value; }
        }

        int mailboxProgress;
        public int MailboxProgress
        {
            get { return mailboxProgress; }
            set { mailboxProgress = value; }
        }

        int totalProgress;
        public int TotalProgress
        {
            get { return totalProgress; }
            set { totalProgress = value; }
        }

        TimeSpan estimatedTimeRemaining;
        public TimeSpan EstimatedTimeRemaining
        {
            get { return estimatedTimeRemaining; }
            set { estimatedTimeRemaining = value; }
        }


    }

}
