/*
 * Stores shopping carts and their items with LINQ to SQL. Carts are read by member or by ID, items
 * by cart or by ID, and each insert, update or delete submits through a context from GetDbContext.
 * Deletes and updates reload the row by ID before changing it. Every failure is logged at debug
 * level and returned as null, or as false for deletes, so on ID lookups a missing row and a
 * database error look the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvimex.ExtensionMethods;

using Zalnorex.Data;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class ShoppingCarts
        {
            public static List<ShoppingCart> GetCarts(int memberID)
            {
                try
                {
                    var dc = GetDbContext();

                    // MemberID is compared as text, so the int is converted first: 42 matches
                    // "42".
                    return dc.ShoppingCarts.Where(c => c.MemberID == memberID.ToString()).ToList();
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetShoppingCarts");

                    return null;
                }
            }

            public static ShoppingCart GetCart(long cartID)
            {
                try
                {
                    var dc = GetDbContext();

                    var matches = dc.ShoppingCarts.Where(c => c.ID == cartID);

                    // Count() and Single() run as two queries. Zero or several matches give null
                    // rather than an exception.
                    return matches.Count() == 1 ? matches.Single() : null;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetShoppingCart");

                    return null;
                }
            }

            public static ShoppingCart InsertCart(ShoppingCart item)
            {
                try
                {
                    var dc = GetDbContext();

                    // The object passed in is the one inserted, and it is returned after
                    // SubmitChanges.
                    dc.ShoppingCarts.InsertOnSubmit(item);

                    dc.SubmitChanges();

                    return item;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "InsertShoppingCart");

                    return null;
                }
            }

            public static bool DeleteCart(ShoppingCart item)
            {
                try
                {
                    var dc = DataHelper.GetDbContext();

                    // The cart is reloaded by ID so DeleteOnSubmit gets an entity this context
                    // tracks. Only ID is read from item, and an unknown ID makes Single throw,
                    // which returns false.
                    dc.ShoppingCarts.DeleteOnSubmit(dc.ShoppingCarts.Single(c => c.ID == item.ID));

                    dc.SubmitChanges();

                    return true;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "DeleteShoppingCart");

                    return false;
                }
            }

            public static List<ShoppingCartItem> GetItems(long cartID)
            {
                try
                {
                    var dc = GetDbContext();

                    // An unknown cartID gives an empty list, not null; null means the query
                    // failed.
                    return dc.ShoppingCartItems.Where(i => i.ShoppingCartID == cartID).ToList();
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetShoppingCartItems");

                    return null;
                }
            }

            public static ShoppingCartItem GetItem(long itemID)
            {
                try
                {
                    var dc = GetDbContext();

                    var matches = dc.ShoppingCartItems.Where(i => i.ID == itemID);

                    // Same rule as GetCart: the row is returned only when exactly one item has
                    // this ID.
                    return matches.Count() == 1 ? matches.Single() : null;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetShoppingCartItem");

                    return null;
                }

            }

            public static ShoppingCartItem InsertItem(ShoppingCartItem item)
            {
                try
                {
                    var dc = GetDbContext();

                    dc.ShoppingCartItems.InsertOnSubmit(item);

                    dc.SubmitChanges();

                    return item;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "InsertShoppingCartItem");

                    return null;
                }
            }

            public static bool DeleteItem(ShoppingCartItem item)
            {
                try
                {
                    var dc = DataHelper.GetDbContext();

                    // The item is reloaded by ID before deletion, as in DeleteCart; a missing ID
                    // returns false.
                    dc.ShoppingCartItems.DeleteOnSubmit(dc.ShoppingCartItems.Single(i => i.ID == item.ID));

                    dc.SubmitChanges();

                    return true;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "DeleteShoppingCartItem");

                    return false;
                }
            }

            public static ShoppingCartItem UpdateItem(ShoppingCartItem item)
            {
                try
                {
                    var dc = DataHelper.GetDbContext();

                    var existing = dc.ShoppingCartItems.Single(i => i.ID == item.ID);

                    // No exclusion list is passed here, unlike the updates in the queue helpers.
                    existing.CopyPropertiesFrom(item);

                    dc.SubmitChanges();

                    return existing;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "UpdateShoppingCartItem");

                    return null;
                }
            }
        }
     }
}
