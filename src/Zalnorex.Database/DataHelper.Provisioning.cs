/*
 * Lists the domains, mailboxes and websites that still need provisioning work. Each list is sorted
 * by DomainName.
 */
using System.Collections.Generic;
using System.Linq;
using Zalnorex.Data.Provisioning;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class Provisioning
        {
            public static List<Domain> UnprovisionedDomains()
            {
                // The test relies on the numeric order of ProvisioningStatus. Values below
                // Provisioned count as pending, and values from Failed upward count as failed, so
                // only statuses from Provisioned up to just below Failed are left out. Rows
                // flagged ProcessedManually are returned whatever their status.
                var q = from d in GetDbContext().Domains
                        where d.ProcessedManually || d.ProvisioningStatus < (int)ProvisioningStatus.Provisioned
                        || d.ProvisioningStatus >= (int)ProvisioningStatus.Failed
                        orderby d.DomainName
                        select d;

                return q.ToList();
            }

            public static List<Mailbox> UnprovisionedMailboxes()
            {
                var q = from d in GetDbContext().Mailboxes
                        where d.ProcessedManually || d.ProvisioningStatus < (int)ProvisioningStatus.Provisioned
                        || d.ProvisioningStatus >= (int)ProvisioningStatus.Failed
                        orderby d.DomainName
                        select d;

                return q.ToList();
            }

            public static List<Website> UnprovisionedWebsites()
            {
                // Websites have no ProcessedManually condition, so only the status range decides
                // which rows are returned.
                var q = from d in GetDbContext().Websites
                        where d.ProvisioningStatus < (int)ProvisioningStatus.Provisioned
                        || d.ProvisioningStatus >= (int)ProvisioningStatus.Failed
                        orderby d.DomainName
                        select d;

                return q.ToList();
            }
        }
    }
}
