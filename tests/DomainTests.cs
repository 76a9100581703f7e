/*
 * Covers DataHelper.Domains: paging, lookup by name and by email address, deletion, alias listing,
 * vendor and keyword filtering, the concurrency check on Update, and the lookup-name fill-in of
 * UpdateDomain. Most rows come from DatabaseTest's AddDomain, which takes a domain name and an
 * optional owner. One test adds an account through AccountHelper so that a domain's owner maps to
 * a vendor.
 */
using System;
using System.Linq;
using EasySales.Accounts;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class DomainTests : DatabaseTest
    {
        [Fact]
        public void Domains_are_inserted_selected_found_by_address_and_deleted()
        {
            AddDomain("alpha.com", null);
            AddDomain("beta.com", null);
            AddDomain("gamma.com", null);

            // TotalRecords counts all three rows, while Items holds only the single-row page asked
            // for.
            var page = DataHelper.Domains.Select(1, 1);
            Assert.Equal(3, page.TotalRecords);
            Assert.Single(page.Items);
            Assert.Equal("alpha", DataHelper.Domains.SelectSingle("alpha.com").LookupName);
            // The domain is taken from the part of the address after '@'. A bare domain with no
            // '@' finds nothing.
            Assert.Equal("beta.com", DataHelper.Domains.GetDomainByEmailAddress("ann@beta.com").DomainName);
            Assert.Null(DataHelper.Domains.GetDomainByEmailAddress("beta.com"));

            Assert.True(DataHelper.Domains.Delete("gamma.com"));
            // Delete reports true when a row was removed and false when the name is already gone.
            Assert.False(DataHelper.Domains.Delete("gamma.com"));
        }

        [Fact]
        public void GetAliasedDomainsForDomain_returns_the_alias_and_web_forward_domains_of_the_parent()
        {
            // Local helper that uses the full domain name as the lookup name and links each child
            // to its parent by ParentDomainName.
            void Add(string name, DomainType type, string parent) => DataHelper.Domains.Insert(new Domain
            {
                DomainName = name, LookupName = name, DomainType = (int)type, ParentDomainName = parent, CreatedTimestamp = DateTime.Now
            });
            Add("main.com", DomainType.ExclusiveDomain, null);
            Add("alias.com", DomainType.Alias, "main.com");
            Add("forward.com", DomainType.WebForward, "main.com");
            Add("byo.com", DomainType.Alias_BYO, "main.com");
            Add("other.com", DomainType.Alias, "elsewhere.com");

            // Only the Alias and WebForward children of main.com come back. The Alias_BYO child
            // and the alias under another parent are left out.
            Assert.Equal(new[] { "alias.com", "forward.com" },
                DataHelper.Domains.GetAliasedDomainsForDomain("main.com").Select(d => d.DomainName).OrderBy(n => n));
        }

        [Fact]
        public void Select_with_vendor_and_keywords_filters_by_the_owners_account_and_every_keyword()
        {
            AccountHelper.AddAccount(new AccountInfo { MemberID = "seller@vendor7.com", VendorID = 7 });
            AddDomain("shop-one.com", "seller@vendor7.com");
            AddDomain("shop-two.com", "seller@vendor7.com");
            AddDomain("cafe.com", "nobody@vendor7.com");

            // A null vendor means no vendor filter, so all three domains count.
            Assert.Equal(3, DataHelper.Domains.Select(0, 10, null).TotalRecords);
            Assert.Equal(2, DataHelper.Domains.Select(0, 10, 7).TotalRecords);
            // an owner without an account counts as vendor 2
            Assert.Equal("cafe.com", DataHelper.Domains.Select(0, 10, 2).Items.Single().DomainName);
            // Every keyword must match: "shop" alone fits two domains, and adding "two" leaves
            // one.
            Assert.Equal("shop-two.com", DataHelper.Domains.Select(0, 10, 7, "shop", "two").Items.Single().DomainName);
            // No domain name contains "vendor7", yet all three match. Keywords are therefore
            // matched against more than the domain name.
            Assert.Equal(3, DataHelper.Domains.Select(0, 10, null, "vendor7").TotalRecords);
            // cafe.com belongs to vendor 2, so vendor 7 combined with "cafe" finds nothing.
            Assert.Empty(DataHelper.Domains.Select(0, 10, 7, "cafe").Items);
        }

        [Fact]
        public void Update_applies_a_fresh_edit_and_refuses_one_made_on_a_stale_copy()
        {
            AddDomain("edit.com", null);
            var original = DataHelper.Domains.SelectSingle("edit.com");
            var updated = DataHelper.Domains.SelectSingle("edit.com");
            updated.Notes = "first";

            // original is the copy read before the edit and is compared with the stored row.
            // result.Data carries the row as stored after the call.
            var result = DataHelper.Domains.Update(original, updated);
            Assert.False(result.HadErrors);
            Assert.Equal("first", result.Data.Notes);

            updated.Notes = "second";
            // The first update changed the row, so original is now stale. The call reports errors,
            // Data shows the current stored notes, and the row keeps "first".
            var stale = DataHelper.Domains.Update(original, updated);
            Assert.True(stale.HadErrors);
            Assert.Equal("first", stale.Data.Notes);
            Assert.Equal("first", DataHelper.Domains.SelectSingle("edit.com").Notes);
        }

        [Fact]
        public void UpdateDomain_makes_the_lookup_name_from_the_domain_name_when_empty()
        {
            // AddDomain returns the inserted domain. Clearing LookupName makes UpdateDomain derive
            // it from the name before the first dot, so "lookup.com.au" gives "lookup". The other
            // edited field is saved as well.
            var domain = AddDomain("lookup.com.au", null);
            domain.LookupName = "";
            domain.MaximumMailboxes = 5;

            Assert.Equal("lookup", DataHelper.Domains.UpdateDomain(domain).LookupName);
            var stored = DataHelper.Domains.SelectSingle("lookup.com.au");
            Assert.Equal("lookup", stored.LookupName);
            Assert.Equal(5, stored.MaximumMailboxes);
            // A name with no stored row gives null instead of inserting a new row.
            Assert.Null(DataHelper.Domains.UpdateDomain(new Domain { DomainName = "missing.com", LookupName = "missing" }));
        }
    }
}
