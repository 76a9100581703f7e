/*
 * Inserts rows into many tables through one DataContext and a single SubmitChanges, then reads
 * them back in a second context. The values checked therefore come from the database rather than
 * from the first context's tracked objects. It covers a decimal, a boolean, serialized TaskData, a
 * parent-child association, and eight tables filled from entities with no properties set.
 */
using System;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class DataContextTests : DatabaseTest
    {
        [Fact]
        public void Tables_no_entry_point_covers_take_rows_and_give_them_back()
        {
            // The log entry must survive the round trip inside TaskData, as the Action read back
            // below checks.
            var data = new TaskData();
            data.Logs.Add(new TaskLogItem("ann", "opened"));
            var industry = new IndustryClassification { Name = "Retail" };
            // The vertical is added only through the parent's collection; after submit its
            // IndustryID must equal the ID generated for the industry.
            industry.IndustryVerticals.Add(new IndustryVertical());
            using (var db = DataHelper.GetDbContext())
            {
                db.Accounts.InsertOnSubmit(new Account { MemberID = "ann@shop.com", PrimaryEmail = "ann@shop.com", BillingCurrencyCode = "NZD", TotalInvoiced = 12.5m });
                db.Agencies.InsertOnSubmit(new Agency
                {
                    AccountID = 1, BusinessName = "Shop Ltd", BusinessRegistrationType = "Company", BusinessRegistrationNumber = "123",
                    BusinessAddress = "1 Main St", DateCreated = DateTime.Now, PaysGST = true
                });
                db.Tasks.InsertOnSubmit(new Task { LookupType = "Website", LookupValue = "shop.com", Title = "Call Ann", CreatedBy = "bob", CreatedDate = DateTime.Now, TaskData = data });
                db.IndustryClassifications.InsertOnSubmit(industry);
                db.WhoisLookups.InsertOnSubmit(new WhoisLookup { TLD = ".co.nz", Priority = 2, IsEnabled = true });
                // Bare entities with no properties set; each of these tables must hold exactly one
                // row when counted below.
                db.Nicknames.InsertOnSubmit(new Nickname());
                db.MailProviders.InsertOnSubmit(new MailProvider());
                db.HostingPackages.InsertOnSubmit(new HostingPackage());
                db.Blacklists.InsertOnSubmit(new Blacklist());
                db.CountryRegionInfos.InsertOnSubmit(new CountryRegionInfo());
                db.DomainPrices2s.InsertOnSubmit(new DomainPrices2());
                db.EmailTemplateFields.InsertOnSubmit(new EmailTemplateField());
                db.MailboxReferrals.InsertOnSubmit(new MailboxReferral());
                db.SubmitChanges();
            }

            using (var db = DataHelper.GetDbContext())
            {
                Assert.Equal(12.5m, db.Accounts.Single(a => a.MemberID == "ann@shop.com").TotalInvoiced);
                Assert.True(db.Agencies.Single(a => a.BusinessName == "Shop Ltd").PaysGST);
                Assert.Equal("opened", db.Tasks.Single(t => t.Title == "Call Ann").TaskData.Logs.Single().Action);
                // industry.ID holds the generated key here because the first context read it back
                // into the object on insert.
                Assert.Equal(industry.ID, db.IndustryClassifications.Single(i => i.Name == "Retail").IndustryVerticals.Single().IndustryID);
                Assert.Equal(2, db.WhoisLookups.Single(w => w.TLD == ".co.nz").Priority);
                Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 1 }, new[]
                {
                    db.Nicknames.Count(), db.MailProviders.Count(), db.HostingPackages.Count(), db.Blacklists.Count(),
                    db.CountryRegionInfos.Count(), db.DomainPrices2s.Count(), db.EmailTemplateFields.Count(), db.MailboxReferrals.Count()
                });
            }
        }
    }
}
