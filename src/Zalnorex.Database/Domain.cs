/*
 * Maps one row of the dbo.Domains table to an object for LINQ to SQL and tracks edits to it. Each
 * mapped property writes a private field. Its setter runs a fixed sequence: a partial changing
 * hook, a PropertyChanging event, the assignment, a PropertyChanged event, then a partial changed
 * hook. The Mailboxes association is kept consistent in both directions by attach and detach
 * callbacks wired in the constructor. MailboxCount, the two description properties and VendorID
 * are computed on read and have no columns. VendorID caches an account lookup, and the
 * OwnedByMemberID changed hook clears that cache.
 */
namespace Zalnorex.Database
{
    using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Xml.Serialization;

	using Melvimex.ExtensionMethods;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Domains")]
	public partial class Domain : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// listeners learn that the entity is about to change but not which property. LINQ to SQL
		/// only needs that signal to copy the original values before the first edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Backing fields for the mapped columns. Each ColumnAttribute names its field through
		/// Storage, so LINQ to SQL fills these fields directly when it loads a row. Loading
		/// therefore raises no change events and runs no partial hooks.
		/// </summary>
		private string _DomainName;
		private string _LookupName;
		private string _ParentDomainName;
		private string _CountryCode;
		private bool _IsOwnedByMember;
		private string _OwnedByMemberID;
		private int _MaximumMailboxes;
		private bool _IsAvailableForSale;
		private System.Nullable<int> _DomainType;
		private bool _IsSubDomain;
		private bool _IsSubDomainable;
		private System.Nullable<System.DateTime> _RenewalDate;
		private string _MailProvider;
		private System.Nullable<bool> _IsMailProviderActive;
		private System.DateTime _CreatedTimestamp;
		private string _FailedReason;
		private bool _FailedNotificationSent;
		private bool _ProcessedManually;
		private string _Notes;
		private string _XmlData;
		private System.Nullable<double> _XmlVersion;
		private System.Nullable<double> _RegsitrantInfoVersion;
		private string _RegistrantInfoXml;
		private string _ProvisioningDataType;
		private System.Nullable<double> _ProvisioningDataVersion;
		private string _ProvisioningDataXml;
		private System.Nullable<int> _ProvisioningStatus;
		private System.Nullable<System.DateTime> _ProvisioningETA;
		private System.Nullable<System.DateTime> _DelayProvisioningUntil;
		/// <summary>
		/// Child rows whose DomainName equals this domain's DomainName. It is created once in the
		/// constructor and never replaced; the Mailboxes setter copies into it instead.
		/// </summary>
		private EntitySet<Mailbox> _Mailboxes;

        /// <summary>
        /// Reads Count from the EntitySet. For an entity tracked by a DataContext with deferred
        /// loading, this can load the related Mailbox rows the first time it is read.
        /// </summary>
        public int MailboxCount
        {
            get
            {
                return Mailboxes.Count;
            }
        }

        /// <summary>
        /// Delegates to the ToPropertiesString extension from Melvimex.ExtensionMethods and is
        /// computed again on every read.
        /// </summary>
        public string AllProperties
        {
            get
            {
                return this.ToPropertiesString();
            }
        }

        /// <summary>
        /// A null status gives "Unknown". Otherwise the stored int is cast to the
        /// ProvisioningStatus enum and its name is returned. An int that matches no enum member
        /// comes back as its digits, so 99 would give "99".
        /// </summary>
        public string ProvisioningStatusDescription
        {
            get
            {
                if (!ProvisioningStatus.HasValue)
                {
                    return "Unknown";
                }
                else
                {
                    // The full namespace qualification keeps this enum apart from the
                    // ProvisioningStatus property of this class.
                    return ((Zalnorex.Data.Provisioning.ProvisioningStatus)ProvisioningStatus).ToString();
                }
            }
        }

        /// <summary>
        /// Works the same way as ProvisioningStatusDescription: a fixed placeholder string for
        /// null, otherwise the stored number converted to the DomainType type and turned into text.
        /// </summary>
        public string DomainTypeDescription
        {
            get
            {
                if (!DomainType.HasValue)
                {
                    return "Uknkown";
                }
                else
                {
                    // Inside the cast, DomainType names the type. In DomainType.Value it names
                    // this class's nullable int property.
                    return ((DomainType)DomainType.Value).ToString();
                }
            }
        }

