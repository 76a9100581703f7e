/*
 * Checks the lookup helpers used around domain search. They cover lookup and suggestion rows
 * filtered by country and enabled flag, for-sale domains matched by lookup name, and small lookups
 * for email domains, disallowed words, surnames and search logs. Rows that have no DataHelper
 * insert method are written through a DataHelper.GetDbContext context. SubmitChanges commits them
 * before the query under test runs.
 */
using System;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class DomainSearchTests : DatabaseTest
    {
        [Fact]
        public void Lookups_and_suggestions_are_the_enabled_ones_for_the_country_or_for_every_country()
        {
            // au has country "au" and all has none, so both should match "au". The "us" row and
            // the disabled row are the rows that must be left out.
            var au = new DomainLookup { CountryCode = "au" };
            var all = new DomainLookup();
            // For suggestions, search type 1 with country "au" or no country should match. Search
            // type 2, country "us" and the disabled row should not.
            var suggestAu = new DomainSuggest { SearchType = 1, CountryCode = "au" };
            var suggestAll = new DomainSuggest { SearchType = 1 };
            using (var db = DataHelper.GetDbContext())
            {
                db.DomainLookups.InsertAllOnSubmit(new[] { au, all, new DomainLookup { CountryCode = "us" }, new DomainLookup { IsDisabled = true } });
                db.DomainSuggests.InsertAllOnSubmit(new[]
                {
                    suggestAu, suggestAll, new DomainSuggest { SearchType = 2 }, new DomainSuggest { SearchType = 1, CountryCode = "us" },
                    new DomainSuggest { SearchType = 1, IsDisabled = true }
                });
                // SubmitChanges fills in the ID of each object still held in au, all, suggestAu
                // and suggestAll, and the assertions compare against those IDs.
                db.SubmitChanges();
            }

            // Sorting the IDs makes the check independent of the order the query returns.
            Assert.Equal(new[] { au.ID, all.ID }, DataHelper.GetDomainLookups("au").Select(l => l.ID).OrderBy(i => i));
            Assert.Equal(new[] { suggestAu.ID, suggestAll.ID }, DataHelper.GetDomainSuggestions(1, "au").Select(s => s.ID).OrderBy(i => i));
        }

        [Fact]
        public void GetAvailableOwnedDomains_returns_the_unowned_whole_domains_for_sale_with_the_lookup_name()
        {
            // Local helper in which every row shares lookup name "shop". Its defaults give a
            // domain that is for sale, not owned, not subdomainable and has no country.
            void Add(string name, bool forSale = true, bool owned = false, bool subDomainable = false, string country = null) =>
                DataHelper.Domains.Insert(new Domain
                {
                    DomainName = name, LookupName = "shop", IsAvailableForSale = forSale, IsOwnedByMember = owned,
                    IsSubDomainable = subDomainable, CountryCode = country, CreatedTimestamp = DateTime.Now
                });
            Add("shop.com");
            Add("shop.com.au", country: "au");
            Add("shop.us", country: "us");
            Add("shop.net", owned: true);
            Add("shop.org", forSale: false);
            Add("shop.biz", subDomainable: true);
            AddDomain("cafe.com", null);

            // For "shop" with country "au": shop.com (no country) and shop.com.au (au) pass.
            // shop.us has another country, shop.net is owned, shop.org is not for sale, shop.biz
            // is subdomainable, and cafe.com has another lookup name.
            Assert.Equal(new[] { "shop.com", "shop.com.au" },
                DataHelper.Utils.GetAvailableOwnedDomains("shop", "au").Select(d => d.DomainName).OrderBy(n => n));
        }

        [Fact]
        public void Known_email_domains_disallowed_words_surnames_and_search_logs_are_kept()
        {
            using (var db = DataHelper.GetDbContext())
            {
                db.KnownEmailDomains.InsertOnSubmit(new KnownEmailDomain { Domain = "gmail.com" });
                // The stored name has surrounding spaces and a capital letter. It is still found
                // by "smith" below and returned unchanged, so the comparison ignores the spaces
                // while Name keeps them.
                db.Surnames.InsertOnSubmit(new Surname { Name = " Smith " });
                db.Surnames.InsertOnSubmit(new Surname { Name = "Ødegaard" });
                db.SubmitChanges();
            }
            Assert.True(DataHelper.Utils.IsKnownEmailDomain("gmail.com"));
            Assert.False(DataHelper.Utils.IsKnownEmailDomain("example.com"));

            Assert.False(DataHelper.Utils.IsDisallowed("rude"));
            DataHelper.Utils.InsertDissallowedWord("rude");
            // Inserting the same word twice is expected to go through without an error.
            DataHelper.Utils.InsertDissallowedWord("rude");
            Assert.True(DataHelper.Utils.IsDisallowed("rude"));

            // Surname rows carry no country, yet lookups under "au" and "nz" both find them.
            Assert.Equal(" Smith ", DataHelper.Utils.GetSurname("au", "smith").Name);
            Assert.Null(DataHelper.Utils.GetSurname("au", "jones"));
            // the lowered name compares without case, every letter lowered, accents kept
            Assert.Equal(" Smith ", DataHelper.Utils.GetSurname("au", "Smith").Name);
            Assert.Equal("Ødegaard", DataHelper.Utils.GetSurname("nz", "ødegaard").Name);
            // Without the accent the name does not match, since accents are kept in the
            // comparison.
            Assert.Null(DataHelper.Utils.GetSurname("nz", "odegaard"));

            // InsertSearchLog returns the stored entity with its ID set.
            Assert.True(DataHelper.Utils.InsertSearchLog(new SearchLog { Timestamp = DateTime.Now }).ID > 0);
            using (var db = DataHelper.GetDbContext())
                Assert.Equal(1, db.SearchLogs.Count());
        }
    }
}
