/*
 * Reads and writes shopping cart rows through the LINQ to SQL context that GetDbContext returns.
 * Lookups by cart ID or token copy a ShoppingCart row and its ShoppingCartItems into
 * ShoppingCartInfo and ShoppingCartItemInfo objects. InsertCart goes the other way, queuing a new
 * cart and all its items for a single submit. The remaining methods return the raw entities by
 * cart ID, numeric ID or item ID, update an existing cart found by CartID, add a payment, or page
 * through all carts. Failures are swallowed: lookups return null and writes return false, and most
 * catch blocks log through the shared log field.
 */
using Melvimex.ExtensionMethods;
using NLog;
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using EasySales.Accounts;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class ShoppingCarts
        {
            /// <summary>
            /// Returns one page of carts plus the count of all carts. The query stays an
            /// IQueryable, so Count and the Skip/Take page each run as their own database query.
            /// With 45 carts, skip 20 and take 10 give TotalRecords 45 and up to 10 Items. There is
            /// no exception handling here, so database errors reach the caller.
            /// </summary>
            public static ListResponse<ShoppingCart> Select(int skip, int take)
            {
                var r = new ListResponse<ShoppingCart>();

                var carts = GetDbContext().ShoppingCarts.Select(o => o);

                r.TotalRecords = carts.Count();
                r.Items = carts.Skip(skip).Take(take).ToList();

                return r;
            }

            /// <summary>
            /// Builds a ShoppingCartInfo for the cart whose CartID matches. Single throws when no
            /// row or more than one row matches. That exception, and any raised while copying
            /// fields, lands in the catch, which logs the ID and returns null, so callers test for
            /// null rather than catch.
            /// </summary>
            public static ShoppingCartInfo GetCartByID(string cartID)
            {
                try
                {
                    var cn = GetDbContext();

                    var r = cn.ShoppingCarts.Single(o => o.CartID == cartID);

                    var cart = new ShoppingCartInfo();

                    cart.ID = r.ID;
                    cart.CartID = r.CartID;
                    cart.Website = r.Website;
                    cart.Consultant = r.ConsultantID;
                    // Nullable columns are flattened: a null ProcessManually reads as false, a
                    // null SearchType as enum value 0, and null SetupFee or MaintenanceFee as 0.
                    cart.ProcessManually = (r.ProcessManually != null && r.ProcessManually.Value);
                    cart.SearchType = (SearchType)(r.SearchType == null ? 0 : r.SearchType.Value);
                    cart.IPAddress = r.IPAddress;
                    cart.UserAgent = r.UserAgent;
                    cart.CouponCode = r.CouponCode;
                    cart.CultureCode = r.CultureCode;
                    cart.CurrencyCode = r.CurrencyCode;
                    cart.Description = r.Description;
                    // The MemberID column is read into MemberEmail. InsertCart fills MemberID from
                    // MemberEmail only for existing members, so for other carts this comes back
                    // null.
                    cart.MemberEmail = r.MemberID;
                    cart.Referrer = r.ReferrerID;
                    cart.SubTotal = r.SubTotal;
                    cart.SetupFee = (r.SetupFee == null) ? 0 : r.SetupFee.Value;
                    cart.MaintenanceFee = (r.MaintenanceFee == null) ? 0 : r.MaintenanceFee.Value;
                    cart.Discount = r.Discount;
                    cart.Tax = r.Tax;
                    cart.Total = r.Total;
                    cart.Token = r.Token;
                    cart.IsPaid = r.IsPaid;

                    // ShoppingCartItems is the row's child association; each child row becomes one
                    // ShoppingCartItemInfo with fresh DomainInfo and ContactInfo objects filled
                    // from the item's flat columns.
                    foreach (var i in r.ShoppingCartItems)
                    {
                        var item = new ShoppingCartItemInfo();

                        item.DomainInfo = new DomainInfo();
                        item.Contact = new ContactInfo();

                        item.Description = i.Description;
                        // Details is filled from the same Description column as Description.
                        item.Details = i.Description;
                        item.Discount = i.Discount;
                        item.MailBoxes = i.MailBoxes;
                        // ProductTypeID and DomainType are stored as ints and cast straight to the
                        // enums, so a stored value with no matching enum member still comes
                        // through as that number.
                        item.ProductType = (ProductType)i.ProductTypeID;
                        item.SubscriptionDuration = i.SubscriptionDuration;
                        item.SubTotal = i.SubTotal;
                        item.Total = i.Total;

                        item.Contact.Password = i.Password;
                        item.Contact.FirstName = i.ContactFirstName;
                        item.Contact.LastName = i.ContactLastName;
                        item.Contact.EmailAddress = i.ContactEmail;
                        item.DomainInfo.DomainName = i.DomainName;
                        item.DomainInfo.DomainType = (DomainType)i.DomainType;
                        item.DomainInfo.EmailAddress = i.EmailAddress;
                        item.DomainInfo.WebAddress = i.WebAddress;
                        item.DomainInfo.DnsZoneName = i.DnsZoneName;
                        item.DomainInfo.SubDomainName = i.SubDomainName;

                        cart.Items.Add(item);
                    }

                    return cart;
                }
                catch (Exception)
                {

                    log.Debug("The Cart ID: " + cartID + " was not found");

                    return null;
                }
            }

            /// <summary>
            /// Uses the same mapping as GetCartByID, but finds the row by Token. Single means the
            /// token must match exactly one cart; otherwise the catch logs the token and returns
            /// null.
            /// </summary>
            public static ShoppingCartInfo GetCartByToken(string token)
            {
                try
                {
                    var cn = GetDbContext();

                    var r = cn.ShoppingCarts.Single(o => o.Token == token);

                    var cart = new ShoppingCartInfo();

                    cart.ID = r.ID;
                    cart.CartID = r.CartID;
                    cart.Website = r.Website;
                    cart.Consultant = r.ConsultantID;
                    cart.ProcessManually = (r.ProcessManually != null && r.ProcessManually.Value);
                    cart.SearchType = (SearchType)(r.SearchType == null ? 0 : r.SearchType.Value);
                    cart.IPAddress = r.IPAddress;
                    cart.UserAgent = r.UserAgent;
                    cart.CouponCode = r.CouponCode;
                    cart.CultureCode = r.CultureCode;
                    cart.CurrencyCode = r.CurrencyCode;
                    cart.Description = r.Description;
                    cart.MemberEmail = r.MemberID;
                    cart.Referrer = r.ReferrerID;
                    cart.SubTotal = r.SubTotal;
                    cart.SetupFee = (r.SetupFee == null) ? 0 : r.SetupFee.Value;
                    cart.MaintenanceFee = (r.MaintenanceFee == null) ? 0 : r.MaintenanceFee.Value;
                    cart.Discount = r.Discount;
                    cart.Tax = r.Tax;
                    cart.Total = r.Total;
                    cart.Token = r.Token;
                    cart.IsPaid = r.IsPaid;

                    foreach (var i in r.ShoppingCartItems)
                    {
                        var item = new ShoppingCartItemInfo();

                        item.DomainInfo = new DomainInfo();
                        item.Contact = new ContactInfo();

                        item.Description = i.Description;
                        item.Details = i.Description;
                        item.Discount = i.Discount;
                        item.MailBoxes = i.MailBoxes;
                        item.ProductType = (ProductType)i.ProductTypeID;
                        item.SubscriptionDuration = i.SubscriptionDuration;
                        item.SubTotal = i.SubTotal;
                        item.Total = i.Total;

                        item.Contact.FirstName = i.ContactFirstName;
                        item.Contact.LastName = i.ContactLastName;
                        item.Contact.Password = i.Password;
                        item.Contact.EmailAddress = i.ContactEmail;
                        item.DomainInfo.DomainName = i.DomainName;
                        item.DomainInfo.DomainType = (DomainType)i.DomainType;
                        item.DomainInfo.EmailAddress = i.EmailAddress;
                        item.DomainInfo.WebAddress = i.WebAddress;
                        item.DomainInfo.DnsZoneName = i.DnsZoneName;
                        item.DomainInfo.SubDomainName = i.SubDomainName;

                        cart.Items.Add(item);
                    }

                    return cart;
                }
                catch (Exception)
                {

                    log.Debug("The Cart Token: " + token + " was not found");

                    return null;
                }
            }

            /// <summary>
            /// Turns a ShoppingCartInfo into a new ShoppingCart row plus one ShoppingCartItem row
            /// per entry in Items. Returns true once SubmitChanges succeeds. Any exception,
            /// including a null SearchResult or Contact on an item, is logged and yields false.
            /// </summary>
            public static bool InsertCart(ShoppingCartInfo cart)
            {
                try
                {
                    
                    var shoppingCart = new ShoppingCart();

                    shoppingCart.CartID = cart.CartID;
                    // MemberID is set only when ExistingMember is true. MemberEmail is copied
                    // below in every case, so a new member's email is stored without a MemberID.
                    shoppingCart.MemberID = (cart.ExistingMember == true) ? cart.MemberEmail: null;
                    shoppingCart.ReferrerID = cart.Referrer;
                    shoppingCart.Website = cart.Website;
                    shoppingCart.ConsultantID = cart.Consultant;
                    shoppingCart.ProcessManually = cart.ProcessManually;
                    shoppingCart.IPAddress = cart.IPAddress;
                    shoppingCart.UserAgent = cart.UserAgent;
                    shoppingCart.CultureCode = cart.CultureCode;
                    shoppingCart.CurrencyCode = cart.CurrencyCode;
                    shoppingCart.CouponCode = cart.CouponCode;
                    shoppingCart.Description = cart.Description;
                    shoppingCart.SubTotal = cart.SubTotal;
                    shoppingCart.SetupFee = cart.SetupFee;
                    shoppingCart.MaintenanceFee = cart.MaintenanceFee;
                    shoppingCart.Tax = cart.Tax;
                    shoppingCart.Discount = cart.Discount;
                    shoppingCart.Total = cart.Total;
                    // Both dates take the local server time from DateTime.Now while the row is
                    // being built.
                    shoppingCart.CreatedDate = DateTime.Now;
                    shoppingCart.CommittedDate = DateTime.Now;
                    shoppingCart.Token = cart.Token;
                    shoppingCart.IsPaid = cart.IsPaid;
                    shoppingCart.MemberEmail = cart.MemberEmail;
                    shoppingCart.MemberFirstName = cart.MemberFirstName;
                    shoppingCart.MemberLastName = cart.MemberLastName;
                    shoppingCart.MemberPassword = cart.MemberPassword;
                    shoppingCart.MemberContactEmail = cart.MemberContactEmail;
                    // SearchType is stored as its int value, which GetCartByID and GetCartByToken
                    // cast back to the enum.
                    shoppingCart.SearchType = (int)cart.SearchType;

                    var cn = GetDbContext();
                    
                    cn.ShoppingCarts.InsertOnSubmit(shoppingCart);

                    foreach (var i in cart.Items)
                    {
                        
                        var item = new ShoppingCartItem();

                        item.Description = i.Description;
                        // Domain fields come from DomainInfo when it is set, otherwise from
                        // SearchResult. Both branches copy the same set of fields, and Discount is
                        // taken from the item either way.
                        if (i.DomainInfo == null)
                        {
                            item.EmailAddress = i.SearchResult.EmailAddress;
                            item.WebAddress = i.SearchResult.WebAddress;
                            item.Discount = i.Discount;
                            item.DomainName = i.SearchResult.DomainName;
                            item.DnsZoneName = i.SearchResult.DnsZoneName;
                            item.SubDomainName = i.SearchResult.SubDomainName;
                            item.DomainType = (int)i.SearchResult.DomainType;
                            item.ParentDomain = i.SearchResult.ParentDomain;
                            item.LookupName = i.SearchResult.LookupName;
                        }
                        else
                        {
                            item.EmailAddress = i.DomainInfo.EmailAddress;
                            item.WebAddress = i.DomainInfo.WebAddress;
                            item.Discount = i.Discount;
                            item.DomainName = i.DomainInfo.DomainName;
                            item.DnsZoneName = i.DomainInfo.DnsZoneName;
                            item.SubDomainName = i.DomainInfo.SubDomainName;
                            item.DomainType = (int)i.DomainInfo.DomainType;
                            item.ParentDomain = i.DomainInfo.ParentDomain;
                            item.LookupName = i.DomainInfo.LookupName;
                        }

                        // Contact is read without a null check, so each item must carry one.
                        item.ContactEmail = i.Contact.EmailAddress;
                        item.ContactFirstName = i.Contact.FirstName;
                        item.ContactLastName = i.Contact.LastName;
                        item.MailProvider = i.MailProvider;
                        item.HostingPackage = i.HostingPackage;
                        item.SetupFee = i.SetupFee;
                        item.XmlData = i.XmlData;
                        item.MailBoxes = i.MailBoxes;
                        item.Password = i.Contact.Password;
                        item.ProductTypeID = (int)i.ProductType;
                        // Linking the item to the new cart entity lets LINQ to SQL fill in the
                        // cart key when both rows are written by the submit below.
                        item.ShoppingCart = shoppingCart;
                        item.SubscriptionDuration = i.SubscriptionDuration;
                        item.SubTotal = i.SubTotal;
                        item.Total = i.Total;

                        cn.ShoppingCartItems.InsertOnSubmit(item);
                    }

                    // the cart and its items go in one submit, so a failed item leaves no cart behind
                    cn.SubmitChanges();

                    return true;
                }
                catch (Exception ex)
                {
                    // The full exception text goes to the debug log, and the caller only sees
                    // false.
                    log.Debug(ex.ToString(), "InsertCart");

                    return false;

                }
            }


            /// <summary>
            /// Returns the tracked ShoppingCart entity with this CartID, or null when none or
            /// several match. The bare catch absorbs Single's exception, and anything else, without
            /// logging.
            /// </summary>
            public static ShoppingCart GetShoppingCartByID(string cartID)
            {
                try
                {
                    var d = GetDbContext();

                    var r = d.ShoppingCarts
                        .Where(c => c.CartID == cartID)
                        .Single();

                    return r;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Looks up a cart by its numeric ID. FirstOrDefault already yields null when no row
            /// matches, and the catch turns database errors into null as well.
            /// </summary>
            public static ShoppingCart GetShoppingCartByID(long cartID)
            {
                try
                {
                    var d = GetDbContext();

                    return d.ShoppingCarts
                        .Where(c => c.ID == cartID)
                        .FirstOrDefault();
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Finds the item by its ID and returns its cart through the ShoppingCart association.
            /// Returns null when the item does not exist or the query fails.
            /// </summary>
            public static ShoppingCart GetShoppingCartByItemID(long itemID)
            {
                try
                {
                    var d = GetDbContext();

                    var itm = d.ShoppingCartItems
                        .Where(c => c.ID == itemID)
                        .FirstOrDefault();

                    // A null item is checked before the association is read, so an unknown itemID
                    // returns null without throwing.
                    return (itm == null) ? null : itm.ShoppingCart;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Writes a caller-supplied cart over the stored row with the same CartID. The using
            /// block disposes the context after SubmitChanges. A missing or duplicate CartID makes
            /// Single throw, which is logged and returned as false.
            /// </summary>
            public static bool UpdateCart(ShoppingCart cart)
            {
                try
                {
                    using (var c = GetDbContext())
                    {
                        var r = c.ShoppingCarts.Single(o => o.CartID == cart.CartID);

                        // Copies values from cart onto the tracked row r, with ID, the three child
                        // collections and AllProperties named as arguments. Only changes made to r
                        // are saved by the submit that follows.
                        r.CopyPropertiesFrom(cart, "ID", "CouponHistories", "ShoppingCartItems", "ShoppingCartPayments", "AllProperties");

                        c.SubmitChanges();
                    }

                   
                    return true;
                }
                catch (Exception ex)
                {

                    log.Debug(ex.ToString(), "UpdateCart");

                    return false;
                }
            }

            /// <summary>
            /// Adds the given payment entity exactly as the caller built it and saves it at once. A
            /// failed submit is logged and returns false.
            /// </summary>
            public static bool InsertPayment(ShoppingCartPayment payment)
            {
                try
                {
                    var c = GetDbContext();

                  
                    c.ShoppingCartPayments.InsertOnSubmit(payment);
                    c.SubmitChanges();

                    return true;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "InsertPayment");

                    return false;
                }

            }
        }

    }
}
