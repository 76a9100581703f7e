/*
 * Stores shopping carts, items and payments through DataHelper.ShoppingCarts and reads them back
 * through its lookups. A cart goes in either as a ShoppingCartInfo, whose items are built from
 * domain or search details plus a contact, or as raw ShoppingCart and ShoppingCartItem records
 * added one at a time. The tests also cover a failed info insert, which leaves no cart stored. A
 * final test checks the PayPal processed check against the IPN log table.
 */
using System;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class ShoppingCartTests : DatabaseTest
    {
        /// <summary>
        /// Item details with a full contact; an info item without a contact makes InsertCart fail.
        /// </summary>
        static ShoppingCartItemInfo ItemInfo(string description)
        {
            return new ShoppingCartItemInfo
            {
                ProductType = ProductType.Registration, Description = description, SubTotal = 20, Total = 20, MailBoxes = 2,
                Contact = new ContactInfo { FirstName = "Ann", LastName = "Lee", Password = "pw", EmailAddress = "ann@x.com" }
            };
        }

        /// <summary>
        /// A raw item row for an existing cart ID, carrying just the fields that the tests read
        /// back.
        /// </summary>
        static ShoppingCartItem Item(long cartID, string domainName)
        {
            return new ShoppingCartItem
            {
                ShoppingCartID = cartID, DomainName = domainName, EmailAddress = "a@" + domainName, Description = domainName,
                Password = "pw", ContactFirstName = "Ann", ContactLastName = "Lee"
            };
        }

        [Fact]
        public void InsertCart_stores_the_cart_and_its_items_and_they_come_back_by_id_token_and_item()
        {
            var info = new ShoppingCartInfo
            {
                CartID = "cart1", Token = "tok1", ExistingMember = true, MemberEmail = "ann@x.com", Website = "shop", Consultant = "amy",
                CurrencyCode = "AUD", ProcessManually = true, SubTotal = 40, SetupFee = 5, Total = 45, SearchType = SearchType.Business
            };
            // One item is described by a DomainInfo and the other by a SearchResult2, and both
            // come back as DomainInfo.
            var fromDomain = ItemInfo("x.com");
            fromDomain.DomainInfo = new DomainInfo { DomainName = "x.com", EmailAddress = "ann@x.com", DomainType = DomainType.ExclusiveDomain };
            var fromSearch = ItemInfo("y.com");
            fromSearch.SearchResult = new SearchResult2 { DomainName = "y.com", EmailAddress = "bo@y.com", DomainType = DomainType.SharedDomain };
            info.Items.Add(fromDomain);
            info.Items.Add(fromSearch);
            // InsertCart reports success as a bool and does not return the stored record.
            Assert.True(DataHelper.ShoppingCarts.InsertCart(info));

            var byID = DataHelper.ShoppingCarts.GetCartByID("cart1");
            Assert.Equal(new object[] { "tok1", "ann@x.com", "shop", "amy", true, 5m, 45m, SearchType.Business },
                new object[] { byID.Token, byID.MemberEmail, byID.Website, byID.Consultant, byID.ProcessManually, byID.SetupFee, byID.Total, byID.SearchType });
            Assert.Equal(new[] { "x.com", "y.com" }, byID.Items.Select(i => i.DomainInfo.DomainName));
            Assert.Equal(DomainType.SharedDomain, byID.Items[1].DomainInfo.DomainType);
            // The contact password is stored with the item and returned with it.
            Assert.Equal("pw", byID.Items[1].Contact.Password);
            Assert.Equal(SearchType.Business, DataHelper.ShoppingCarts.GetCartByToken("tok1").SearchType);
            // The token lookup and the CartID lookup reach the same record.
            Assert.Equal(byID.ID, DataHelper.ShoppingCarts.GetCartByToken("tok1").ID);
            Assert.Null(DataHelper.ShoppingCarts.GetCartByID("none"));

            // Select takes paging arguments and reports the total number of records, which is one
            // cart here.
            Assert.Equal(1, DataHelper.ShoppingCarts.Select(0, 10).TotalRecords);
            var cart = DataHelper.ShoppingCarts.GetShoppingCartByID("cart1");
            // GetShoppingCartByID accepts either the CartID string or the numeric ID.
            Assert.Equal("cart1", DataHelper.ShoppingCarts.GetShoppingCartByID(cart.ID).CartID);
            // An item ID leads back to its cart, and an unknown item ID gives null.
            Assert.Equal("cart1", DataHelper.ShoppingCarts.GetShoppingCartByItemID(cart.ShoppingCartItems.Last().ID).CartID);
            Assert.Null(DataHelper.ShoppingCarts.GetShoppingCartByItemID(999));

            cart.IsPaid = true;
            // UpdateCart writes the changed record back, and the change shows through the token
            // lookup.
            Assert.True(DataHelper.ShoppingCarts.UpdateCart(cart));
            Assert.True(DataHelper.ShoppingCarts.GetCartByToken("tok1").IsPaid);

            // an item that can't be stored leaves no cart behind
            var broken = new ShoppingCartInfo { CartID = "cart2", Token = "tok2", CurrencyCode = "AUD" };
            broken.Items.Add(ItemInfo("z.com"));
            broken.Items.Add(new ShoppingCartItemInfo { Description = "no contact" });
            // The second item has no contact, so the insert fails. The first item's cart is not
            // kept either, since the record count stays at one.
            Assert.False(DataHelper.ShoppingCarts.InsertCart(broken));
            Assert.Null(DataHelper.ShoppingCarts.GetCartByID("cart2"));
            Assert.Equal(1, DataHelper.ShoppingCarts.Select(0, 10).TotalRecords);
        }

        [Fact]
        public void Cart_and_item_records_are_inserted_read_updated_and_deleted()
        {
            var cart = DataHelper.ShoppingCarts.InsertCart(new ShoppingCart { CartID = "c1", MemberID = "42", CurrencyCode = "AUD", CreatedDate = DateTime.Now });
            var item = DataHelper.ShoppingCarts.InsertItem(Item(cart.ID, "x.com"));
            DataHelper.ShoppingCarts.InsertItem(Item(cart.ID, "y.com"));

            // The numeric member lookup finds a cart whose MemberID was stored as the string 42.
            Assert.Equal("c1", DataHelper.ShoppingCarts.GetCarts(42).Single().CartID);
            Assert.Equal("c1", DataHelper.ShoppingCarts.GetCart(cart.ID).CartID);
            // An ID one past the inserted cart's ID matches nothing and gives null.
            Assert.Null(DataHelper.ShoppingCarts.GetCart(cart.ID + 1));
            Assert.Equal(new[] { "x.com", "y.com" }, DataHelper.ShoppingCarts.GetItems(cart.ID).Select(i => i.DomainName));

            item.Description = "changed";
            // UpdateItem returns the stored item, so the change can be read straight from its
            // result.
            Assert.Equal("changed", DataHelper.ShoppingCarts.UpdateItem(item).Description);
            Assert.Equal("changed", DataHelper.ShoppingCarts.GetItem(item.ID).Description);

            Assert.True(DataHelper.ShoppingCarts.DeleteItem(item));
            Assert.Equal(new[] { "y.com" }, DataHelper.ShoppingCarts.GetItems(cart.ID).Select(i => i.DomainName));
            Assert.True(DataHelper.ShoppingCarts.DeleteCart(DataHelper.ShoppingCarts.GetCart(cart.ID)));
            Assert.Null(DataHelper.ShoppingCarts.GetCart(cart.ID));
            // Once the cart is deleted, no items remain under its ID.
            Assert.Empty(DataHelper.ShoppingCarts.GetItems(cart.ID));
        }

        [Fact]
        public void InsertPayment_stores_the_payment_and_a_logged_PayPal_transaction_counts_as_processed()
        {
            // InsertPayment reports success as a bool, and the context then confirms the stored
            // gross amount.
            Assert.True(DataHelper.ShoppingCarts.InsertPayment(new ShoppingCartPayment { TransactionDate = DateTime.Now, PaymentStatus = "Completed", PaymentGross = 12 }));
            using (var db = DataHelper.GetDbContext())
            {
                Assert.Equal(12m, db.ShoppingCartPayments.Single().PaymentGross);
                // The transaction ID is written to the ShoppingCartID column of the IPN log, and
                // HasPayPalTransactionBeenProcessed matches on that value.
                db.PayPalIPNLogs.InsertOnSubmit(new PayPalIPNLog { ShoppingCartID = "txn1" });
                db.SubmitChanges();
            }

            Assert.True(DataHelper.Legacy.HasPayPalTransactionBeenProcessed("txn1"));
            Assert.False(DataHelper.Legacy.HasPayPalTransactionBeenProcessed("txn2"));

            // a failed lookup is not taken for an unprocessed transaction
            DataHelper.Connection = new Zalnorex.Stubs.SqlServerConnection("Data Source=" + Folder + ";Initial Catalog=NoSuchDatabase");
            Assert.ThrowsAny<Exception>(() => DataHelper.Legacy.HasPayPalTransactionBeenProcessed("txn1"));
        }
    }
}
