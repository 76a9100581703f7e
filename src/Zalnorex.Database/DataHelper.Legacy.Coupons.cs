/*
 * Provides legacy data helpers that check PayPal transactions and read and write coupons. Each
 * method opens its own data context through GetDbContext. Coupons are found by matching CouponCode
 * with Single, so a missing or duplicated code counts as a failure. The coupon methods catch every
 * exception, log it at debug level and report failure as null or false. The PayPal check instead
 * logs the error and rethrows it.
 */
using Melvimex.ExtensionMethods;
using System;
using System.Linq;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class Legacy
        {
            /// <summary>
            /// Returns true when a PayPal IPN log row has a ShoppingCartID equal to txnID. A miss
            /// is logged at info level before false is returned.
            /// </summary>
            public static bool HasPayPalTransactionBeenProcessed(string txnID)
            {
                try
                {
                    var cn = GetDbContext();

                    var r = cn.PayPalIPNLogs.FirstOrDefault(o => o.ShoppingCartID == txnID);

                    if (r == null)
                        log.Info("The PayPal transaction id: " + txnID + " was not found");

                    return (r != null);
                }
                catch (Exception ex)
                {
                    log.Error("Error checking the PayPal transaction id: " + txnID + ": " + ex);
                    // The exception is rethrown after logging, so callers see database errors
                    // instead of a false result.
                    throw;
                }
            }

            public static Coupon GetCouponByCode(string code)
            {
                try
                {
                    var d = GetDbContext();

                    // Single throws on zero matches and on several matches. Both cases land in the
                    // catch block and yield null.
                    var r = d.Coupons.Single(o => o.CouponCode == code);

                    return r;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetCouponByCode");

                    return null;
                    
                }
            }

            /// <summary>
            /// Any exception, including finding no row, gives null rather than propagating.
            /// </summary>
            public static Coupon GetCouponByID(string code)
            {
                try
                {
                    var d = GetDbContext();

                    var r = d.Coupons.Single(o => o.CouponCode == code);

                    return r;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetCouponByID");

                    return null;

                }
            }

            /// <summary>
            /// The coupon is queued and submitted in one step. On any failure false is returned and
            /// nothing is thrown to the caller.
            /// </summary>
            public static bool InsertCoupon(Coupon coupon)
            {
                try
                {
                    log.Debug("Inserting coupon: " + coupon.CouponCode + "..");

                    var d = GetDbContext();

                    d.Coupons.InsertOnSubmit(coupon);
                    d.SubmitChanges();

                    log.Debug("Insert Coupon complete");

                    return true;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "InsertCoupon");

                    return false;

                }
            }

            public static bool UpdateCoupon(Coupon coupon)
            {
                try
                {
                    log.Debug("Updating coupon: " + coupon.CouponCode + "...");

                    using (var d = GetDbContext())
                    {
                        // The stored row is loaded into this context so the copied values are
                        // tracked and written by SubmitChanges. The passed coupon object itself is
                        // never attached.
                        var r = d.Coupons.Single(o => o.CouponCode == coupon.CouponCode);
                        r.CopyPropertiesFrom(coupon, "ID", "CouponHistories", "AllProperties");
                        d.SubmitChanges();
                    }


                    log.Debug("Update coupon complete");

                    return true;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "UpdateCoupon");

                    return false;

                }
            }

            public static bool DeleteCoupon(Coupon coupon)
            {
                try
                {
                    using (var d = GetDbContext())
                    {
                        // The row is reloaded by its code because DeleteOnSubmit only accepts an
                        // entity attached to this context.
                        var r = d.Coupons.Single(o => o.CouponCode == coupon.CouponCode);

                        d.Coupons.DeleteOnSubmit(r);

                        d.SubmitChanges();
                    }


                    return true;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "DeleteCoupon");

                    return false;

                }
            }

            /// <summary>
            /// Adds one history row and returns false on any failure.
            /// </summary>
            public static bool InsertCouponHistory(CouponHistory history)
            {
                try
                {
                    using (var d = GetDbContext())
                    {
                        d.CouponHistories.InsertOnSubmit(history);
                        d.SubmitChanges();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "InsertCouponHistory");

                    return false;

                }
            }

        }
    }
}
