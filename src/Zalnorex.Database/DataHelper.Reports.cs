/*
 * Builds a sales report from two sources within a date range: used custom orders and paid shopping
 * carts. Each source row becomes a SalesData entry, and the combined list is returned sorted by
 * salesperson, then by date.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class Reports
        {

            /// <summary>
            /// Both date bounds are inclusive. A null affiliate includes everything. When an
            /// affiliate is given, custom orders whose Affiliate is null are still kept, while
            /// carts must have a Website equal to it.
            /// </summary>
            public static List<SalesData> SalesReport(DateTime fromDate, DateTime toDate, string affiliate)
            {
                ZalnorexDataContext db = GetDbContext();

                var usedOrders = from o in db.CustomOrders
                          where o.UsedDate != null
                              && o.UsedDate >= fromDate 
                              && o.UsedDate <= toDate
                              && (affiliate == null || o.Affiliate == null || o.Affiliate == affiliate)
                          orderby o.UsedDate
                        select o;

                List<SalesData> sales = new List<SalesData>();

                foreach (var d in usedOrders)
                {
                    SalesData sd = new SalesData();
                    sd.Date = d.UsedDate.Value;
                    // Both maintenance amounts are reported as a twelfth of the stored value; for
                    // example, 1200 gives 100.
                    sd.DesignMaint = d.DesignMaintenance / 12;
                    sd.DomainName = d.DomainName;
                    sd.Salesman = d.Salesperson;
                    sd.ServiceMaint = d.ServiceMaintenance / 12;
                    sd.SetupFee = d.SetupFee;
                    sd.Website = "UBS";
                    // A positive deposit counts as the amount collected; otherwise the setup fee
                    // is used. For example, a deposit of 0 with a setup fee of 500 gives 500.
                    sd.AmountCollected = (d.Deposit > 0) ? d.Deposit : d.SetupFee;

                    sales.Add(sd);
                }

                // Only paid carts with a positive SetupFee are included, filtered by
                // CommittedDate.
                var shopCarts = from c in db.ShoppingCarts
                          where (affiliate == null || c.Website == affiliate)
                              && c.IsPaid 
                              && c.SetupFee != null
                              && c.SetupFee > 0
                              && c.CommittedDate >= fromDate
                              && c.CommittedDate <= toDate
                          orderby c.CommittedDate
                          select c;
                foreach (var d in shopCarts)
                {
                    // Only the first line item feeds the row, so each cart must have at least one
                    // item.
                    var lineItem = d.ShoppingCartItems[0];

                    SalesData sd = new SalesData();
                    sd.Date = d.CommittedDate.Value;
                    sd.DesignMaint = (d.MaintenanceFee != null ? (decimal)d.MaintenanceFee / 12 : 0);
                    sd.DomainName = lineItem.WebAddress;
                    sd.ServiceMaint = lineItem.SubTotal / 12;
                    sd.SetupFee = lineItem.Total;
                    sd.Website = "UBS";
                    sd.AmountCollected = (decimal)d.SetupFee;
                    // Strips the ZALNOREX01\ prefix so only the account name remains for sorting
                    // and display.
                    sd.Salesman = d.ConsultantID.Replace("ZALNOREX01\\", "");

                    sales.Add(sd);

                }

                //sorting
                var sortedList = sales.OrderBy(d => d.Salesman).ThenBy(d => d.Date).ToList();

                // OrderBy and ThenBy are stable sorts. Rows with equal salesperson and date
                // therefore keep their insertion order: custom orders first, then carts.
                return sortedList;



            }
      

        }
    }
}
