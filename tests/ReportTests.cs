/*
 * Seeds members, domains, mailboxes, search logs, payments, custom orders and carts in the test
 * database, then checks what the overview report and the sales report build from them. The static
 * helpers write rows straight through DataHelper. Each test then reads one report and compares its
 * rows with the seeded figures. Sales rows are dated from the fixed Day constant, but search logs
 * and payments use the real clock, so the overview tests work relative to today's date.
 */
using System;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class ReportTests : DatabaseTest
    {
        /// <summary>
        /// Fixed base date for custom orders and carts. The SalesReport windows run from Day to Day
        /// plus twenty days, so an order used 25 days after Day falls outside them.
        /// </summary>
        static readonly DateTime Day = new DateTime(2024, 3, 1);

        /// <summary>
        /// Records a payment dated now. The refunded flag stays null unless one is given, and the
        /// overview test shows that a completed payment with a null flag still counts toward sales.
        /// </summary>
        static void AddPayment(string status, decimal gross, bool? refunded = null)
        {
            DataHelper.ShoppingCarts.InsertPayment(
                new ShoppingCartPayment { TransactionDate = DateTime.Now, PaymentStatus = status, PaymentGross = gross, IsRefunded = refunded });
        }

        /// <summary>
        /// Inserts a custom order created on Day and used usedDay days later, with the domain name
        /// doubling as its code. Its setup fee of 500 and maintenance amounts of 120 and 240 are
        /// the figures the sales assertions expect.
        /// </summary>
        static void AddOrder(string affiliate, string salesman, int usedDay, string domainName)
        {
            DataHelper.CustomOrders.Insert(new CustomOrder
            {
                Code = domainName, Affiliate = affiliate, DomainName = domainName, Salesperson = salesman, SetupFee = 500,
                DesignMaintenance = 120, ServiceMaintenance = 240, CreatedDate = Day, UsedDate = Day.AddDays(usedDay)
            });
        }

        /// <summary>
        /// Inserts a cart committed committedDay days after Day, with a backslash-separated prefix
        /// on the consultant, then adds one item with a Total of 350. In the sales report the
        /// prefix is gone, the item Total shows as the setup fee and the cart's own fee shows as
        /// the amount collected.
        /// </summary>
        static void AddCart(string website, string consultant, int committedDay, string webAddress, bool paid = true, decimal setupFee = 300)
        {
            var cart = DataHelper.ShoppingCarts.InsertCart(new ShoppingCart
            {
                CartID = webAddress, Website = website, ConsultantID = @"ZALNOREX01\" + consultant, CurrencyCode = "AUD", IsPaid = paid,
                SetupFee = setupFee, MaintenanceFee = 120, CreatedDate = Day, CommittedDate = Day.AddDays(committedDay)
            });
            DataHelper.ShoppingCarts.InsertItem(new ShoppingCartItem
            {
                ShoppingCartID = cart.ID, WebAddress = webAddress, DomainName = webAddress, EmailAddress = "a@" + webAddress,
                Description = "site", Password = "pw", ContactFirstName = "Ann", ContactLastName = "Lee", SubTotal = 240, Total = 350
            });
        }

        [Fact]
        public void GetOverviewReport_counts_totals_searches_orders_and_sales_per_day_week_and_month()
        {
            AddMember("ann@x.com");
            AddDomain("x.com", "ann@x.com");
            AddMailbox("a@x.com", "ann@x.com");
            DataHelper.Utils.InsertSearchLog(new SearchLog { Timestamp = DateTime.Now });
            // The second log falls on the second day of last month: the first of this month, moved
            // back one month, plus one day. It counts toward Last Month and All, but toward none
            // of the fourteen daily rows.
            DataHelper.Utils.InsertSearchLog(new SearchLog { Timestamp = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1).AddDays(1) });
            AddPayment("Completed", 20);

            var report = DataHelper.GetOverviewReport();

            Assert.Equal(1, report.TotalDomains);
            Assert.Equal(1, report.TotalMailboxes);
            // Fourteen daily rows starting with today, followed by five summary rows.
            Assert.Equal(14 + 5, report.Items.Count);
            var today = report.Items[0];
            Assert.StartsWith(DateTime.Today.DayOfWeek.ToString(), today.Description);
            // The one free order is the mailbox that AddMailbox created, and the 20 is the
            // completed payment.
            Assert.Equal(new object[] { 1, 1, 0, 20m }, new object[] { today.Searches, today.FreeOrders, today.PaidOrders, today.TotalSales });
            Assert.Equal(0, report.Items[1].Searches);
            Assert.Equal(new[] { "This Week", "Last Week", "This Month", "Last Month", "All" }, report.Items.Skip(14).Select(i => i.Description));
            // There are two logs in total. The one dated now counts toward This Week and This
            // Month, the one from last month toward Last Month, and both count toward All.
            Assert.Equal(new[] { 1, 0, 1, 1, 2 }, report.Items.Skip(14).Select(i => i.Searches));
        }

        [Fact]
        public void GetOverviewReport_splits_free_and_paid_orders_and_sums_only_approved_unrefunded_payments()
        {
            AddMember("ann@x.com");
            AddDomain("x.com", "ann@x.com");
            AddMailbox("a@x.com", "ann@x.com");
            // A second mailbox, flagged as a paid account, supplies the one paid order.
            DataHelper.Mailboxes.InsertMailbox(
                new Mailbox { EmailAddress = "b@x.com", DomainName = "x.com", OwnedByMemberID = "ann@x.com", OwnedByMemberName = "Ann Lee", CreatedTimestamp = DateTime.Now, IsPaidAccount = true });
            // Of these four payments, the completed 20 with no refund flag and the approved 5
            // marked unrefunded add up to the expected 25. The pending 100 and the refunded 1000
            // are left out.
            AddPayment("Completed", 20);
            AddPayment("00,Transaction Approved", 5, false);
            AddPayment("Pending", 100);
            AddPayment("Completed", 1000, true);

            // The last item is the All row, so every seeded order and payment falls inside it
            // whatever today's date is.
            var all = DataHelper.GetOverviewReport().Items.Last();

            Assert.Equal(1, all.FreeOrders);
            Assert.Equal(1, all.PaidOrders);
            Assert.Equal(25m, all.TotalSales);
        }

        [Fact]
        public void SalesReport_lists_used_custom_orders_and_paid_carts_with_setup_fees()
        {
            AddOrder("A", "bob", 2, "acme.com");
            AddCart("A", "amy", 3, "shop.com");

            var rows = DataHelper.Reports.SalesReport(Day, Day.AddDays(20), "A");

            // One row comes from the used custom order and one from the paid cart, and both fall
            // inside the window.
            Assert.Equal(2, rows.Count);
            var cart = rows[0];
            // The cart row shows the item Total (350) as its setup fee and the cart's SetupFee
            // (300) as the amount collected, and the consultant appears without its prefix. The
            // expected maintenance figures of 10 and 20 are a twelfth of 120 and 240.
            Assert.Equal(new object[] { "amy", Day.AddDays(3), "shop.com", 350m, 300m, 10m, 20m, "UBS" },
                new object[] { cart.Salesman, cart.Date, cart.DomainName, cart.SetupFee, cart.AmountCollected, cart.DesignMaint, cart.ServiceMaint, cart.Website });
            var order = rows[1];
            // The custom order row shows its 500 setup fee as both the fee and the amount
            // collected.
            Assert.Equal(new object[] { "bob", Day.AddDays(2), "acme.com", 500m, 500m, 10m, 20m },
                new object[] { order.Salesman, order.Date, order.DomainName, order.SetupFee, order.AmountCollected, order.DesignMaint, order.ServiceMaint });
        }

        [Fact]
        public void SalesReport_keeps_the_affiliates_rows_and_sorts_by_salesman_then_date()
        {
            // For affiliate A the expected order is amy's o4 first, then bob's rows by date: k1 on
            // day 10, o2 on day 11 and o1 on day 12. The rows o3 and k2 belong to affiliate B.
            AddOrder("A", "bob", 12, "o1.com");
            AddOrder(null, "bob", 11, "o2.com");
            AddOrder("B", "bob", 11, "o3.com");
            AddOrder("A", "amy", 14, "o4.com");
            // This order is used 25 days after Day, outside the twenty-day window, so it appears
            // in neither expected result.
            AddOrder("A", "bob", 25, "late.com");
            AddCart("A", "bob", 10, "k1.com");
            AddCart("B", "bob", 10, "k2.com");
            // Neither the unpaid cart nor the zero-fee cart appears in any expected list, so only
            // paid carts with a setup fee count.
            AddCart("A", "bob", 10, "unpaid.com", paid: false);
            AddCart("A", "bob", 10, "nofee.com", setupFee: 0);

            // orders with no affiliate belong to every affiliate
            Assert.Equal(new[] { "o4.com", "k1.com", "o2.com", "o1.com" },
                DataHelper.Reports.SalesReport(Day, Day.AddDays(20), "A").Select(r => r.DomainName));
            // With no affiliate the report takes all six in-window rows: o1, o2, o3, o4, k1 and
            // k2.
            Assert.Equal(6, DataHelper.Reports.SalesReport(Day, Day.AddDays(20), null).Count);
        }
    }
}
