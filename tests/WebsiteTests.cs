/*
 * Stores websites for one member through DataHelper.Websites and checks several behaviours: the
 * derived status texts, paging and filtering, optimistic updates, the XML-backed development and
 * provisioning data, and two reports. WebsiteDevelopmentData maps each website's Status to a
 * master status by numeric range. That master status drives the report counts and the master
 * status filter. Timestamps are set relative to now, so the report tests order and window rows by
 * days ago rather than by fixed dates.
 */
using System;
using System.Linq;
using Xunit;
using Zalnorex.Data.Provisioning;
using M = Zalnorex.Database.WebsiteDevelopmentMasterStatus;
using S = Zalnorex.Database.WebsiteDevelopmentStatus;

namespace Zalnorex.Database.Tests
{
    public class WebsiteTests : DatabaseTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with the member that the
        /// websites point to.
        /// </summary>
        public WebsiteTests()
        {
            AddMember("ann@shop.com");
        }

        /// <summary>
        /// Builds an unsaved website whose last update lies updatedDaysAgo days back. Vendor and
        /// designer stay null unless they are given.
        /// </summary>
        static Website NewWebsite(string domainName, S status, long? vendorID = null, long? designerID = null, int updatedDaysAgo = 0)
        {
            return new Website
            {
                DomainName = domainName, MemberID = "ann@shop.com", HostingPackage = "Basic", RegisteredDate = DateTime.Now.AddDays(-40),
                RegistrationExpires = DateTime.Now.AddYears(1), LastUpdateTimestamp = DateTime.Now.AddDays(-updatedDaysAgo),
                ProvisioningDataType = "None", ProvisioningDataXml = "", Status = status, VendorID = vendorID, DesignerID = designerID
            };
        }

        [Fact]
        public void Websites_are_inserted_with_their_status_texts_selected_updated_and_deleted()
        {
            // Vendor 5 and designer 7 are the values that the later filters search on.
            var shop = DataHelper.Websites.Insert(NewWebsite("shop.com", S.WaitingForMockupCustomerApproval, 5, 7));
            DataHelper.Websites.Insert(NewWebsite("cafe.com", S.SiteUnderConstruction));
            // Insert returns the record with the master status and both texts already filled in
            // from Status.
            Assert.Equal(M.Mockup, shop.MasterStatus);
            Assert.Equal("Mockup under construction", shop.MasterStatusText);
            Assert.Equal("Mockup - Waiting for customer approval", shop.StatusText);

            Assert.Equal("shop.com", DataHelper.Websites.SelectByID(shop.ID).DomainName);
            // The first argument skips records rather than counting pages: skipping 1 of 2 records
            // with a page size of 5 leaves one item.
            var page = DataHelper.Websites.Select(1, 5);
            Assert.Equal(2, page.TotalRecords);
            Assert.Single(page.Items);
            // The third argument filters on vendor ID, and only shop.com has vendor 5.
            Assert.Equal("shop.com", DataHelper.Websites.Select(0, 5, 5L).Items.Single().DomainName);
            // A text argument searches the records: Lee matches both websites, while caf matches
            // only cafe.com.
            Assert.Equal(2, DataHelper.Websites.Select(0, 5, null, "Lee").TotalRecords);
            Assert.Equal("cafe.com", DataHelper.Websites.Select(0, 5, null, "caf").Items.Single().DomainName);
            // Designer 7 together with the Mockup master status, passed as an int, narrows the
            // list to shop.com.
            Assert.Equal("shop.com", DataHelper.Websites.Select(0, 5, null, 7L, (int)M.Mockup).Items.Single().DomainName);

            var cafe = DataHelper.Websites.SelectSingle("cafe.com");
            cafe.Status = S.Live;
            // Update returns a result carrying an error flag and the stored data, whose texts are
            // recomputed from the new Status.
            var updated = DataHelper.Websites.Update(cafe);
            Assert.False(updated.HadErrors);
            Assert.Equal("Live", updated.Data.MasterStatusText);
            Assert.Equal("Website Live", updated.Data.StatusText);
            // Updating a domain that was never inserted reports an error through HadErrors.
            Assert.True(DataHelper.Websites.Update(NewWebsite("none.com", S.Live)).HadErrors);

            Assert.True(DataHelper.Websites.Delete("cafe.com"));
            Assert.Null(DataHelper.Websites.SelectSingle("cafe.com"));
            // A second delete of the same domain finds nothing and returns false.
            Assert.False(DataHelper.Websites.Delete("cafe.com"));
        }

