/*
 * Reads and writes coupon rows through the data context: a paged list, a lookup by code, an update
 * found by the code the caller first loaded, and an insert. Each write persists with SubmitChanges
 * before it returns the entity.
 */
using System;
using System.Linq;
using Zalnorex.Data;
using Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class Coupons
        {
            public static ListResponse<Coupon> Select(int skip, int take)
            {
                var response = new ListResponse<Coupon>();
                var ctx = GetDbContext();
                var query = from d in ctx.Coupons
                            select d;
                // TotalRecords counts every coupon before paging; with skip 20 and take 10, Items
                // holds rows 21 to 30 while the total stays the full count.
                response.TotalRecords = query.Count();
                response.Items = query.Skip(skip).Take(take).ToList();
                return response;
            }
            public static Coupon SelectSingle(string code)
            {
                var ctx = GetDbContext();
                // Single throws when no coupon, or more than one, has this code.
                return ctx.Coupons.Single(o => o.CouponCode == code);
            }
            public static Coupon Update(Coupon updated, string originalCouponCode)
            {
                var ctx = GetDbContext();
                // The row is found by its earlier code, so the update can also change CouponCode
                // itself.
                var oldC = ctx.Coupons.Single(o => o.CouponCode == originalCouponCode);
                oldC.CopyPropertiesFrom(updated, "CouponHistories");
                ctx.SubmitChanges();
                return oldC;
            }
            public static Coupon Insert(Coupon coupon)
            {
                var ctx = GetDbContext();
                ctx.Coupons.InsertOnSubmit(coupon);
                ctx.SubmitChanges();
                return coupon;
            }
        }
    }
}
