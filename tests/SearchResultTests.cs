/*
 * Builds search result sets in memory, with no database, and checks how each of the three result
 * types sorts itself, counts its results and attaches duration discounts. Each test fills the
 * result list, calls SortResults once, and then reads the reordered list and the totals that the
 * call set.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class SearchResultTests
    {
        /// <summary>
        /// Two discounts that differ only by duration. The tests compare them by reference, so this
        /// exact list instance matters.
        /// </summary>
        static readonly List<DurationDiscount> Discounts = new List<DurationDiscount> { new DurationDiscount { Duration = 1 }, new DurationDiscount { Duration = 2 } };

        [Fact]
        public void SearchResponse_SortResults_puts_available_domains_first_and_counts_them()
        {
            var response = new SearchResponse("Ann", "Lee")
            {
                SearchResults = new List<DomainInfo>
                {
                    new DomainInfo { DomainName = "a.com" }, new DomainInfo { DomainName = "b.com", IsAvailable = true },
                    new DomainInfo { DomainName = "c.com" }, new DomainInfo { DomainName = "d.com", IsAvailable = true }
                }
            };
            response.SortResults();

            // Available domains move ahead but keep their relative order, b before d and a before
            // c. SortResults also fills in both counts.
            Assert.Equal(new[] { "b.com", "d.com", "a.com", "c.com" }, response.SearchResults.Select(r => r.DomainName));
            Assert.Equal(4, response.TotalResults);
            Assert.Equal(2, response.AvailableResults);
        }

        [Fact]
        public void SearchResults_SortResults_puts_available_results_first_with_the_duration_discounts()
        {
            var results = new SearchResults("Ann", "Lee", SearchType.Personal)
            {
                Results = new List<SearchResult> { new SearchResult { DomainName = "a.com" }, new SearchResult { DomainName = "b.com", IsAvailable = true } }
            };
            results.SortResults(Discounts);

            Assert.Equal(new[] { "b.com", "a.com" }, results.Results.Select(r => r.DomainName));
            // Only the available result receives the discount list, and it gets this same list
            // instance, not a copy.
            Assert.Same(Discounts, results.Results[0].DurationDiscounts);
            Assert.Null(results.Results[1].DurationDiscounts);
            Assert.Equal(2, results.TotalResults);
            Assert.Equal(1, results.AvailableResults);
        }

        [Fact]
        public void SearchResults2_SortResults_puts_priced_available_results_first_drops_duplicates_and_gives_free_ones_the_first_discount()
        {
            // Builds one result with one price for each amount given; passing no amounts leaves an
            // empty price list.
            SearchResult2 Result(string address, bool available, params decimal[] prices)
            {
                return new SearchResult2 { EmailAddress = address, IsAvailable = available, Prices = prices.Select(p => new DomainPrice { Price = p }).ToList() };
            }
            var results = new SearchResults2("Ann", "Lee", null, null, SearchType.Personal)
            {
                Results = new List<SearchResult2>
                {
                    Result("taken@a.com", false, 10), Result("paid@b.com", true, 10), Result("free@c.com", true, 0),
                    Result("paid@b.com", true, 20), Result("unpriced@d.com", true), Result("taken@a.com", false)
                }
            };
            results.SortResults(Discounts);

            Assert.Equal(new[] { "paid@b.com", "free@c.com", "taken@a.com", "unpriced@d.com" }, results.Results.Select(r => r.EmailAddress));
            // The duplicate that is kept is the first one, priced 10, not the later one priced 20.
            Assert.Equal(10, results.Results[0].Prices[0].Price);
            Assert.Same(Discounts, results.Results[0].DurationDiscounts);
            // The zero-priced result gets only the first discount and a StandardMail provider. The
            // paid result gets the whole discount list and no provider.
            Assert.Equal(new[] { Discounts[0] }, results.Results[1].DurationDiscounts);
            Assert.Equal("StandardMail", results.Results[1].ExistingMailProvider);
            Assert.Null(results.Results[0].ExistingMailProvider);
            Assert.Equal(4, results.TotalResults);
            Assert.Equal(2, results.AvailableResults);
        }
    }
}