        /// <summary>
        /// Cache for VendorID. These fields have no column mapping, so they are never loaded from
        /// or saved to the table. vendorLookedUp false means vendorID is stale.
        /// </summary>
        private long vendorID;
        private bool vendorLookedUp;

        /// <summary>
        /// The first read after construction, or after OwnedByMemberID changes, calls
        /// AccountHelper.GetAccount with the current OwnedByMemberID. Later reads return the cached
        /// number without calling it again. For example, reading twice makes one lookup; changing
        /// OwnedByMemberID and reading again makes a second one.
        /// </summary>
        public long VendorID
        {
            get
            {
                if (!vendorLookedUp)
                {
                    var account=EasySales.Accounts.AccountHelper.GetAccount(OwnedByMemberID);

                    // When no account is returned, the literal 2 is cached in place of an
                    // account's VendorID. It stays cached until OwnedByMemberID changes.
                    if (account == null)
                    {
                        vendorID = 2;
                    }
                    else
                    {
                        vendorID = account.VendorID;
                    }
                    // The flag is set only after vendorID has been assigned. If GetAccount throws,
                    // the flag stays false and the next read tries again.
                    vendorLookedUp = true;
                }

                return vendorID;
            }
        }

        /// <summary>
        /// Body for the hook declared below. The OwnedByMemberID setter runs it only when the value
        /// really differs. Loads that write _OwnedByMemberID through Storage skip it, so a freshly
        /// materialized entity relies on the flag's initial false.
        /// </summary>
        partial void OnOwnedByMemberIDChanged()
        {
            vendorLookedUp = false;
        }

        /// <summary>
        /// Partial hooks called from the constructor and setters. Under C# rules, a partial method
        /// with no body in any part of the class turns its calls into no-ops and skips evaluating
        /// their arguments. Changing hooks receive the incoming value before the field changes;
        /// Changed hooks run after PropertyChanged.
        /// </summary>
        partial void OnCreated();
		partial void OnDomainNameChanging(string value);
		partial void OnDomainNameChanged();
		partial void OnLookupNameChanging(string value);
		partial void OnLookupNameChanged();
		partial void OnParentDomainNameChanging(string value);
		partial void OnParentDomainNameChanged();
		partial void OnCountryCodeChanging(string value);
		partial void OnCountryCodeChanged();
		partial void OnIsOwnedByMemberChanging(bool value);
		partial void OnIsOwnedByMemberChanged();
		partial void OnOwnedByMemberIDChanging(string value);
		partial void OnOwnedByMemberIDChanged();
		partial void OnMaximumMailboxesChanging(int value);
		partial void OnMaximumMailboxesChanged();
		partial void OnIsAvailableForSaleChanging(bool value);
		partial void OnIsAvailableForSaleChanged();
		partial void OnDomainTypeChanging(System.Nullable<int> value);
		partial void OnDomainTypeChanged();
		partial void OnIsSubDomainChanging(bool value);
		partial void OnIsSubDomainChanged();
		partial void OnIsSubDomainableChanging(bool value);
		partial void OnIsSubDomainableChanged();
		partial void OnRenewalDateChanging(System.Nullable<System.DateTime> value);
		partial void OnRenewalDateChanged();
		partial void OnMailProviderChanging(string value);
		partial void OnMailProviderChanged();
		partial void OnIsMailProviderActiveChanging(System.Nullable<bool> value);
		partial void OnIsMailProviderActiveChanged();
		partial void OnCreatedTimestampChanging(System.DateTime value);
		partial void OnCreatedTimestampChanged();
		partial void OnFailedReasonChanging(string value);
		partial void OnFailedReasonChanged();
		partial void OnFailedNotificationSentChanging(bool value);
		partial void OnFailedNotificationSentChanged();
		partial void OnProcessedManuallyChanging(bool value);
		partial void OnProcessedManuallyChanged();
		partial void OnNotesChanging(string value);
		partial void OnNotesChanged();
		partial void OnXmlDataChanging(string value);
		partial void OnXmlDataChanged();
		partial void OnXmlVersionChanging(System.Nullable<double> value);
		partial void OnXmlVersionChanged();
		partial void OnRegsitrantInfoVersionChanging(System.Nullable<double> value);
		partial void OnRegsitrantInfoVersionChanged();
		partial void OnRegistrantInfoXmlChanging(string value);
		partial void OnRegistrantInfoXmlChanged();
		partial void OnProvisioningDataTypeChanging(string value);
		partial void OnProvisioningDataTypeChanged();
		partial void OnProvisioningDataVersionChanging(System.Nullable<double> value);
		partial void OnProvisioningDataVersionChanged();
		partial void OnProvisioningDataXmlChanging(string value);
		partial void OnProvisioningDataXmlChanged();
		partial void OnProvisioningStatusChanging(System.Nullable<int> value);
		partial void OnProvisioningStatusChanged();
		partial void OnProvisioningETAChanging(System.Nullable<System.DateTime> value);
		partial void OnProvisioningETAChanged();
		partial void OnDelayProvisioningUntilChanging(System.Nullable<System.DateTime> value);
		partial void OnDelayProvisioningUntilChanged();

