/*
 * Reads and writes package price rows. Select loads the whole table, matches keywords against
 * PackageName in memory and then pages the result. SelectSingle, Update and Insert work by ID or
 * by package name.
 */
using System;
using System.Linq;
using EasySales.Accounts;
using Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class PackagePrices
        {
            public static ListResponse<PackagePrice> Select(int skip, int take, params string[] keywords)
            {
                ListResponse<PackagePrice> rv = new ListResponse<PackagePrice>();
                var all = from d in GetDbContext().PackagePrices
                          select d;

                // Every row is loaded before filtering. When keywords are given, a row with a null
                // PackageName is dropped, and a row passes only if its name contains every
                // keyword, case-sensitively. No orderby is applied, so pages follow whatever order
                // the database returns.
                var q = from d in all.ToList()
                        where (keywords == null || keywords.Length == 0)
                        || (d.PackageName != null && keywords.All(s => d.PackageName.Contains(s)))
                        select d;

                rv.TotalRecords = q.Count();
                rv.Items = q.Skip(skip).Take(take).ToList();

                return rv;
            }

            public static PackagePrice SelectSingle(long id)
            {
                var q = (from d in GetDbContext().PackagePrices
                         where d.ID == id
                         select d).Single();

                return q;
            }

            /// <summary>
            /// Single throws when no package or several packages share this name, so the name must
            /// be unique for this lookup to succeed.
            /// </summary>
            public static PackagePrice SelectSingle(string name)
            {
                var q = (from d in GetDbContext().PackagePrices
                         where d.PackageName == name
                         select d).Single();

                return q;
            }

            public static PackagePrice Update(PackagePrice updated, long originalID)
            {
                ZalnorexDataContext c = GetDbContext();
                PackagePrice price = c.PackagePrices.Single(o => o.ID == originalID);
                price.CopyPropertiesFrom(updated, "ID");
                c.SubmitChanges();

                return price;
            }

            public static PackagePrice Insert(PackagePrice price)
            {
                ZalnorexDataContext c = GetDbContext();
                c.PackagePrices.InsertOnSubmit(price);
                c.SubmitChanges();
                return price;
            }

        }
    }
}