        [Fact]
        public void Update_with_the_original_refuses_an_edit_of_a_website_changed_since_it_was_read()
        {
            DataHelper.Websites.Insert(NewWebsite("shop.com", S.NotStarted));
            var original = DataHelper.Websites.SelectSingle("shop.com");
            var edit = DataHelper.Websites.SelectSingle("shop.com");
            edit.Status = S.WaitingForDesignerMockup;

            // original is the snapshot that the edit was read against. The first update succeeds
            // because the stored row still matches it.
            var first = DataHelper.Websites.Update(original, edit);
            Assert.False(first.HadErrors);
            Assert.Equal(M.Mockup, first.Data.MasterStatus);

            edit.Status = S.Live;
            // The same snapshot is now out of date, so this update is refused. Its Data holds the
            // stored website, and the row keeps the status from the first edit.
            var stale = DataHelper.Websites.Update(original, edit);
            Assert.True(stale.HadErrors);
            Assert.Equal(S.WaitingForDesignerMockup, stale.Data.Status);
            Assert.Equal(S.WaitingForDesignerMockup, DataHelper.Websites.SelectSingle("shop.com").Status);
        }

        [Fact]
        public void GetLiveWebsitesReport_takes_websites_gone_live_in_the_period_and_for_an_account_its_own_and_easylist_ones()
        {
            // Each tuple gives a domain, the number of days since it went live (negative means
            // never) and the development account ID.
            foreach (var (name, liveDaysAgo, account) in new[] { ("c.com", 2, 4), ("a.com", 5, 3), ("easylist.b.com", 3, 0), ("d.com", 20, 3), ("e.com", -1, 3) })
            {
                var website = NewWebsite(name, S.Live);
                // A negative offset leaves LiveTimestamp null, so e.com never counts as live.
                website.LiveTimestamp = liveDaysAgo < 0 ? (DateTime?)null : DateTime.Now.AddDays(-liveDaysAgo);
                website.DevelopmentData = new WebsiteDevelopmentData { AccountID = account };
                DataHelper.Websites.Insert(website);
            }

            var from = DateTime.Now.AddDays(-10);
            // d.com went live 20 days ago, before the ten-day window, and e.com has no live time.
            // The rest come back oldest live time first: a.com at 5 days, easylist.b.com at 3 and
            // c.com at 2.
            Assert.Equal(new[] { "a.com", "easylist.b.com", "c.com" }, DataHelper.Websites.GetLiveWebsitesReport(from, DateTime.Now, null).Select(w => w.DomainName));
            // For account 3, c.com drops out because its account is 4, while easylist.b.com stays
            // even though its account is 0.
            Assert.Equal(new[] { "a.com", "easylist.b.com" }, DataHelper.Websites.GetLiveWebsitesReport(from, DateTime.Now, 3).Select(w => w.DomainName));
        }

        [Fact]
        public void Xml_backed_data_reads_back_what_was_written_for_the_websites_provisioning_type()
        {
            var website = NewWebsite("shop.com", S.NotStarted);
            // A new Website reads back a default development status of Unknown before any data is
            // set.
            Assert.Equal(S.Unknown, website.DevelopmentData.Status);
            var development = new WebsiteDevelopmentData { Status = S.SiteUnderConstruction, AccountID = 3, Description = "Shop" };
            development.ActivityLog.Add(new WebsiteDevelopmentLogItem("ann", "created", false));
            development.Messages.Add(new WebsiteDevelopmentMessage("ann", "Welcome", "Hello", null) { IsAdminMessage = true });
            website.DevelopmentData = development;
            // The ManagedHosting type with version 1 selects ManagedHostingData1 as the stored
            // provisioning data.
            website.ProvisioningDataType = "ManagedHosting";
            website.ProvisioningDataVersion = 1;
            website.ManagedHostingData1 = new ManagedHostingData { WebServer = "web1", TemporaryDomain = "shop.temp.com" };
            DataHelper.Websites.Insert(website);

            var stored = DataHelper.Websites.SelectSingle("shop.com");
            Assert.Equal(S.SiteUnderConstruction, stored.DevelopmentData.Status);
            Assert.Equal(3, stored.DevelopmentData.AccountID);
            Assert.Equal("created", stored.DevelopmentData.ActivityLog.Single().Action);
            // an admin message goes from the vendor to the designer
            var message = stored.DevelopmentData.Messages.Single();
            Assert.Equal(new[] { WebsiteDevelopmentParticipant.Vendor, WebsiteDevelopmentParticipant.Designer }, new[] { message.MessageFrom, message.MessageTo });
            Assert.Equal("web1", stored.ManagedHostingData1.WebServer);
            // Only the object that matches the type and version is read back, and the others stay
            // null.
            Assert.Null(stored.ManagedHostingData2);
            Assert.Null(stored.SitebuilderData);

            // Raising the version to 2 switches the stored object to ManagedHostingData2, after
            // which the version 1 data is no longer returned.
            stored.ProvisioningDataVersion = 2;
            stored.ManagedHostingData2 = new ManagedHostingData2 { WebServer = "web2", WebsiteEmailAddress = "forms@shop.com" };
            DataHelper.Websites.Update(stored);
            stored = DataHelper.Websites.SelectSingle("shop.com");
            Assert.Equal("forms@shop.com", stored.ManagedHostingData2.WebsiteEmailAddress);
            Assert.Null(stored.ManagedHostingData1);

            // Changing the type to Sitebuilder makes SitebuilderData the stored object.
            stored.ProvisioningDataType = "Sitebuilder";
            stored.SitebuilderData = new SitebuilderWebsite { TemporaryDomain = "shop.builder.com" };
            DataHelper.Websites.Update(stored);
            stored = DataHelper.Websites.SelectSingle("shop.com");
            Assert.Equal("shop.builder.com", stored.SitebuilderData.TemporaryDomain);
        }