        /// <summary>
        /// LINQ to SQL uses this parameterless constructor when it materializes rows, so the set
        /// and its callbacks exist before any field is filled.
        /// </summary>
        public Domain()
		{
			// The two callbacks make adding or removing a Mailbox in this set update that
			// Mailbox's Domain reference.
			this._Mailboxes = new EntitySet<Mailbox>(new Action<Mailbox>(this.attach_Mailboxes), new Action<Mailbox>(this.detach_Mailboxes));
			// Runs last so that any OnCreated body sees the mailbox set already built.
			OnCreated();
		}

		/// <summary>
		/// Primary key, and also the key that the Mailboxes association matches on. LINQ to SQL
		/// does not allow changing the identity member of an entity it already tracks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DomainName", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DomainName
		{
			get
			{
				return this._DomainName;
			}
			set
			{
				// String != compares by value, so assigning an equal string raises no events and
				// runs no hooks. The same no-change guard opens every mapped setter.
				if ((this._DomainName != value))
				{
					this.OnDomainNameChanging(value);
					// PropertyChanging must fire before the assignment. A tracker that snapshots
					// originals on this event would otherwise record the new value as the original
					// and never see the change.
					this.SendPropertyChanging();
					this._DomainName = value;
					this.SendPropertyChanged("DomainName");
					this.OnDomainNameChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false describes the column to the mapping only. The setter accepts null in
		/// memory, and the database rejects it when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LookupName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string LookupName
		{
			get
			{
				return this._LookupName;
			}
			set
			{
				if ((this._LookupName != value))
				{
					this.OnLookupNameChanging(value);
					this.SendPropertyChanging();
					this._LookupName = value;
					this.SendPropertyChanged("LookupName");
					this.OnLookupNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentDomainName", DbType="NVarChar(100)")]
		public string ParentDomainName
		{
			get
			{
				return this._ParentDomainName;
			}
			set
			{
				if ((this._ParentDomainName != value))
				{
					this.OnParentDomainNameChanging(value);
					this.SendPropertyChanging();
					this._ParentDomainName = value;
					this.SendPropertyChanged("ParentDomainName");
					this.OnParentDomainNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The NVarChar(2) length is not checked here. A longer string is held in memory until the
		/// database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryCode", DbType="NVarChar(2)")]
		public string CountryCode
		{
			get
			{
				return this._CountryCode;
			}
			set
			{
				if ((this._CountryCode != value))
				{
					this.OnCountryCodeChanging(value);
					this.SendPropertyChanging();
					this._CountryCode = value;
					this.SendPropertyChanged("CountryCode");
					this.OnCountryCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOwnedByMember", DbType="Bit NOT NULL")]
		public bool IsOwnedByMember
		{
			get
			{
				return this._IsOwnedByMember;
			}
			set
			{
				if ((this._IsOwnedByMember != value))
				{
					this.OnIsOwnedByMemberChanging(value);
					this.SendPropertyChanging();
					this._IsOwnedByMember = value;
					this.SendPropertyChanged("IsOwnedByMember");
					this.OnIsOwnedByMemberChanged();
				}
			}
		}
		
		/// <summary>
		/// Changing this value also invalidates the cached VendorID through
		/// OnOwnedByMemberIDChanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnedByMemberID", DbType="NVarChar(200)")]
		public string OwnedByMemberID
		{
			get
			{
				return this._OwnedByMemberID;
			}
			set
			{
				if ((this._OwnedByMemberID != value))
				{
					this.OnOwnedByMemberIDChanging(value);
					this.SendPropertyChanging();
					this._OwnedByMemberID = value;
					this.SendPropertyChanged("OwnedByMemberID");
					// Clears vendorLookedUp, so the next VendorID read calls GetAccount for the
					// new member id.
					this.OnOwnedByMemberIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does not compare this limit with MailboxCount or the mailboxes already
		/// attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaximumMailboxes", DbType="Int NOT NULL")]
		public int MaximumMailboxes
		{
			get
			{
				return this._MaximumMailboxes;
			}
			set
			{
				if ((this._MaximumMailboxes != value))
				{
					this.OnMaximumMailboxesChanging(value);
					this.SendPropertyChanging();
					this._MaximumMailboxes = value;
					this.SendPropertyChanged("MaximumMailboxes");
					this.OnMaximumMailboxesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAvailableForSale", DbType="Bit NOT NULL")]
		public bool IsAvailableForSale
		{
			get
			{
				return this._IsAvailableForSale;
			}
			set
			{
				if ((this._IsAvailableForSale != value))
				{
					this.OnIsAvailableForSaleChanging(value);
					this.SendPropertyChanging();
					this._IsAvailableForSale = value;
					this.SendPropertyChanged("IsAvailableForSale");
					this.OnIsAvailableForSaleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DomainType", DbType="Int")]
		public System.Nullable<int> DomainType
		{
			get
			{
				return this._DomainType;
			}
			set
			{
				// The lifted != on Nullable<int> treats null and null as equal and null against a
				// number as different. So 3 to null raises events, while null to null does not.
				if ((this._DomainType != value))
				{
					this.OnDomainTypeChanging(value);
					this.SendPropertyChanging();
					this._DomainType = value;
					this.SendPropertyChanged("DomainType");
					this.OnDomainTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSubDomain", DbType="Bit NOT NULL")]
		public bool IsSubDomain
		{
			get
			{
				return this._IsSubDomain;
			}
			set
			{
				if ((this._IsSubDomain != value))
				{
					this.OnIsSubDomainChanging(value);
					this.SendPropertyChanging();
					this._IsSubDomain = value;
					this.SendPropertyChanged("IsSubDomain");
					this.OnIsSubDomainChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSubDomainable", DbType="Bit NOT NULL")]
		public bool IsSubDomainable
		{
			get
			{
				return this._IsSubDomainable;
			}
			set
			{
				if ((this._IsSubDomainable != value))
				{
					this.OnIsSubDomainableChanging(value);
					this.SendPropertyChanging();
					this._IsSubDomainable = value;
					this.SendPropertyChanged("IsSubDomainable");
					this.OnIsSubDomainableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RenewalDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RenewalDate
		{
			get
			{
				return this._RenewalDate;
			}
			set
			{
				if ((this._RenewalDate != value))
				{
					this.OnRenewalDateChanging(value);
					this.SendPropertyChanging();
					this._RenewalDate = value;
					this.SendPropertyChanged("RenewalDate");
					this.OnRenewalDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MailProvider", DbType="NVarChar(100)")]
		public string MailProvider
		{
			get
			{
				return this._MailProvider;
			}
			set
			{
				if ((this._MailProvider != value))
				{
					this.OnMailProviderChanging(value);
					this.SendPropertyChanging();
					this._MailProvider = value;
					this.SendPropertyChanged("MailProvider");
					this.OnMailProviderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMailProviderActive", DbType="Bit")]
		public System.Nullable<bool> IsMailProviderActive
		{
			get
			{
				return this._IsMailProviderActive;
			}
			set
			{
				if ((this._IsMailProviderActive != value))
				{
					this.OnIsMailProviderActiveChanging(value);
					this.SendPropertyChanging();
					this._IsMailProviderActive = value;
					this.SendPropertyChanged("IsMailProviderActive");
					this.OnIsMailProviderActiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTimestamp", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedTimestamp
		{
			get
			{
				return this._CreatedTimestamp;
			}
			set
			{
				if ((this._CreatedTimestamp != value))
				{
					this.OnCreatedTimestampChanging(value);
					this.SendPropertyChanging();
					this._CreatedTimestamp = value;
					this.SendPropertyChanged("CreatedTimestamp");
					this.OnCreatedTimestampChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves these NText columns out of the optimistic concurrency check on
		/// update, because SQL Server cannot compare ntext values with =. Concurrent edits to them
		/// are not detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedReason", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string FailedReason
		{
			get
			{
				return this._FailedReason;
			}
			set
			{
				if ((this._FailedReason != value))
				{
					this.OnFailedReasonChanging(value);
					this.SendPropertyChanging();
					this._FailedReason = value;
					this.SendPropertyChanged("FailedReason");
					this.OnFailedReasonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedNotificationSent", DbType="Bit NOT NULL")]
		public bool FailedNotificationSent
		{
			get
			{
				return this._FailedNotificationSent;
			}
			set
			{
				if ((this._FailedNotificationSent != value))
				{
					this.OnFailedNotificationSentChanging(value);
					this.SendPropertyChanging();
					this._FailedNotificationSent = value;
					this.SendPropertyChanged("FailedNotificationSent");
					this.OnFailedNotificationSentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedManually", DbType="Bit NOT NULL")]
		public bool ProcessedManually
		{
			get
			{
				return this._ProcessedManually;
			}
			set
			{
				if ((this._ProcessedManually != value))
				{
					this.OnProcessedManuallyChanging(value);
					this.SendPropertyChanging();
					this._ProcessedManually = value;
					this.SendPropertyChanged("ProcessedManually");
					this.OnProcessedManuallyChanged();
				}
			}
		}
		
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
					this.OnNotesChanging(value);
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
					this.OnNotesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XmlData", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string XmlData
		{
			get
			{
				return this._XmlData;
			}
			set
			{
				if ((this._XmlData != value))
				{
					this.OnXmlDataChanging(value);
					this.SendPropertyChanging();
					this._XmlData = value;
					this.SendPropertyChanged("XmlData");
					this.OnXmlDataChanged();
				}
			}
		}
		
		/// <summary>
		/// Float columns map to double, so version numbers compare exactly in the setter guard. A
		/// recomputed value that differs only in its last bits still counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XmlVersion", DbType="Float")]
		public System.Nullable<double> XmlVersion
		{
			get
			{
				return this._XmlVersion;
			}
			set
			{
				if ((this._XmlVersion != value))
				{
					this.OnXmlVersionChanging(value);
					this.SendPropertyChanging();
					this._XmlVersion = value;
					this.SendPropertyChanged("XmlVersion");
					this.OnXmlVersionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegsitrantInfoVersion", DbType="Float")]
		public System.Nullable<double> RegsitrantInfoVersion
		{
			get
			{
				return this._RegsitrantInfoVersion;
			}
			set
			{
				if ((this._RegsitrantInfoVersion != value))
				{
					this.OnRegsitrantInfoVersionChanging(value);
					this.SendPropertyChanging();
					this._RegsitrantInfoVersion = value;
					this.SendPropertyChanged("RegsitrantInfoVersion");
					this.OnRegsitrantInfoVersionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrantInfoXml", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string RegistrantInfoXml
		{
			get
			{
				return this._RegistrantInfoXml;
			}
			set
			{
				if ((this._RegistrantInfoXml != value))
				{
					this.OnRegistrantInfoXmlChanging(value);
					this.SendPropertyChanging();
					this._RegistrantInfoXml = value;
					this.SendPropertyChanged("RegistrantInfoXml");
					this.OnRegistrantInfoXmlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningDataType", DbType="NVarChar(50)")]
		public string ProvisioningDataType
		{
			get
			{
				return this._ProvisioningDataType;
			}
			set
			{
				if ((this._ProvisioningDataType != value))
				{
					this.OnProvisioningDataTypeChanging(value);
					this.SendPropertyChanging();
					this._ProvisioningDataType = value;
					this.SendPropertyChanged("ProvisioningDataType");
					this.OnProvisioningDataTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningDataVersion", DbType="Float")]
		public System.Nullable<double> ProvisioningDataVersion
		{
			get
			{
				return this._ProvisioningDataVersion;
			}
			set
			{
				if ((this._ProvisioningDataVersion != value))
				{
					this.OnProvisioningDataVersionChanging(value);
					this.SendPropertyChanging();
					this._ProvisioningDataVersion = value;
					this.SendPropertyChanged("ProvisioningDataVersion");
					this.OnProvisioningDataVersionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningDataXml", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string ProvisioningDataXml
		{
			get
			{
				return this._ProvisioningDataXml;
			}
			set
			{
				if ((this._ProvisioningDataXml != value))
				{
					this.OnProvisioningDataXmlChanging(value);
					this.SendPropertyChanging();
					this._ProvisioningDataXml = value;
					this.SendPropertyChanged("ProvisioningDataXml");
					this.OnProvisioningDataXmlChanged();
				}
			}
		}
		
		/// <summary>
		/// The stored int is what ProvisioningStatusDescription casts to the enum.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningStatus", DbType="Int")]
		public System.Nullable<int> ProvisioningStatus
		{
			get
			{
				return this._ProvisioningStatus;
			}
			set
			{
				if ((this._ProvisioningStatus != value))
				{
					this.OnProvisioningStatusChanging(value);
					this.SendPropertyChanging();
					this._ProvisioningStatus = value;
					this.SendPropertyChanged("ProvisioningStatus");
					this.OnProvisioningStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningETA", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProvisioningETA
		{
			get
			{
				return this._ProvisioningETA;
			}
			set
			{
				if ((this._ProvisioningETA != value))
				{
					this.OnProvisioningETAChanging(value);
					this.SendPropertyChanging();
					this._ProvisioningETA = value;
					this.SendPropertyChanged("ProvisioningETA");
					this.OnProvisioningETAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DelayProvisioningUntil", DbType="DateTime")]
		public System.Nullable<System.DateTime> DelayProvisioningUntil
		{
			get
			{
				return this._DelayProvisioningUntil;
			}
			set
			{
				if ((this._DelayProvisioningUntil != value))
				{
					this.OnDelayProvisioningUntilChanging(value);
					this.SendPropertyChanging();
					this._DelayProvisioningUntil = value;
					this.SendPropertyChanged("DelayProvisioningUntil");
					this.OnDelayProvisioningUntilChanged();
				}
			}
		}
		
		/// <summary>
		/// Joins this DomainName to Mailbox.DomainName.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Domain_Mailbox", Storage="_Mailboxes", ThisKey="DomainName", OtherKey="DomainName")]
		public EntitySet<Mailbox> Mailboxes
		{
			get
			{
				return this._Mailboxes;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set itself, so
				// the attach and detach callbacks stay wired.
				this._Mailboxes.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Listeners are checked for null before invoking. The shared empty-name args mean every
		/// property reports the same event object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object is created per call, carrying the literal name passed by the setter.
		/// Renaming a property requires updating that literal, or binding listeners will watch a
		/// name that never fires.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Raises PropertyChanging on the domain before the child's reference changes, so the
		/// domain registers as modified. Then it points the Mailbox back at this domain.
		/// </summary>
		private void attach_Mailboxes(Mailbox entity)
		{
			this.SendPropertyChanging();
			entity.Domain = this;
		}

		/// <summary>
		/// Mirror of attach_Mailboxes: it signals the change, then clears the Mailbox's reference
		/// to this domain.
		/// </summary>
		private void detach_Mailboxes(Mailbox entity)
		{
			this.SendPropertyChanging();
			entity.Domain = null;
		}
	}
}
