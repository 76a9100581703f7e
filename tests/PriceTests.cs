/*
 * Tests the price tables: adding, reading, updating and listing package prices. It also tests
 * price lookups that use a website's own rows when there are any and otherwise the default rows
 * whose AppliesToWebsiteName is null. Queues and Legacy both offer duration-discount and
 * domain-price lookups, and the tests expect the same answer from each. The last test also fixes
 * how a price's extension is matched against a domain name.
 */
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class PriceTests : DatabaseTest
    {
        /// <summary>
        /// Builds an unsaved package. business sets AppliesToPersonal and AppliesToBusiness to
        /// opposite values, so each package applies to exactly one kind.
        /// </summary>
        static PackagePrice Package(string name, string website, decimal price = 10, bool business = false, bool disabled = false,
            string currencyCode = "AUD", DurationType duration = DurationType.Years)
        {
            return new PackagePrice
            {
                PackageName = name, Description = name, AppliesToWebsiteName = website, Mailboxes = 1, MailProvider = "mx",
                HostingPackage = "basic", CurrencyCode = currencyCode, Price = price, AppliesToPersonal = !business,
                AppliesToBusiness = business, IsDisabled = disabled, DurationType = (int)duration
            };
        }

        /// <summary>
        /// Writes domain prices straight through a context and commits them in one SubmitChanges.
        /// </summary>
        static void AddDomainPrices(params DomainPrice[] prices)
        {
            using (var db = DataHelper.GetDbContext())
            {
                db.DomainPrices.InsertAllOnSubmit(prices);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// A null website makes a default row. A null extension makes the row used when no
        /// extension-specific price applies.
        /// </summary>
        static DomainPrice DomainPrice(string website, string extension, decimal price, bool disabled = false)
        {
            return new DomainPrice { AppliesToWebsiteName = website, Extension = extension, CurrencyCode = "AUD", Price = price, IsDisabled = disabled };
        }

        [Fact]
        public void PackagePrices_are_inserted_selected_updated_and_listed_by_website_kind_and_disabled()
        {
            var personal = DataHelper.PackagePrices.Insert(Package("Personal", "shop"));
            DataHelper.PackagePrices.Insert(Package("Business", "shop", business: true));
            DataHelper.PackagePrices.Insert(Package("Old", "shop", disabled: true));
            DataHelper.PackagePrices.Insert(Package("Elsewhere", "other"));
            DataHelper.PackagePrices.Insert(Package("Kiwi", "shop", currencyCode: "NZD"));

            // The total counts every row regardless of website, currency or disabled flag.
            Assert.Equal(5, DataHelper.PackagePrices.Select(0, 10).TotalRecords);
            // The keyword "Busi" matches part of the Business package name.
            Assert.Equal("Business", DataHelper.PackagePrices.Select(0, 10, "Busi").Items.Single().PackageName);
            Assert.Equal("Personal", DataHelper.PackagePrices.SelectSingle(personal.ID).PackageName);

            var changed = DataHelper.PackagePrices.SelectSingle("Personal");
            changed.Price = 12;
            // The edited copy is saved under the ID of the row it was read from.
            DataHelper.PackagePrices.Update(changed, personal.ID);
            Assert.Equal(12, DataHelper.PackagePrices.SelectSingle(personal.ID).Price);

            // Only the enabled personal AUD package for shop appears. Kiwi (NZD) and Elsewhere
            // (another website) are absent from both this call and the next.
            Assert.Equal(new[] { "Personal" }, DataHelper.Queues.GetPackagePrices("shop", true, false, false, false, false, "AUD").Select(p => p.PackageName));
            // Turning on the third and sixth flags adds the business package and the disabled Old
            // package.
            Assert.Equal(new[] { "Business", "Old", "Personal" },
                DataHelper.Queues.GetPackagePrices("shop", true, true, false, false, true, "AUD").Select(p => p.PackageName).OrderBy(n => n));
        }

        [Fact]
        public void Price_lookups_take_the_websites_rows_else_the_defaults()
        {
            using (var db = DataHelper.GetDbContext())
            {
                foreach (var website in new[] { "shop", null })
                {
                    // Each table gets a shop row carrying 2 and a default row carrying 1. Every
                    // lookup below can then tell which of the two it used.
                    int n = website == null ? 1 : 2;
                    db.DurationDiscounts.InsertOnSubmit(new DurationDiscount { AppliesToWebsiteName = website, CurrencyCode = "AUD", Duration = n });
                    db.MailboxPrices.InsertOnSubmit(new MailboxPrice { AppliesToWebsiteName = website, MailProvider = "mx", CurrencyCode = "AUD", Mailboxes = n });
                    db.HostingPrices.InsertOnSubmit(new HostingPrice { AppliesToWebsiteName = website, HostingPackage = "basic", CurrencyCode = "AUD", Price = n });
                    db.PackagePrices.InsertOnSubmit(Package("P" + n, website, n));
                    // The Months package costs ten times n, so the duration argument must choose
                    // between packages that otherwise match.
                    db.PackagePrices.InsertOnSubmit(Package("M" + n, website, 10 * n, duration: DurationType.Months));
                }
                db.SubmitChanges();
            }

            foreach (var site in new[] { "shop", "other" })
            {
                // shop has its own rows and reads 2. other has none, falls back to the defaults
                // and reads 1; its months package gives 10 instead of 20.
                int n = site == "shop" ? 2 : 1;
                Assert.Equal(n, DataHelper.Queues.GetDurationDiscounts(site, "AUD").Single().Duration);
                Assert.Equal(n, DataHelper.Legacy.GetDurationDiscounts(site, "AUD").Single().Duration);
                Assert.Equal(n, DataHelper.Queues.GetMailboxPrices(site, "mx", "AUD").Single().Mailboxes);
                Assert.Equal(n, DataHelper.Queues.GetHostingPrices(site, "basic", "AUD").Single().Price);
                Assert.Equal(n, DataHelper.Queues.GetPackagePrice(site, "AUD", "mx", 1, "basic", DurationType.Years).Price);
                Assert.Equal(10 * n, DataHelper.Queues.GetPackagePrice(site, "AUD", "mx", 1, "basic", DurationType.Months).Price);
            }
        }

        [Fact]
        public void GetDomainPrices_takes_the_websites_prices_else_the_defaults()
        {
            // shop has a .com.au price of 1. The only default row has no website and no extension,
            // with price 4.
            AddDomainPrices(DomainPrice("shop", ".com.au", 1), DomainPrice(null, null, 4));

            Assert.Equal(1, DataHelper.Queues.GetDomainPrices("shop", "a.com.au", DomainType.ExclusiveDomain, "AUD").Single().Price);
            Assert.Equal(1, DataHelper.Legacy.GetDomainPrices("shop", "a.com.au", DomainType.ExclusiveDomain, "AUD").Single().Price);
            // the website has no price for .org and none without an extension
            Assert.Equal(4, DataHelper.Queues.GetDomainPrices("shop", "a.org", DomainType.ExclusiveDomain, "AUD").Single().Price);
            // A website with no rows of its own also falls back to the default price of 4.
            Assert.Equal(4, DataHelper.Legacy.GetDomainPrices("other", "a.com.au", DomainType.ExclusiveDomain, "AUD").Single().Price);
        }

        [Fact]
        public void GetDomainPrices_takes_the_extensions_prices_else_those_with_no_extension()
        {
            AddDomainPrices(DomainPrice(null, ".com.au", 1), DomainPrice(null, null, 2), DomainPrice(null, ".net", 9, disabled: true));

            // The upper-case domain still matches ".com.au", giving 1.
            Assert.Equal(1, DataHelper.Queues.GetDomainPrices("shop", "a.COM.AU", DomainType.ExclusiveDomain, "AUD").Single().Price);
            // The disabled .net price of 9 is skipped, so the row with no extension supplies 2.
            Assert.Equal(2, DataHelper.Queues.GetDomainPrices("shop", "a.net", DomainType.ExclusiveDomain, "AUD").Single().Price);

            // IsMatch ignores case and needs the domain to end with the extension. A null
            // extension matches nothing, so the no-extension fallback is chosen by
            // GetDomainPrices, not by IsMatch.
            Assert.True(DomainPrice(null, ".com.au", 1).IsMatch("shop.Com.Au"));
            Assert.False(DomainPrice(null, ".com.au", 1).IsMatch("shop.com"));
            Assert.False(DomainPrice(null, null, 1).IsMatch("shop.com"));
        }
    }
}
