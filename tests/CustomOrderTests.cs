/*
 * Tests DataHelper.CustomOrders: code checks, lookup by ID or code, update by ID, and paged
 * listing newest first with an optional affiliate filter and keyword filters.
 */
using System;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class CustomOrderTests : DatabaseTest
    {
        /// <summary>
        /// day picks a day within one fixed month, so a larger day means a newer order.
        /// </summary>
        static CustomOrder AddOrder(string code, string affiliate, string companyName, string domainName, int day)
        {
            return DataHelper.CustomOrders.Insert(new CustomOrder
            {
                Code = code, Affiliate = affiliate, CompanyName = companyName, DomainName = domainName, CreatedDate = new DateTime(2024, 3, day)
            });
        }

        [Fact]
        public void CustomOrders_are_inserted_found_updated_and_listed_newest_first_by_affiliate_and_keywords()
        {
            var first = AddOrder("C1", "A", "Acme Pty", "acme.com", 1);
            AddOrder("C2", "A", null, "acme-shop.net", 2);
            AddOrder("C3", "B", "Acme West", "west.com", 3);

            Assert.True(DataHelper.CustomOrders.OrderCodeExists("C1"));
            Assert.False(DataHelper.CustomOrders.OrderCodeExists("C9"));
            Assert.Equal("acme.com", DataHelper.CustomOrders.SelectSingle(first.ID).DomainName);
            var order = DataHelper.CustomOrders.SelectSingle("C1");
            order.Salesperson = "bob";
            Assert.Equal(first.ID, DataHelper.CustomOrders.Update(order, first.ID).ID);
            Assert.Equal("bob", DataHelper.CustomOrders.SelectSingle("C1").Salesperson);

            // Newest first gives C3, C2, C1; page index 1 of size 1 yielding C2 shows the index is
            // zero-based, while TotalRecords still counts all 3.
            var page = DataHelper.CustomOrders.Select(1, 1, null);
            Assert.Equal(3, page.TotalRecords);
            Assert.Equal("C2", page.Items.Single().Code);
            Assert.Equal(new[] { "C2", "C1" }, DataHelper.CustomOrders.Select(0, 10, "A").Items.Select(o => o.Code));
            // a keyword may match the company name or the domain name, and every keyword must match
            Assert.Equal(new[] { "C3", "C1" }, DataHelper.CustomOrders.Select(0, 10, null, "Acme").Items.Select(o => o.Code));
            // C2's domain acme-shop.net was left out under Acme above but matches shop here, so
            // the test expects case-sensitive matching, and a null company name does not block a
            // domain match.
            Assert.Equal(new[] { "C2" }, DataHelper.CustomOrders.Select(0, 10, null, "shop").Items.Select(o => o.Code));
            // Only C3 holds both Acme and West.
            Assert.Equal(new[] { "C3" }, DataHelper.CustomOrders.Select(0, 10, null, "Acme", "West").Items.Select(o => o.Code));
        }
    }
}
