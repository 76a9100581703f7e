/*
 * Reads and writes custom order rows through the data context that GetDbContext returns. Select
 * filters by affiliate and sorts in the database, then applies keyword matching and paging in
 * memory. The SelectSingle overloads and Update look up one row by ID or code and throw when none
 * or several match. OrderCodeExists checks for a code without throwing. Update and Insert save
 * with SubmitChanges before they return the row.
 */
using System;
using System.Linq;
using EasySales.Accounts;
using Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class CustomOrders
        {
            public static ListResponse<CustomOrder> Select(int skip, int take, string affiliate, params string[] keywords)
            {
                ListResponse<CustomOrder> rv = new ListResponse<CustomOrder>();
                // A null affiliate turns the filter off. Newest CreatedDate comes first, and the
                // paged result keeps that order.
                var ordered = from d in GetDbContext().CustomOrders
                              where affiliate == null || d.Affiliate == affiliate
                              orderby d.CreatedDate descending
                              select d;

                // ToList loads every row that matched the affiliate before the keywords apply, so
                // matching uses case-sensitive string.Contains in memory. A row passes when every
                // keyword occurs in CompanyName, or when every keyword occurs in DomainName. For
                // example, keywords "acme" and "web" match CompanyName "acme web ltd", but a name
                // holding only "acme" does not match.
                var q = from d in ordered.ToList()
                        where (keywords == null || keywords.Length == 0)
                        || ((d.CompanyName != null && keywords.All(s => d.CompanyName.Contains(s)))
                        || (keywords.All(s => d.DomainName.Contains(s))))
                        select d;

                // The total counts all keyword matches before paging. With 25 matches, skip 20 and
                // take 10, Items holds 5 and TotalRecords is 25.
                rv.TotalRecords = q.Count();
                rv.Items = q.Skip(skip).Take(take).ToList();

                return rv;
            }

            public static bool OrderCodeExists(string code)
            {
                ZalnorexDataContext c = GetDbContext();
                CustomOrder order = c.CustomOrders.FirstOrDefault(o => o.Code == code);
                return (order != null);
            }

            public static CustomOrder SelectSingle(long id)
            {
                var q = (from d in GetDbContext().CustomOrders
                         where d.ID == id
                         select d).Single();

                return q;
            }

            public static CustomOrder SelectSingle(string code)
            {
                var q = (from d in GetDbContext().CustomOrders
                         where d.Code == code
                         select d).Single();

                return q;
            }

            public static CustomOrder Update(CustomOrder updated, long originalID)
            {
                ZalnorexDataContext c = GetDbContext();
                CustomOrder order = c.CustomOrders.Single(o => o.ID == originalID);
                order.CopyPropertiesFrom(updated, "ID");
                c.SubmitChanges();

                return order;
            }

            public static CustomOrder Insert(CustomOrder order)
            {
                ZalnorexDataContext c = GetDbContext();
                c.CustomOrders.InsertOnSubmit(order);
                c.SubmitChanges();
                return order;
            }

        }
    }
}
