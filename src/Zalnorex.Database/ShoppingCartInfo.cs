/*
 * Holds the state of one shopping cart as a mutable, serializable set of values: who is buying
 * (member login and name fields, IP address, user agent), how the order is priced (sub-total, tax,
 * discount, fees, total and coupon state), and what is bought (the item list and domain registrant
 * details). Nothing here computes or checks a value. Callers set every amount, including Total,
 * and read it back as set. The only setup the class does is create an empty item list in its
 * constructors, so Items can be used right after construction.
 */
using System;
using System.Collections.Generic;
using Zalnorex.Data.Provisioning.Domains;

namespace Zalnorex.Database
{
    /// <summary>
    /// If a cart is persisted through runtime serialization, what is captured is the private fields
    /// below, so renaming or retyping a field changes the stored shape.
    /// </summary>
    [Serializable]
    public class ShoppingCartInfo
    {
        private long id;
        private string cartID;
        private string ipAddress;
        private string userAgent;
        private bool processManually;
        private bool existingMember;
        private string memberEmail;
        private string memberPassword;
        private string memberFirstName;
        private string memberLastName;
        private string memberContactEmail;
        private string culture;
        private string currencyCode;
        private string couponCode;
        private bool couponCodeValid;
        private string couponInvalidReason;
        private decimal subTotal;
        private decimal tax;
        private decimal discount;
        private decimal itemFee;
        private decimal setupFee;
        private decimal maintenanceFee;
        private decimal total;
        private string description;
        private string consultant;
        private string referrer;
        private string website;
        /// <summary>
        /// Created empty by the parameterless constructor and replaced only through the Items
        /// setter, which can also set it to null.
        /// </summary>
        private List<ShoppingCartItemInfo> items;
        private DomainRegistrationInfo registrantInfo;
        private SearchType searchType;
        private string token;
        private bool isPaid;

        /// <summary>
        /// Each flag pairs by name with a fee field above, but nothing in this class links them:
        /// setting a fee does not change its flag, and a flag does not affect the fee's value.
        /// </summary>
        private bool itemFeeOverridden;
        private bool setupFeeOverridden;
        private bool maintenanceFeeOverridden;
        private string notes;

        /// <summary>
        /// Leaves every decimal amount at zero, every flag at false and every string at null, and
        /// gives the cart an empty item list.
        /// </summary>
        public ShoppingCartInfo()
        {
            items = new List<ShoppingCartItemInfo>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the item list exists before the
        /// referrer is stored. A null referrer is kept as null.
        /// </summary>
        public ShoppingCartInfo(string referrer)
            : this()
        {
            this.referrer = referrer;
        }

        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public long ID
        {
            get { return id; }
            set
            {
                // The equality guard has no other effect: after the setter runs, the field equals
                // value either way. The same pattern recurs in the currency, coupon, amount,
                // description and item setters.
                if (id != value)
                {
                    id = value;
                }
            }
        }

        public string CartID
        {
            get { return cartID; }
            set { cartID = value; }
        }

        public bool ProcessManually
        {
            get { return processManually; }
            set { processManually = value; }
        }

        public string IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public string UserAgent
        {
            get { return userAgent; }
            set { userAgent = value; }
        }

        public bool ExistingMember
        {
            get { return existingMember; }
            set { existingMember = value; }
        }

        public string MemberEmail
        {
            get { return memberEmail; }
            set { memberEmail = value; }
        }

        public string MemberPassword
        {
            get { return memberPassword; }
            set { memberPassword = value; }
        }

        public string MemberFirstName
        {
            get { return memberFirstName; }
            set { memberFirstName = value; }
        }

        public string MemberLastName
        {
            get { return memberLastName; }
            set { memberLastName = value; }
        }
        public string MemberContactEmail
        {
            get { return memberContactEmail; }
            set { memberContactEmail = value; }
        }

        public string Consultant
        {
            get { return consultant; }
            set { consultant = value; }
        }

        public string Referrer
        {
            get { return referrer; }
            set { referrer = value; }
        }

        public string Website
        {
            get { return website; }
            set { website = value; }
        }

        public string CultureCode
        {
            get { return culture; }
            set { culture = value; }
        }

        /// <summary>
        /// String inequality compares text, not references, so assigning an equal string from
        /// another source leaves the field untouched.
        /// </summary>
        public string CurrencyCode
        {
            get { return currencyCode; }
            set
            {
                if (currencyCode != value)
                {
                    currencyCode = value;
                }
            }
        }

        public string CouponCode
        {
            get { return couponCode; }
            set
            {
                if (couponCode != value)
                {
                    couponCode = value;
                }
            }
        }

        public bool CouponCodeValid
        {
            get { return couponCodeValid; }
            set { couponCodeValid = value; }
        }

        public string CouponInvalidReason
        {
            get { return couponInvalidReason; }
            set { couponInvalidReason = value; }
        }

        /// <summary>
        /// SubTotal, Tax, Discount, the three fees and Total are independent decimals. For example,
        /// setting SubTotal to 100 and Discount to 10 leaves Total at whatever was last assigned,
        /// which is 0 for a new cart.
        /// </summary>
        public decimal SubTotal
        {
            get { return subTotal; }
            set
            {
                if (subTotal != value)
                {
                    subTotal = value;
                }
            }
        }

        public decimal Tax
        {
            get { return tax; }
            set
            {
                if (tax != value)
                {
                    tax = value;
                }
            }
        }

        public decimal Discount
        {
            get { return discount; }
            set
            {
                if (discount != value)
                {
                    discount = value;
                }
            }
        }

        public decimal ItemFee
        {
            get { return itemFee; }
            set { itemFee = value; }
        }

        public decimal SetupFee
        {
            get { return setupFee; }
            set { setupFee = value; }
        }

        public decimal MaintenanceFee
        {
            get { return maintenanceFee; }
            set { maintenanceFee = value; }
        }

        public decimal Total
        {
            get { return total; }
            set
            {
                if (total != value)
                {
                    total = value;
                }
            }
        }

        public string Description
        {
            get { return description; }
            set { if (description != value) { description = value; } }
        }

        /// <summary>
        /// For a List, the inequality check compares references. The setter stores the caller's
        /// list instance itself, so later changes made through either reference are seen by both.
        /// </summary>
        public List<ShoppingCartItemInfo> Items
        {
            get { return items; }
            set { if (items != value) { items = value; } }
        }

        public string Token
        {
            get { return token; }
            set { token = value; }
        }

        public DomainRegistrationInfo RegistrantInfo
        {
            get { return registrantInfo; }
            set { registrantInfo = value; }
        }

        /// <summary>
        /// A new cart holds the enum value whose underlying number is zero until a caller sets one.
        /// </summary>
        public SearchType SearchType
        {
            get { return searchType; }
            set { searchType = value; }
        }

        public bool IsPaid
        {
            get { return isPaid; }
            set { isPaid = value; }
        }

        /// <summary>
        /// These three properties read and write the three overridden flags declared beside the
        /// notes field, one property per flag, in declaration order.
        /// </summary>
        public bool ItemFeeOverridden
        {
            get { return itemFeeOverridden; }
            set { itemFeeOverridden = value; }
        }

        public bool SetupFeeOveridden
        {
            get { return setupFeeOverridden; }
            set { setupFeeOverridden = value; }
        }

        public bool MaintenaceFeeOveridden
        {
            get { return maintenanceFeeOverridden; }
            set { maintenanceFeeOverridden = value; }
        }
    }
}
