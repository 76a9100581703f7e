/*
 * Maps one row of the dbo.Account table to an object that LINQ to SQL can query, insert and
 * update. Each column is held in a private backing field. It is exposed through a property whose
 * setter compares the new value with the stored one and acts only when they differ: it raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property name. A
 * DataContext's change tracker listens to these two events to learn which rows need an UPDATE on
 * SubmitChanges. The changing, write, changed order in every setter is what lets the tracker
 * record the row's state before the write. No associations to other tables are declared here.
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
    /// The Name binds this class to the dbo.Account table; without a Name the mapping would fall
    /// back to the class name.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Account")]
    public class Account : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by every PropertyChanging notification from any Account, so
        /// raising the event allocates nothing and listeners get the same args whatever property is
        /// changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field of the identity primary key; it stays 0 on a new object until the database
        /// assigns a value on insert.
        /// </summary>
        private long _ID;

        private string _MemberID;

        private string _WebsiteName;

        private int _InvoiceMethod;

        private string _CompanyName;

        private string _FirstName;

        private string _LastName;

        private string _Address1;

        private string _Address2;

        private string _CityTown;

        private string _StateProvince;

        private string _Country;

        private string _PostalCode;

        private string _ContactMobile;

        private string _ContactPhone;

        private string _PrimaryEmail;

        private string _SecondaryEmail;

        private string _ContactFax;

        private string _Notes;

        private int _AccountStatus;

        /// <summary>
        /// The four money totals below are independent decimal fields mapped to Money columns;
        /// nothing in this class keeps them in step with each other.
        /// </summary>
        private decimal _TotalInvoiced;

        private decimal _TotalPaid;

        private decimal _SupportCreditPaid;

        private decimal _SupportCreditUsed;

        private string _BillingCurrencyCode;

        private string _PaymentMethod;

        /// <summary>
        /// Nullable, so a row whose Float column holds NULL reads back as null rather than 0.
        /// </summary>
        private System.Nullable<double> _PaymentMethodVersion;

        private string _PaymentMethodData;

        /// <summary>
        /// Leaves every field at its default: strings null, numbers 0, PaymentMethodVersion null.
        /// The NOT NULL text columns, such as MemberID, PrimaryEmail and BillingCurrencyCode,
        /// therefore hold null until a caller sets them.
        /// </summary>
        public Account()
        {
        }

        /// <summary>
        /// IsDbGenerated makes LINQ to SQL leave this column out of the INSERT, and
        /// AutoSync.OnInsert reads the new identity value back into _ID afterwards. ID is therefore
        /// only meaningful once SubmitChanges has inserted the row.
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
                // The equality guard means assigning the value already held raises no events, so
                // the change tracker never sees a no-op write as a change.
                if ((this._ID != value))
                {
                    // Raised before the field changes so a listening DataContext can record the
                    // original state first; raising it after the write would lose the old value.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // The string must match the property name exactly, because PropertyChanged
                    // listeners identify the changed property by it. Renaming the property without
                    // updating this string leaves them reacting to a name that no longer exists.
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false marks the column as non-nullable in the mapping, but the setter itself
        /// still accepts null and raises events for it like any other value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string MemberID
        {
            get
            {
                return this._MemberID;
            }
            set
            {
                // String != compares contents ordinally, so changing only letter case, as from
                // "Smith" to "smith", counts as a change and raises both events. Assigning an
                // equal string held in another instance does not.
                if ((this._MemberID != value))
                {
                    this.SendPropertyChanging();
                    this._MemberID = value;
                    this.SendPropertyChanged("MemberID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebsiteName", DbType="NVarChar(50)")]
        public string WebsiteName
        {
            get
            {
                return this._WebsiteName;
            }
            set
            {
                if ((this._WebsiteName != value))
                {
                    this.SendPropertyChanging();
                    this._WebsiteName = value;
                    this.SendPropertyChanged("WebsiteName");
                }
            }
        }

        /// <summary>
        /// InvoiceMethod is a raw int whose meaning is decided outside this class; any int,
        /// including a negative one, is stored and reported as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMethod", DbType="Int NOT NULL")]
        public int InvoiceMethod
        {
            get
            {
                return this._InvoiceMethod;
            }
            set
            {
                if ((this._InvoiceMethod != value))
                {
                    this.SendPropertyChanging();
                    this._InvoiceMethod = value;
                    this.SendPropertyChanged("InvoiceMethod");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyName", DbType="NVarChar(100)")]
        public string CompanyName
        {
            get
            {
                return this._CompanyName;
            }
            set
            {
                if ((this._CompanyName != value))
                {
                    this.SendPropertyChanging();
                    this._CompanyName = value;
                    this.SendPropertyChanged("CompanyName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="NVarChar(50)")]
        public string FirstName
        {
            get
            {
                return this._FirstName;
            }
            set
            {
                if ((this._FirstName != value))
                {
                    this.SendPropertyChanging();
                    this._FirstName = value;
                    this.SendPropertyChanged("FirstName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="NVarChar(50)")]
        public string LastName
        {
            get
            {
                return this._LastName;
            }
            set
            {
                if ((this._LastName != value))
                {
                    this.SendPropertyChanging();
                    this._LastName = value;
                    this.SendPropertyChanged("LastName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(200)")]
        public string Address1
        {
            get
            {
                return this._Address1;
            }
            set
            {
                if ((this._Address1 != value))
                {
                    this.SendPropertyChanging();
                    this._Address1 = value;
                    this.SendPropertyChanged("Address1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(200)")]
        public string Address2
        {
            get
            {
                return this._Address2;
            }
            set
            {
                if ((this._Address2 != value))
                {
                    this.SendPropertyChanging();
                    this._Address2 = value;
                    this.SendPropertyChanged("Address2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CityTown", DbType="NVarChar(50)")]
        public string CityTown
        {
            get
            {
                return this._CityTown;
            }
            set
            {
                if ((this._CityTown != value))
                {
                    this.SendPropertyChanging();
                    this._CityTown = value;
                    this.SendPropertyChanged("CityTown");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StateProvince", DbType="NVarChar(50)")]
        public string StateProvince
        {
            get
            {
                return this._StateProvince;
            }
            set
            {
                if ((this._StateProvince != value))
                {
                    this.SendPropertyChanging();
                    this._StateProvince = value;
                    this.SendPropertyChanged("StateProvince");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Country", DbType="NVarChar(50)")]
        public string Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                if ((this._Country != value))
                {
                    this.SendPropertyChanging();
                    this._Country = value;
                    this.SendPropertyChanged("Country");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalCode", DbType="NVarChar(50)")]
        public string PostalCode
        {
            get
            {
                return this._PostalCode;
            }
            set
            {
                if ((this._PostalCode != value))
                {
                    this.SendPropertyChanging();
                    this._PostalCode = value;
                    this.SendPropertyChanged("PostalCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactMobile", DbType="NVarChar(50)")]
        public string ContactMobile
        {
            get
            {
                return this._ContactMobile;
            }
            set
            {
                if ((this._ContactMobile != value))
                {
                    this.SendPropertyChanging();
                    this._ContactMobile = value;
                    this.SendPropertyChanged("ContactMobile");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactPhone", DbType="NVarChar(50)")]
        public string ContactPhone
        {
            get
            {
                return this._ContactPhone;
            }
            set
            {
                if ((this._ContactPhone != value))
                {
                    this.SendPropertyChanging();
                    this._ContactPhone = value;
                    this.SendPropertyChanged("ContactPhone");
                }
            }
        }

        /// <summary>
        /// PrimaryEmail is one of the NOT NULL text columns; its 100-character limit is declared
        /// only in DbType and is not checked by the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryEmail", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string PrimaryEmail
        {
            get
            {
                return this._PrimaryEmail;
            }
            set
            {
                if ((this._PrimaryEmail != value))
                {
                    this.SendPropertyChanging();
                    this._PrimaryEmail = value;
                    this.SendPropertyChanged("PrimaryEmail");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecondaryEmail", DbType="NVarChar(100)")]
        public string SecondaryEmail
        {
            get
            {
                return this._SecondaryEmail;
            }
            set
            {
                if ((this._SecondaryEmail != value))
                {
                    this.SendPropertyChanging();
                    this._SecondaryEmail = value;
                    this.SendPropertyChanged("SecondaryEmail");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactFax", DbType="NVarChar(50)")]
        public string ContactFax
        {
            get
            {
                return this._ContactFax;
            }
            set
            {
                if ((this._ContactFax != value))
                {
                    this.SendPropertyChanging();
                    this._ContactFax = value;
                    this.SendPropertyChanged("ContactFax");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never keeps this NText column out of the optimistic concurrency check in
        /// UPDATE statements, so a change to Notes made elsewhere does not by itself cause a
        /// conflict on SubmitChanges.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                if ((this._Notes != value))
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// AccountStatus, like InvoiceMethod, is stored as a plain int with no restriction on its
        /// value in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatus", DbType="Int NOT NULL")]
        public int AccountStatus
        {
            get
            {
                return this._AccountStatus;
            }
            set
            {
                if ((this._AccountStatus != value))
                {
                    this.SendPropertyChanging();
                    this._AccountStatus = value;
                    this.SendPropertyChanged("AccountStatus");
                }
            }
        }

        /// <summary>
        /// Money columns map to decimal, so amounts keep exact decimal digits rather than binary
        /// floating-point rounding; the database column holds four decimal places.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalInvoiced", DbType="Money NOT NULL")]
        public decimal TotalInvoiced
        {
            get
            {
                return this._TotalInvoiced;
            }
            set
            {
                if ((this._TotalInvoiced != value))
                {
                    this.SendPropertyChanging();
                    this._TotalInvoiced = value;
                    this.SendPropertyChanged("TotalInvoiced");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPaid", DbType="Money NOT NULL")]
        public decimal TotalPaid
        {
            get
            {
                return this._TotalPaid;
            }
            set
            {
                if ((this._TotalPaid != value))
                {
                    this.SendPropertyChanging();
                    this._TotalPaid = value;
                    this.SendPropertyChanged("TotalPaid");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupportCreditPaid", DbType="Money NOT NULL")]
        public decimal SupportCreditPaid
        {
            get
            {
                return this._SupportCreditPaid;
            }
            set
            {
                if ((this._SupportCreditPaid != value))
                {
                    this.SendPropertyChanging();
                    this._SupportCreditPaid = value;
                    this.SendPropertyChanged("SupportCreditPaid");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupportCreditUsed", DbType="Money NOT NULL")]
        public decimal SupportCreditUsed
        {
            get
            {
                return this._SupportCreditUsed;
            }
            set
            {
                if ((this._SupportCreditUsed != value))
                {
                    this.SendPropertyChanging();
                    this._SupportCreditUsed = value;
                    this.SendPropertyChanged("SupportCreditUsed");
                }
            }
        }

        /// <summary>
        /// The setter checks neither length nor content; the three-character limit in DbType is
        /// left to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillingCurrencyCode", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
        public string BillingCurrencyCode
        {
            get
            {
                return this._BillingCurrencyCode;
            }
            set
            {
                if ((this._BillingCurrencyCode != value))
                {
                    this.SendPropertyChanging();
                    this._BillingCurrencyCode = value;
                    this.SendPropertyChanged("BillingCurrencyCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentMethod", DbType="NVarChar(50)")]
        public string PaymentMethod
        {
            get
            {
                return this._PaymentMethod;
            }
            set
            {
                if ((this._PaymentMethod != value))
                {
                    this.SendPropertyChanging();
                    this._PaymentMethod = value;
                    this.SendPropertyChanged("PaymentMethod");
                }
            }
        }

        /// <summary>
        /// Float maps to double, and without NOT NULL in DbType the column accepts NULL, matching
        /// the Nullable field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentMethodVersion", DbType="Float")]
        public System.Nullable<double> PaymentMethodVersion
        {
            get
            {
                return this._PaymentMethodVersion;
            }
            set
            {
                // Nullable != uses lifted comparison. Null against null counts as equal and raises
                // nothing, null against 1.5 counts as different and raises both events, and 1.5
                // against 1.5 raises nothing.
                if ((this._PaymentMethodVersion != value))
                {
                    this.SendPropertyChanging();
                    this._PaymentMethodVersion = value;
                    this.SendPropertyChanged("PaymentMethodVersion");
                }
            }
        }

        /// <summary>
        /// Like Notes, this NText column is excluded from the concurrency check on update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentMethodData", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string PaymentMethodData
        {
            get
            {
                return this._PaymentMethodData;
            }
            set
            {
                if ((this._PaymentMethodData != value))
                {
                    this.SendPropertyChanging();
                    this._PaymentMethodData = value;
                    this.SendPropertyChanged("PaymentMethodData");
                }
            }
        }

        /// <summary>
        /// Raised with the shared args before any mapped column changes; a tracking DataContext
        /// subscribes here.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a column changes, carrying that property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can extend the notification; an override that skips the base
        /// call stops listeners from being told before writes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Allocates new args on each call because each carries its own property name, unlike the
        /// shared changing args.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
