/*
 * Internal static entry points for applying business rules to a Mailbox or a Domain; the mailbox
 * entry writes a debug line naming the box's email address through the class logger.
 */
using Zalnorex.Data;
using NLog;

namespace Zalnorex.Database
{
    internal static class BusinessRuleHelper
    {
        private static Logger log = LogManager.GetCurrentClassLogger();

        #region Mailbox

        internal static void ProcessMailbox(Mailbox box)
        {
            log.Debug("ProcessMailbox: applying business rules to the mailbox '" + box.EmailAddress + "'..");
        }

        #endregion

        #region Domain

        internal static void ProcessDomain(Domain dom)
        {
            
        }

        #endregion
    }
}