        [Fact]
        public void GetWebsitesReport_counts_and_lists_the_vendors_or_designers_websites_by_status()
        {
            DataHelper.Websites.Insert(NewWebsite("new.com", S.Unknown, 5, updatedDaysAgo: 1));
            DataHelper.Websites.Insert(NewWebsite("mockup.com", S.WaitingForMockupCustomerApproval, 5, 7, updatedDaysAgo: 10));
            DataHelper.Websites.Insert(NewWebsite("done.com", S.CompletedUpdatesRequired, 5, updatedDaysAgo: 5));
            DataHelper.Websites.Insert(NewWebsite("gone.com", S.Cancelled, 5, updatedDaysAgo: 30));
            var live = NewWebsite("live.com", S.LiveUpdatesRequired, 5, updatedDaysAgo: 2);
            live.LiveTimestamp = DateTime.Now.AddDays(-3);
            DataHelper.Websites.Insert(live);
            DataHelper.Websites.Insert(NewWebsite("other.com", S.Live, 6));
            var redirect = NewWebsite("redirect.com", S.Unknown, 5);
            redirect.HostingPackage = "DomainRedirect";
            DataHelper.Websites.Insert(redirect);

            // Vendor 5 has six websites, but the total is 5: the DomainRedirect website is left
            // out, and other.com belongs to vendor 6.
            var report = DataHelper.Websites.GetWebsitesReport(5, null);
            Assert.Equal(5, report.TotalWebsites);
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 0 }, new[] { report.StatusUnknown, report.StatusMockup, report.StatusComplete, report.StatusLive, report.StatusCancelled, report.StatusOnHold });
            // The two UpdatesRequired statuses, completed and live, are counted together.
            Assert.Equal(2, report.UpdatesRequired);
            // The most recently updated list runs from 1 day ago to 30 days ago.
            Assert.Equal(new[] { "new.com", "live.com", "done.com", "mockup.com", "gone.com" }, report.MostRecentlyUpdated.Select(i => i.DomainName));
            // The aged list runs the other way, oldest update first, and leaves out the cancelled
            // gone.com.
            Assert.Equal(new[] { "mockup.com", "done.com", "live.com", "new.com" }, report.MostAgedWebsites.Select(i => i.DomainName));
            // Only live.com has a LiveTimestamp.
            Assert.Equal("live.com", report.MostRecentLive.Single().DomainName);
            Assert.Equal("new.com", report.MostRecentlyAdded.Single().DomainName);
            // Passing a designer instead of a vendor reports only designer 7's website.
            Assert.Equal("mockup.com", DataHelper.Websites.GetWebsitesReport(null, 7).Items.Single().DomainName);
        }

        [Fact]
        public void GetMasterStatus_maps_each_status_range_and_leaves_the_gaps_unknown()
        {
            // Probe values at the edges of each range. For example, 599 maps to Approval, but 600
            // falls in a gap and maps to Unknown, as do null and values below 100.
            var ranges = new (int?, M)[]
            {
                (null, M.Unknown), (99, M.Unknown), (100, M.NotStarted), (299, M.OnHold), (300, M.Mockup), (499, M.Construction), (599, M.Approval),
                (600, M.Unknown), (900, M.Complete), (1099, M.Live), (1100, M.Unknown), (2000, M.Cancelled), (2100, M.Unknown), (3999, M.Parked),
                (4000, M.Retail), (4001, M.Unknown)
            };
            Assert.All(ranges, r => Assert.Equal(r.Item2, WebsiteDevelopmentData.GetMasterStatus(r.Item1)));

            Assert.Equal("Completed, waiting to go live", WebsiteDevelopmentData.GetMasterStatusText(M.Complete));
            var values = WebsiteDevelopmentData.GetMasterStatusValues();
            // GetMasterStatusValues holds one entry per master status, each paired with its text.
            Assert.Equal(Enum.GetValues(typeof(M)).Length, values.Count);
            Assert.All(values, v => Assert.Equal(WebsiteDevelopmentData.GetMasterStatusText(v.Key), v.Value));
            Assert.Equal("Website Live - Waiting on Domain", WebsiteDevelopmentData.GetStatusText(S.LiveWaitingOnDomain));
            // A value outside the enum gets a fixed fallback text rather than an exception.
            Assert.Equal("Unknown Development Status", WebsiteDevelopmentData.GetStatusText((S)999));
        }
    }
}
