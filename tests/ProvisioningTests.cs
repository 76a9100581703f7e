/*
 * Tests the provisioning queues in DataHelper.Queues and the unprovisioned lists in
 * DataHelper.Provisioning for domains, mailboxes and websites. The Queued helpers insert rows with
 * a chosen status, manual flag, failure flag and delay. The tests then check which rows each queue
 * hands out and how updating a row removes it from the queue. Every queue read takes two flags and
 * a maxResults, and 0 sets no cap. A status of 100 counts as provisioned.
 */
using System;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class ProvisioningTests : DatabaseTest
    {
        /// <summary>
        /// The lookup name is the part before the first dot, so "shop.com" gives "shop".
        /// </summary>
        static Domain QueuedDomain(string name, int status = 0, bool manual = false, DateTime? delay = null)
        {
            return DataHelper.Domains.Insert(new Domain
            {
                DomainName = name, LookupName = name.Split('.')[0], CreatedTimestamp = DateTime.Now,
                ProvisioningStatus = status, ProcessedManually = manual, DelayProvisioningUntil = delay
            });
        }

        /// <summary>
        /// The domain is taken from after '@'. The row is inserted through Queues.InsertMailbox.
        /// </summary>
        static Mailbox QueuedMailbox(string address, string owner, int status = 0, bool manual = false, DateTime? delay = null)
        {
            return DataHelper.Queues.InsertMailbox(new Mailbox
            {
                EmailAddress = address, DomainName = address.Split('@')[1], OwnedByMemberID = owner, OwnedByMemberName = "Ann Lee",
                CreatedTimestamp = DateTime.Now, ProvisioningStatus = status, ProcessedManually = manual, DelayProvisioningUntil = delay
            });
        }

        /// <summary>
        /// Fills the required hosting fields with fixed values. failed sets ConfigurationFailed.
        /// </summary>
        static Website QueuedWebsite(string name, string owner, int status = 0, bool failed = false, DateTime? delay = null)
        {
            return DataHelper.Websites.Insert(new Website
            {
                DomainName = name, MemberID = owner, HostingPackage = "Basic", RegisteredDate = DateTime.Now,
                RegistrationExpires = DateTime.Now.AddYears(1), ProvisioningDataType = "ManagedHosting", ProvisioningDataVersion = 1,
                ProvisioningDataXml = "<ManagedHostingData />", ProvisioningStatus = status, ConfigurationFailed = failed, DelayProvisioningUntil = delay
            });
        }

        /// <summary>
        /// Sorts the names so the assertions do not depend on the order a queue returns.
        /// </summary>
        static string[] Sorted<T>(System.Collections.Generic.List<T> items, Func<T, string> name)
        {
            return items.Select(name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void Queues_hand_out_queued_domains_mailboxes_and_websites_and_store_their_provisioning()
        {
            AddMember("ann@shop.com");
            QueuedDomain("shop.com");

            var domain = DataHelper.Queues.GetQueuedDomains(false, false, 0).Single();
            // Queues.UpdateDomain fills an empty lookup name from the domain name. Status 100 then
            // takes the domain out of the queue.
            domain.LookupName = "";
            domain.ProvisioningStatus = 100;
            Assert.Equal("shop", DataHelper.Queues.UpdateDomain(domain).LookupName);
            Assert.Empty(DataHelper.Queues.GetQueuedDomains(false, false, 0));

            // shop.com is now at status 100, which makes this mailbox eligible for the queue.
            QueuedMailbox("ann@shop.com", "ann@shop.com");
            var mailbox = DataHelper.Queues.GetQueuedMailboxes(false, false, 0).Single();
            mailbox.ProvisioningStatus = 100;
            DataHelper.Queues.UpdateMailbox(mailbox);
            Assert.Equal(100, DataHelper.Queues.FindMailbox("ann@shop.com").ProvisioningStatus);
            Assert.Empty(DataHelper.Queues.GetQueuedMailboxes(false, false, 0));
            Assert.True(DataHelper.Queues.DeleteMailbox(mailbox));
            Assert.Null(DataHelper.Queues.FindMailbox("ann@shop.com"));
            // Deleting a mailbox that is already gone reports false.
            Assert.False(DataHelper.Queues.DeleteMailbox(mailbox));

            QueuedWebsite("shop.com", "ann@shop.com");
            var website = DataHelper.Queues.GetQueuedWebsites(false, false, 0).Single();
            website.ProvisioningStatus = 100;
            // A successful website update returns a non-null result.
            Assert.NotNull(DataHelper.Queues.UpdateWebsite(website));
            Assert.Equal(100, DataHelper.Queues.GetWebsite("shop.com").ProvisioningStatus);
            Assert.Empty(DataHelper.Queues.GetQueuedWebsites(false, false, 0));
            // An unknown website gives null.
            Assert.Null(DataHelper.Queues.GetWebsite("none.com"));
        }

        [Fact]
        public void GetQueuedDomains_holds_back_delayed_provisioned_and_manual_domains_and_keeps_to_maxResults()
        {
            // a has no delay and b's delay has passed, so both are eligible. c's delay is still
            // ahead, d is manual and e is already at 100.
            QueuedDomain("a.com");
            QueuedDomain("b.com", delay: DateTime.Now.AddHours(-1));
            QueuedDomain("c.com", delay: DateTime.Now.AddHours(1));
            QueuedDomain("d.com", manual: true);
            QueuedDomain("e.com", status: 100);

            Assert.Equal(new[] { "a.com", "b.com" }, Sorted(DataHelper.Queues.GetQueuedDomains(false, false, 0), d => d.DomainName));
            // Setting the second flag adds the manual domain d. c and e stay out.
            Assert.Equal(new[] { "a.com", "b.com", "d.com" }, Sorted(DataHelper.Queues.GetQueuedDomains(false, true, 5), d => d.DomainName));
            // A cap of 2 keeps two of the three eligible domains.
            Assert.Equal(2, DataHelper.Queues.GetQueuedDomains(false, true, 2).Count);
        }

        [Fact]
        public void GetQueuedMailboxes_takes_only_mailboxes_of_provisioned_domains_and_holds_back_delayed_and_manual_ones()
        {
            AddMember("ann@x.com");
            // Mailboxes are held back unless their domain is at 100. new.com (0) and failed.com
            // (500) block their mailboxes, so only live.com's mailboxes can be taken.
            QueuedDomain("new.com");
            QueuedDomain("live.com", status: 100);
            QueuedDomain("failed.com", status: 500);
            QueuedMailbox("a@new.com", "ann@x.com");
            QueuedMailbox("a@failed.com", "ann@x.com");
            QueuedMailbox("a@live.com", "ann@x.com");
            QueuedMailbox("b@live.com", "ann@x.com", manual: true);
            QueuedMailbox("c@live.com", "ann@x.com", delay: DateTime.Now.AddHours(1));
            QueuedMailbox("d@live.com", "ann@x.com", status: 100);

            Assert.Equal(new[] { "a@live.com" }, Sorted(DataHelper.Queues.GetQueuedMailboxes(false, false, 0), m => m.EmailAddress));
            // The second flag adds the manual mailbox, as it does for domains.
            Assert.Equal(new[] { "a@live.com", "b@live.com" }, Sorted(DataHelper.Queues.GetQueuedMailboxes(false, true, 0), m => m.EmailAddress));
            Assert.Single(DataHelper.Queues.GetQueuedMailboxes(false, true, 1));
        }

        [Fact]
        public void GetQueuedWebsites_holds_back_failed_delayed_and_provisioned_websites_and_keeps_to_maxResults()
        {
            AddMember("ann@x.com");
            QueuedWebsite("a.com", "ann@x.com");
            QueuedWebsite("b.com", "ann@x.com", failed: true);
            QueuedWebsite("c.com", "ann@x.com", delay: DateTime.Now.AddHours(1));
            QueuedWebsite("d.com", "ann@x.com", status: 100);

            Assert.Equal(new[] { "a.com" }, Sorted(DataHelper.Queues.GetQueuedWebsites(false, false, 0), w => w.DomainName));
            // For websites it is the first flag that adds the failed website b. c stays delayed
            // and d stays provisioned.
            Assert.Equal(new[] { "a.com", "b.com" }, Sorted(DataHelper.Queues.GetQueuedWebsites(true, false, 0), w => w.DomainName));
            Assert.Single(DataHelper.Queues.GetQueuedWebsites(true, false, 1));
        }

        [Fact]
        public void Unprovisioned_lists_give_what_is_waiting_failed_or_manual_by_domain_name()
        {
            AddMember("ann@x.com");
            // Rows are inserted in reverse name order, so the sorted output shows the lists order
            // by domain name. Status 0 and 500 rows and manual rows are listed; status 100 rows
            // that are not manual are not.
            QueuedDomain("d.com", status: 100, manual: true);
            QueuedDomain("c.com", status: 500);
            QueuedDomain("b.com", status: 100);
            QueuedDomain("a.com");
            QueuedMailbox("a@d.com", "ann@x.com", status: 100, manual: true);
            QueuedMailbox("a@c.com", "ann@x.com", status: 500);
            QueuedMailbox("a@b.com", "ann@x.com", status: 100);
            QueuedMailbox("a@a.com", "ann@x.com");
            QueuedWebsite("c.com", "ann@x.com", status: 500);
            QueuedWebsite("b.com", "ann@x.com", status: 100);
            QueuedWebsite("a.com", "ann@x.com");

            // d.com is at 100 but manual, so it is listed, while b.com at 100 is dropped.
            Assert.Equal(new[] { "a.com", "c.com", "d.com" }, DataHelper.Provisioning.UnprovisionedDomains().Select(d => d.DomainName));
            Assert.Equal(new[] { "a.com", "c.com", "d.com" }, DataHelper.Provisioning.UnprovisionedMailboxes().Select(m => m.DomainName));
            // d.com has no website row, so only a.com (0) and c.com (500) appear.
            Assert.Equal(new[] { "a.com", "c.com" }, DataHelper.Provisioning.UnprovisionedWebsites().Select(w => w.DomainName));
        }
    }
}
