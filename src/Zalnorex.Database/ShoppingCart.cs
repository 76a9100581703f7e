/*
 * Maps one row of the dbo.ShoppingCarts table to an object that LINQ to SQL can load, track and
 * save. Each column property keeps its value in a private backing field. When a setter receives a
 * different value, it raises PropertyChanging before writing the field and PropertyChanged after,
 * so a DataContext that listens can note the change. The ShoppingCartItems set links the cart to
 * its items by matching ID to ShoppingCartID. Adding or removing an item runs a callback that sets
 * or clears that item's reference back to this cart.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Every column mapping below names its private field in Storage, so LINQ to SQL writes the
    /// fields directly when it loads a row. Loading data therefore bypasses the setters and raises
    /// none of their change events.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ShoppingCarts")]
    public class ShoppingCart : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared event-args object is sent with every PropertyChanging event, so raising the
        /// event allocates nothing. Listeners cannot tell from it which property is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Stays 0 on a newly constructed cart until an insert is submitted and the
        /// database-generated key is copied back.
        /// </summary>
        private long _ID;

        private string _CartID;

        private string _MemberID;

        private string _ReferrerID;

        private string _Website;

        private string _ConsultantID;

        private bool? _ProcessManually;

        private int? _SearchType;

        private string _IPAddress;

        private string _UserAgent;

        private string _CultureCode;

        private string _CurrencyCode;

        private string _CouponCode;

        private string _Description;

        /// <summary>
        /// The non-nullable money fields start at 0 on a new cart. SetupFee and MaintenanceFee are
        /// nullable instead and start as null.
        /// </summary>
        private decimal _SubTotal;

        private decimal? _SetupFee;

        private decimal? _MaintenanceFee;

        private decimal _Discount;

        private decimal _Tax;

        private decimal _Total;

        private DateTime _CreatedDate;

        private DateTime? _CommittedDate;

        private string _Token;

        private bool _IsPaid;

        private string _MemberEmail;

        private string _MemberFirstName;

        private string _MemberLastName;

        private string _MemberPassword;

        private string _MemberContactEmail;

        /// <summary>
        /// Created once in the constructor and kept for the life of the cart; the property setter
        /// copies contents into it rather than replacing it.
        /// </summary>
        private EntitySet<ShoppingCartItem> _ShoppingCartItems;

        /// <summary>
        /// The set is built with attach and detach callbacks, so each item added to or removed from
        /// ShoppingCartItems has its ShoppingCart reference updated to match. This happens whether
        /// the change comes from user code or from Assign in the property setter.
        /// </summary>
        public ShoppingCart()
        {
            this._ShoppingCartItems = new EntitySet<ShoppingCartItem>(new System.Action<ShoppingCartItem>(this.attach_ShoppingCartItems), new System.Action<ShoppingCartItem>(this.detach_ShoppingCartItems));
        }

        /// <summary>
        /// IsDbGenerated lets the database assign the key on insert, and AutoSync.OnInsert reads
        /// the new value back into this property once the insert is submitted. As the primary key,
        /// it is what the association below joins on.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Assigning the value the property already holds raises no events, so the tracker
                // is never told of a change that did not happen. The same guard appears in every
                // column setter.
                if ((this._ID != value))
                {
                    // PropertyChanging must fire while the field still holds the old value, so a
                    // listener can record the original before it is overwritten. Swapping these
                    // steps would let the new value be captured as the original.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// The column is NOT NULL and CanBeNull is false, so a CartID must be assigned before the
        /// cart is inserted. The setter itself accepts null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CartID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string CartID
        {
            get
            {
                return this._CartID;
            }
            set
            {
                // String != compares content with ordinal, case-sensitive equality. Changing "abc"
                // to "ABC" therefore counts as a change and raises both events, while assigning a
                // different string object with the same characters raises none.
                if ((this._CartID != value))
                {
                    this.SendPropertyChanging();
                    this._CartID = value;
                    this.SendPropertyChanged("CartID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="NVarChar(100)")]
        public string MemberID
        {
            get
            {
                return this._MemberID;
            }
            set
            {
                if ((this._MemberID != value))
                {
                    this.SendPropertyChanging();
                    this._MemberID = value;
                    this.SendPropertyChanged("MemberID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferrerID", DbType="NVarChar(50)")]
        public string ReferrerID
        {
            get
            {
                return this._ReferrerID;
            }
            set
            {
                if ((this._ReferrerID != value))
                {
                    this.SendPropertyChanging();
                    this._ReferrerID = value;
                    this.SendPropertyChanged("ReferrerID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Website", DbType="NVarChar(50)")]
        public string Website
        {
            get
            {
                return this._Website;
            }
            set
            {
                if ((this._Website != value))
                {
                    this.SendPropertyChanging();
                    this._Website = value;
                    this.SendPropertyChanged("Website");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsultantID", DbType="NVarChar(100)")]
        public string ConsultantID
        {
            get
            {
                return this._ConsultantID;
            }
            set
            {
                if ((this._ConsultantID != value))
                {
                    this.SendPropertyChanging();
                    this._ConsultantID = value;
                    this.SendPropertyChanged("ConsultantID");
                }
            }
        }

        /// <summary>
        /// A nullable bool has three states, so null, false and true are each distinct stored
        /// values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessManually", DbType="Bit")]
        public bool? ProcessManually
        {
            get
            {
                return this._ProcessManually;
            }
            set
            {
                // Lifted comparison treats null as unequal to any value. Moving from null to false
                // therefore raises both events, while null to null raises none.
                if ((this._ProcessManually != value))
                {
                    this.SendPropertyChanging();
                    this._ProcessManually = value;
                    this.SendPropertyChanged("ProcessManually");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SearchType", DbType="Int")]
        public int? SearchType
        {
            get
            {
                return this._SearchType;
            }
            set
            {
                if ((this._SearchType != value))
                {
                    this.SendPropertyChanging();
                    this._SearchType = value;
                    this.SendPropertyChanged("SearchType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPAddress", DbType="NVarChar(50)")]
        public string IPAddress
        {
            get
            {
                return this._IPAddress;
            }
            set
            {
                if ((this._IPAddress != value))
                {
                    this.SendPropertyChanging();
                    this._IPAddress = value;
                    this.SendPropertyChanged("IPAddress");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserAgent", DbType="NVarChar(255)")]
        public string UserAgent
        {
            get
            {
                return this._UserAgent;
            }
            set
            {
                if ((this._UserAgent != value))
                {
                    this.SendPropertyChanging();
                    this._UserAgent = value;
                    this.SendPropertyChanged("UserAgent");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CultureCode", DbType="NVarChar(10)")]
        public string CultureCode
        {
            get
            {
                return this._CultureCode;
            }
            set
            {
                if ((this._CultureCode != value))
                {
                    this.SendPropertyChanging();
                    this._CultureCode = value;
                    this.SendPropertyChanged("CultureCode");
                }
            }
        }

        /// <summary>
        /// The column allows three characters and no nulls. The setter stores any string it is
        /// given, so both limits apply only when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyCode", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
        public string CurrencyCode
        {
            get
            {
                return this._CurrencyCode;
            }
            set
            {
                if ((this._CurrencyCode != value))
                {
                    this.SendPropertyChanging();
                    this._CurrencyCode = value;
                    this.SendPropertyChanged("CurrencyCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CouponCode", DbType="NVarChar(50)")]
        public string CouponCode
        {
            get
            {
                return this._CouponCode;
            }
            set
            {
                if ((this._CouponCode != value))
                {
                    this.SendPropertyChanging();
                    this._CouponCode = value;
                    this.SendPropertyChanged("CouponCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)")]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubTotal", DbType="Money NOT NULL")]
        public decimal SubTotal
        {
            get
            {
                return this._SubTotal;
            }
            set
            {
                if ((this._SubTotal != value))
                {
                    this.SendPropertyChanging();
                    this._SubTotal = value;
                    this.SendPropertyChanged("SubTotal");
                }
            }
        }

        /// <summary>
        /// Null and 0 are different values here. Setting 0 on a new cart, whose fee starts as null,
        /// counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SetupFee", DbType="Money")]
        public decimal? SetupFee
        {
            get
            {
                return this._SetupFee;
            }
            set
            {
                // Nullable != is false only when both sides are null or both hold equal numbers.
                // For example, null to 5.00 raises events, while 5.00 to 5.00 does not. Decimal
                // equality ignores trailing zeros, so 5.0 to 5.00 is not a change.
                if ((this._SetupFee != value))
                {
                    this.SendPropertyChanging();
                    this._SetupFee = value;
                    this.SendPropertyChanged("SetupFee");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceFee", DbType="Money")]
        public decimal? MaintenanceFee
        {
            get
            {
                return this._MaintenanceFee;
            }
            set
            {
                if ((this._MaintenanceFee != value))
                {
                    this.SendPropertyChanging();
                    this._MaintenanceFee = value;
                    this.SendPropertyChanged("MaintenanceFee");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Money NOT NULL")]
        public decimal Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if ((this._Discount != value))
                {
                    this.SendPropertyChanging();
                    this._Discount = value;
                    this.SendPropertyChanged("Discount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Money NOT NULL")]
        public decimal Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                if ((this._Tax != value))
                {
                    this.SendPropertyChanging();
                    this._Tax = value;
                    this.SendPropertyChanged("Tax");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Money NOT NULL")]
        public decimal Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                if ((this._Total != value))
                {
                    this.SendPropertyChanging();
                    this._Total = value;
                    this.SendPropertyChanged("Total");
                }
            }
        }

        /// <summary>
        /// A new cart starts with DateTime.MinValue, which lies before the earliest date the SQL
        /// Server datetime type accepts. This must therefore be assigned before the cart is
        /// inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedDate", DbType="DateTime NOT NULL")]
        public DateTime CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind. Assigning the same clock time
                // marked Utc instead of Local raises no events and leaves the stored Kind
                // unchanged.
                if ((this._CreatedDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreatedDate = value;
                    this.SendPropertyChanged("CreatedDate");
                }
            }
        }

        /// <summary>
        /// Nullable, so a cart can be saved without this date. Assigning null clears a date that
        /// was set and raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommittedDate", DbType="DateTime")]
        public DateTime? CommittedDate
        {
            get
            {
                return this._CommittedDate;
            }
            set
            {
                if ((this._CommittedDate != value))
                {
                    this.SendPropertyChanging();
                    this._CommittedDate = value;
                    this.SendPropertyChanged("CommittedDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Token", DbType="NVarChar(50)")]
        public string Token
        {
            get
            {
                return this._Token;
            }
            set
            {
                if ((this._Token != value))
                {
                    this.SendPropertyChanging();
                    this._Token = value;
                    this.SendPropertyChanged("Token");
                }
            }
        }

        /// <summary>
        /// Starts false on a new cart. The column rejects null, which the non-nullable bool type
        /// already rules out.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPaid", DbType="Bit NOT NULL")]
        public bool IsPaid
        {
            get
            {
                return this._IsPaid;
            }
            set
            {
                if ((this._IsPaid != value))
                {
                    this.SendPropertyChanging();
                    this._IsPaid = value;
                    this.SendPropertyChanged("IsPaid");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberEmail", DbType="NVarChar(100)")]
        public string MemberEmail
        {
            get
            {
                return this._MemberEmail;
            }
            set
            {
                if ((this._MemberEmail != value))
                {
                    this.SendPropertyChanging();
                    this._MemberEmail = value;
                    this.SendPropertyChanged("MemberEmail");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberFirstName", DbType="NVarChar(50)")]
        public string MemberFirstName
        {
            get
            {
                return this._MemberFirstName;
            }
            set
            {
                if ((this._MemberFirstName != value))
                {
                    this.SendPropertyChanging();
                    this._MemberFirstName = value;
                    this.SendPropertyChanged("MemberFirstName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberLastName", DbType="NVarChar(50)")]
        public string MemberLastName
        {
            get
            {
                return this._MemberLastName;
            }
            set
            {
                if ((this._MemberLastName != value))
                {
                    this.SendPropertyChanging();
                    this._MemberLastName = value;
                    this.SendPropertyChanged("MemberLastName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberPassword", DbType="NVarChar(50)")]
        public string MemberPassword
        {
            get
            {
                return this._MemberPassword;
            }
            set
            {
                if ((this._MemberPassword != value))
                {
                    this.SendPropertyChanging();
                    this._MemberPassword = value;
                    this.SendPropertyChanged("MemberPassword");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberContactEmail", DbType="NVarChar(100)")]
        public string MemberContactEmail
        {
            get
            {
                return this._MemberContactEmail;
            }
            set
            {
                if ((this._MemberContactEmail != value))
                {
                    this.SendPropertyChanging();
                    this._MemberContactEmail = value;
                    this.SendPropertyChanged("MemberContactEmail");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey join this cart's ID to each item's ShoppingCartID. Unless the
        /// DataContext is set to load eagerly, the items are fetched only when the set is first
        /// enumerated.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="ShoppingCart_ShoppingCartItem", Storage="_ShoppingCartItems", ThisKey="ID", OtherKey="ShoppingCartID")]
        public EntitySet<ShoppingCartItem> ShoppingCartItems
        {
            get
            {
                return this._ShoppingCartItems;
            }
            set
            {
                // Assign replaces the contents of the existing set with those of value and keeps
                // the instance built in the constructor. Items added or removed this way still
                // pass through the attach and detach callbacks. The setter raises no change events
                // of its own.
                this._ShoppingCartItems.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a derived class can change how change notices are raised. The null check
        /// skips the call when no handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing notice, this builds new event arguments on each call so that
        /// listeners receive the name of the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the EntitySet when an item joins ShoppingCartItems. It first raises
        /// PropertyChanging on this cart, then points the item back at this cart so both ends of
        /// the relationship agree.
        /// </summary>
        private void attach_ShoppingCartItems(ShoppingCartItem entity)
        {
            this.SendPropertyChanging();
            entity.ShoppingCart = this;
        }

        /// <summary>
        /// Called by the EntitySet when an item leaves ShoppingCartItems. It raises
        /// PropertyChanging on this cart, then clears the item's back-reference so the item no
        /// longer names this cart as its owner.
        /// </summary>
        private void detach_ShoppingCartItems(ShoppingCartItem entity)
        {
            this.SendPropertyChanging();
            entity.ShoppingCart = null;
        }
    }
}
