/*
 * Runs coupons through both the DataHelper.Coupons methods and the DataHelper.Legacy ones, which
 * answer with booleans or null where the others return entities.
 */
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class CouponTests : DatabaseTest
    {
        [Fact]
        public void Coupons_are_inserted_selected_updated_and_deleted_through_DataHelper_and_Legacy()
        {
            DataHelper.Coupons.Insert(new Coupon { CouponCode = "SAVE10" });
            Assert.True(DataHelper.Legacy.InsertCoupon(new Coupon { CouponCode = "SAVE20" }));
            // Two rows exist, so TotalRecords is 2, while this page is expected to hold only
            // SAVE20.
            var page = DataHelper.Coupons.Select(1, 5);
            Assert.Equal(2, page.TotalRecords);
            Assert.Equal("SAVE20", Assert.Single(page.Items).CouponCode);

            var coupon = DataHelper.Coupons.SelectSingle("SAVE10");
            coupon.CouponCode = "SAVE15";
            // Update finds the row by its old code and returns the saved coupon.
            Assert.Equal("SAVE15", DataHelper.Coupons.Update(coupon, "SAVE10").CouponCode);
            Assert.Equal(coupon.ID, DataHelper.Legacy.GetCouponByCode("SAVE15").ID);
            // GetCouponByID is looked up here by the code string as well.
            Assert.Equal(coupon.ID, DataHelper.Legacy.GetCouponByID("SAVE15").ID);
            Assert.Null(DataHelper.Legacy.GetCouponByCode("SAVE10"));

            Assert.True(DataHelper.Legacy.UpdateCoupon(coupon));
            // A coupon matching no row makes UpdateCoupon return false; a second DeleteCoupon
            // likewise returns false.
            Assert.False(DataHelper.Legacy.UpdateCoupon(new Coupon { CouponCode = "NONE" }));
            Assert.True(DataHelper.Legacy.DeleteCoupon(coupon));
            Assert.Null(DataHelper.Legacy.GetCouponByCode("SAVE15"));
            Assert.False(DataHelper.Legacy.DeleteCoupon(coupon));

            Assert.True(DataHelper.Legacy.InsertCouponHistory(new CouponHistory()));
            using (var db = DataHelper.GetDbContext())
            {
                Assert.Single(db.CouponHistories);
            }
        }
    }
}
