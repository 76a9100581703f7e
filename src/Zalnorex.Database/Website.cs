/*
 * LINQ to SQL entity for one row of dbo.Websites, keyed by DomainName, with an identity ID that
 * the database generates and reads back. Each mapped setter returns at once when the value is
 * unchanged. Otherwise it calls the OnXChanging hook, raises PropertyChanging so the DataContext
 * can snapshot the entity for change tracking, writes the field, raises PropertyChanged with the
 * property name, and calls the OnXChanged hook. Unmapped properties on top of the columns decode
 * the integer status columns into enums and deserialize the XML columns into typed objects. The
 * type of those objects is chosen by ProvisioningDataType and ProvisioningDataVersion. Other
 * unmapped properties build small HTML fragments for display, and the Member association keeps
 * MemberID and the member's Websites collection in step.
 */
namespace Zalnorex.Database {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    using Melvimex.ExtensionMethods;
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Websites")]
    [global::System.Serializable()]
    public partial class Website : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// A single shared instance whose property name is empty is passed with every
        /// PropertyChanging event, so handlers cannot tell which property is about to change, and
        /// no arguments object is allocated per setter call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _DomainName;
        
        private long _ID;
        
        private System.Nullable<long> _VendorID;
        
        private string _HostingPackage;
        
        private string _WebsiteType;
        
        private string _WebsitePlatform;
        
        private string _QuoteID;
        
        /// <summary>
        /// NOT NULL in the table; AgeInDays, WebsiteDisplayAge and WebsiteDueDateString all derive
        /// from it.
        /// </summary>
        private System.DateTime _RegisteredDate;

        private System.Nullable<System.DateTime> _MockupTimestamp;

        private System.Nullable<System.DateTime> _CompletedTimestamp;

        private System.Nullable<System.DateTime> _LiveTimestamp;

        private System.Nullable<System.DateTime> _LastUpdateTimestamp;

        private string _LastUpdateBy;

        private string _MasterStatusText;

        /// <summary>
        /// Backs MasterStatus; null there reads as WebsiteDevelopmentMasterStatus.Unknown.
        /// </summary>
        private System.Nullable<int> _MasterStatusValue;        
        
        private string _StatusText;
        
        /// <summary>
        /// Backs Status; null there reads as WebsiteDevelopmentStatus.Unknown.
        /// </summary>
        private System.Nullable<int> _StatusValue;
        
        private System.Nullable<System.DateTime> _MockupDueDate;
        
        private System.Nullable<System.DateTime> _WebsiteDueDate;

        private System.Nullable<long> _DesignerID;
        
        private string _DesignerName;

        private System.DateTime _RegistrationExpires;
        
        private string _MemberID;
        
        private long _ShoppingCartItemID;
        
        private string _ProvisioningDataType;
        
        /// <summary>
        /// Compared for exact equality with 1 and 2 to decide which managed hosting class
        /// ProvisioningDataXml is read as.
        /// </summary>
        private double _ProvisioningDataVersion;
        
        /// <summary>
        /// Holds one serialized object whose class depends on ProvisioningDataType and, for managed
        /// hosting, on ProvisioningDataVersion.
        /// </summary>
        private string _ProvisioningDataXml;
        
        private int _ProvisioningStatus;
        
        private System.Nullable<System.DateTime> _ProvisioningETA;

        private bool _HasOutstandingDNSChanges;

        private bool _IsConfigured;

        private bool _ConfigurationFailed;

        private string _FailedReason;

        private bool _FailedNotificationSent;
        
        private System.Nullable<System.DateTime> _DelayProvisioningUntil;

        private string _Notes;
        
        /// <summary>
        /// Serialized WebsiteDevelopmentData; the DevelopmentData setter writes it together with
        /// XmlVersion 1.
        /// </summary>
        private string _XmlData;
        
        private System.Nullable<double> _XmlVersion;
        
        /// <summary>
        /// Holds the related Member row; HasLoadedOrAssignedValue on it decides whether MemberID
        /// may still be changed directly.
        /// </summary>
        private EntityRef<Member> _Member;
        
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial methods: when no other part of this partial class implements one, the C# compiler
    /// removes the calls to it, so these hooks cost nothing unless implemented.
    /// </summary>
    partial void OnCreated();
    partial void OnDomainNameChanging(string value);
    partial void OnDomainNameChanged();
    partial void OnIDChanging(long value);
    partial void OnIDChanged();
    partial void OnVendorIDChanging(System.Nullable<long> value);
    partial void OnVendorIDChanged();
    partial void OnHostingPackageChanging(string value);
    partial void OnHostingPackageChanged();
    partial void OnWebsiteTypeChanging(string value);
    partial void OnWebsiteTypeChanged();
    partial void OnWebsitePlatformChanging(string value);
    partial void OnWebsitePlatformChanged();
    partial void OnQuoteIDChanging(string value);
    partial void OnQuoteIDChanged();
    partial void OnRegisteredDateChanging(System.DateTime value);
    partial void OnRegisteredDateChanged();
    partial void OnMockupTimestampChanging(System.Nullable<System.DateTime> value);
    partial void OnMockupTimestampChanged();
    partial void OnCompletedTimestampChanging(System.Nullable<System.DateTime> value);
    partial void OnCompletedTimestampChanged();
    partial void OnLiveTimestampChanging(System.Nullable<System.DateTime> value);
    partial void OnLiveTimestampChanged();
    partial void OnLastUpdateTimestampChanging(System.Nullable<System.DateTime> value);
    partial void OnLastUpdateTimestampChanged();
    partial void OnLastUpdateByChanging(string value);
    partial void OnLastUpdateByChanged();
    partial void OnMasterStatusTextChanging(string value);
    partial void OnMasterStatusTextChanged();
    partial void OnMasterStatusValueChanging(System.Nullable<int> value);
    partial void OnMasterStatusValueChanged();
    partial void OnStatusTextChanging(string value);
    partial void OnStatusTextChanged();
    partial void OnStatusValueChanging(System.Nullable<int> value);
    partial void OnStatusValueChanged();
    partial void OnMockupDueDateChanging(System.Nullable<System.DateTime> value);
    partial void OnMockupDueDateChanged();
    partial void OnWebsiteDueDateChanging(System.Nullable<System.DateTime> value);
    partial void OnWebsiteDueDateChanged();
    partial void OnDesignerIDChanging(System.Nullable<long> value);
    partial void OnDesignerIDChanged();
    partial void OnDesignerNameChanging(string value);
    partial void OnDesignerNameChanged();
    partial void OnRegistrationExpiresChanging(System.DateTime value);
    partial void OnRegistrationExpiresChanged();
    partial void OnMemberIDChanging(string value);
    partial void OnMemberIDChanged();
    partial void OnShoppingCartItemIDChanging(long value);
    partial void OnShoppingCartItemIDChanged();
    partial void OnProvisioningDataTypeChanging(string value);
    partial void OnProvisioningDataTypeChanged();
    partial void OnProvisioningDataVersionChanging(double value);
    partial void OnProvisioningDataVersionChanged();
    partial void OnProvisioningDataXmlChanging(string value);
    partial void OnProvisioningDataXmlChanged();
    partial void OnProvisioningStatusChanging(int value);
    partial void OnProvisioningStatusChanged();
    partial void OnProvisioningETAChanging(System.Nullable<System.DateTime> value);
    partial void OnProvisioningETAChanged();
    partial void OnHasOutstandingDNSChangesChanging(bool value);
    partial void OnHasOutstandingDNSChangesChanged();
    partial void OnIsConfiguredChanging(bool value);
    partial void OnIsConfiguredChanged();
    partial void OnConfigurationFailedChanging(bool value);
    partial void OnConfigurationFailedChanged();
    partial void OnFailedReasonChanging(string value);
    partial void OnFailedReasonChanged();
    partial void OnFailedNotificationSentChanging(bool value);
    partial void OnFailedNotificationSentChanged();
    partial void OnDelayProvisioningUntilChanging(System.Nullable<System.DateTime> value);
    partial void OnDelayProvisioningUntilChanged();
    partial void OnNotesChanging(string value);
    partial void OnNotesChanged();
    partial void OnXmlDataChanging(string value);
    partial void OnXmlDataChanged();
    partial void OnXmlVersionChanging(System.Nullable<double> value);
    partial void OnXmlVersionChanged();
    #endregion
        /// <summary>
        /// Convenience property to get the associated enumerated value
        /// </summary>
        public string ProvisioningStatusDescription
        {
            // Converts the stored integer to the ProvisioningStatus type and returns its text. Any
            // exception raised by the conversion or by ToString is swallowed, and "Unknown" is
            // returned instead.
            get
            {
                try
                {
                    return ((Zalnorex.Data.Provisioning.ProvisioningStatus)this.ProvisioningStatus).ToString();
                }
                catch
                {
                    return "Unknown";
                }
            }
        }

        /// <summary>
        /// Reads StatusValue: null gives Unknown, and any other integer is cast without a range
        /// check. The setter writes the integer through StatusValue, so change events are raised
        /// for "StatusValue", never for "Status". The setter never stores null and leaves
        /// StatusText untouched.
        /// </summary>
        public WebsiteDevelopmentStatus Status
        {
            get
            {
                if (!this.StatusValue.HasValue)
                    return WebsiteDevelopmentStatus.Unknown;
                else
                    return (WebsiteDevelopmentStatus)this.StatusValue.Value;
            }
            set
            {
                this.StatusValue = (int)value;
            }
        }

        /// <summary>
        /// Same scheme as Status over MasterStatusValue. MasterStatusText is a separate column that
        /// this property neither reads nor updates.
        /// </summary>
        public WebsiteDevelopmentMasterStatus MasterStatus
        {
            get
            {
                if (!this.MasterStatusValue.HasValue)
                    return WebsiteDevelopmentMasterStatus.Unknown;
                else
                    return (WebsiteDevelopmentMasterStatus)this.MasterStatusValue.Value;
            }
            set
            {
                this.MasterStatusValue = (int)value;
            }
        }
        
        /// <summary>
        /// Each read deserializes XmlData into a new object, so changes to the returned object are
        /// lost unless it is assigned back through this property. A null or empty XmlData gives a
        /// fresh empty WebsiteDevelopmentData rather than null.
        /// </summary>
        public WebsiteDevelopmentData DevelopmentData
        {
            get
            {
                // If the xml is blank - return an empty object
                if (string.IsNullOrEmpty(this.XmlData))
                {
                    return new WebsiteDevelopmentData();
                }
                else
                    return this.XmlData.ToObjectFromXml<WebsiteDevelopmentData>();
            }
            set
            {
                // Serializing the whole object replaces the stored XML; the version is then set to
                // 1 whatever was stored before.
                this.XmlData = value.ToXml();
                this.XmlVersion = 1;
            }
        }
        
        /// <summary>
        /// Computed from RegisteredDate plus 29 days, not from the WebsiteDueDate column. The
        /// format "d MMM yyyy" gives the day without a leading zero, the abbreviated month name in
        /// the current culture and a four-digit year, all inside a bold element with the "red"
        /// class.
        /// </summary>
        public string WebsiteDueDateString
        {
            get
            {
                return "<b class=\"red\">" + RegisteredDate.AddDays(29).ToString("d MMM yyyy") + "</b>";
            }
        }

        /// <summary>
        /// Gives an age label only while the master status is Unknown, NotStarted, Mockup,
        /// Construction or Approval; any other status gives an empty string.
        /// </summary>
        public string WebsiteDisplayAge
        {
            get
            {
                switch (MasterStatus)
                {
                    case WebsiteDevelopmentMasterStatus.Unknown:
                    case WebsiteDevelopmentMasterStatus.NotStarted:
                    case WebsiteDevelopmentMasterStatus.Mockup:
                    case WebsiteDevelopmentMasterStatus.Construction:
                    case WebsiteDevelopmentMasterStatus.Approval:
                        // The result starts with a space so it can be appended to other text. For
                        // example, 1 gives " (1 day old)", 0 gives " (0 days old)", 20 gives " (20
                        // days old)", and 21 or more gives the same text wrapped in red bold
                        // markup.
                        return (this.AgeInDays < 21) ? (this.AgeInDays == 1 ? " (1 day old)" : " (" + this.AgeInDays + " days old)") : " <b class=\"red\">(" + AgeInDays + " days old)</b>";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Whole days between RegisteredDate and local DateTime.Now, with any part day dropped. For
        /// example, 47 hours gives 1, and a RegisteredDate in the future gives zero or a negative
        /// number.
        /// </summary>
        public int AgeInDays
        {
            get
            {
                return (DateTime.Now - this.RegisteredDate).Days;
            }
        }
        
        public bool IsManagedHosting
        {
            get
            {
                // Exact, case-sensitive match; any other spelling makes both this and
                // IsSitebuilder false.
                return this.ProvisioningDataType == "ManagedHosting";
            }
        }
        
        public bool IsSitebuilder
        {
            get
            {
                return this.ProvisioningDataType == "Sitebuilder";
            }
        }
        
        /// <summary>
        /// Returns null unless the type is "ManagedHosting" and the version is exactly 1. Every
        /// read parses ProvisioningDataXml again, so edits to the returned object are kept only
        /// when it is assigned back.
        /// </summary>
        public Zalnorex.Data.Provisioning.ManagedHostingData ManagedHostingData1
        {
            get
            {
                if (!this.IsManagedHosting ||
                    this.ProvisioningDataVersion != 1)
                    return null;

                return this.ProvisioningDataXml.ToObjectFromXml<Zalnorex.Data.Provisioning.ManagedHostingData>();
            }
            set
            {
                // Only the XML is written here. ProvisioningDataType must be "ManagedHosting" and
                // ProvisioningDataVersion must be 1, or the getter keeps returning null.
                this.ProvisioningDataXml = value.ToXml();
            }
        }
        
        /// <summary>
        /// Same as ManagedHostingData1, but only for version 2.
        /// </summary>
        public Zalnorex.Data.Provisioning.ManagedHostingData2 ManagedHostingData2
        {
            get
            {
                if (!this.IsManagedHosting ||
                    this.ProvisioningDataVersion != 2)
                    return null;
                
                return this.ProvisioningDataXml.ToObjectFromXml<Zalnorex.Data.Provisioning.ManagedHostingData2>();
            }
            set
            {
                // As with version 1, set ProvisioningDataType to "ManagedHosting" and
                // ProvisioningDataVersion to 2 yourself so this getter can read the XML back.
                this.ProvisioningDataXml = value.ToXml();
            }
        }
        
        /// <summary>
        /// Checks the type only; ProvisioningDataVersion is ignored for site builder data.
        /// </summary>
        public Zalnorex.Data.Provisioning.SitebuilderWebsite SitebuilderData
        {
            get
            {
                if (!this.IsSitebuilder)
                    return null;
                
                return this.ProvisioningDataXml.ToObjectFromXml<Zalnorex.Data.Provisioning.SitebuilderWebsite>();
            }
            set
            {
                // ProvisioningDataType must be "Sitebuilder" for the getter to read this XML back;
                // this setter does not set it.
                this.ProvisioningDataXml = value.ToXml();
            }
        }

        /// <summary>
        /// Wrapper around version 1, 2 and Sitebuilder data types
        /// </summary>
        public string PathOnWebServer
        {
            // The type and version allow at most one of the three getters to return an object, so
            // the order of the checks only decides how much parsing happens. The matching getter
            // is called twice, which parses the XML twice. The result is null for any other type,
            // or for managed hosting with a version other than 1 or 2.
            get
            {
                if (this.ManagedHostingData1 != null)
                    return this.ManagedHostingData1.PathOnPublishingServer;

                else if (this.ManagedHostingData2 != null)
                    return this.ManagedHostingData2.PathOnPublishingServer;

                else if (this.SitebuilderData != null)
                    return this.SitebuilderData.PathOnPublishingServer;

                else
                    return null;
            }
        }

        /// <summary>
        /// Wrapper around version 1, 2 and Sitebuilder data types
        /// </summary>
        public string WebServerName
        {
            get
            {
                // Same selection and double parse as PathOnWebServer, returning the WebServer
                // value of whichever data object applies.
                if (this.ManagedHostingData1 != null)
                    return this.ManagedHostingData1.WebServer;

                else if (this.ManagedHostingData2 != null)
                    return this.ManagedHostingData2.WebServer;

                else if (this.SitebuilderData != null)
                    return this.SitebuilderData.WebServer;

                else
                    return null;
            }
        }

        /// <summary>
        /// Wrapper around version 1, 2 and Sitebuilder data types
        /// </summary>
        public string TemporaryDomainName
        {
            get
            {
                // Same selection as PathOnWebServer, returning the TemporaryDomain value of
                // whichever data object applies.
                if (this.ManagedHostingData1 != null)
                    return this.ManagedHostingData1.TemporaryDomain;

                else if (this.ManagedHostingData2 != null)
                    return this.ManagedHostingData2.TemporaryDomain;

                else if (this.SitebuilderData != null)
                    return this.SitebuilderData.TemporaryDomain;

                else
                    return null;
            }
        }
        
        public string FormsMailServer
        {
            // Only version 2 managed hosting data carries forms mail settings. Version 1, site
            // builder and any other type give the literal "N/A", never null, unless the XML field
            // itself is null.
            get
            {
                return this.ManagedHostingData2 != null ? this.ManagedHostingData2.WebsiteEmailServer : "N/A";
            }
        }
        
        public string FormsMailAddress
        {
            // Same rule as FormsMailServer.
            get
            {
                return this.ManagedHostingData2 != null ? this.ManagedHostingData2.WebsiteEmailAddress : "N/A";
            }
        }
        
        public string FormsMailPassword
        {
            // Same rule as FormsMailServer; the value is returned exactly as it is held in the
            // XML.
            get
            {
                return this.ManagedHostingData2 != null ? this.ManagedHostingData2.WebsiteEmailPassword : "N/A";
            }
        }
        
        public Website()
        {
            // The default EntityRef has no loaded or assigned value, which lets MemberID be set
            // directly until a Member is attached. OnCreated runs last, so an implementation of it
            // sees this state.
            this._Member = default(EntityRef<Member>);
            OnCreated();
        }
        
        /// <summary>
        /// Primary key, NVarChar(200) and not null. LINQ to SQL reports an error at submit if the
        /// identity member of an attached entity has been changed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DomainName", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string DomainName
        {
            get
            {
                return this._DomainName;
            }
            set
            {
                // Equal values return early, so no hooks run and no events fire. For strings this
                // is an ordinal value comparison, not a reference comparison.
                if ((this._DomainName != value))
                {
                    // Order matters: the changing hook and PropertyChanging run while the old
                    // value is still in the field, and the changed event and hook run after the
                    // write.
                    this.OnDomainNameChanging(value);
                    this.SendPropertyChanging();
                    this._DomainName = value;
                    this.SendPropertyChanged("DomainName");
                    this.OnDomainNameChanged();
                }
            }
        }
        
        /// <summary>
        /// IsDbGenerated with AutoSync.Always: the identity column supplies the value on insert and
        /// it is read back after each submit, so a value set in code is not written on insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VendorID", DbType="BigInt")]
        public long? VendorID
        {
            get
            {
                return this._VendorID;
            }
            set
            {
                // The lifted != on nullable values treats two nulls as equal and a null compared
                // with a number as different, so clearing a set value to null still takes the
                // change path.
                if ((this._VendorID != value))
                {
                    this.OnVendorIDChanging(value);
                    this.SendPropertyChanging();
                    this._VendorID = value;
                    this.SendPropertyChanged("VendorID");
                    this.OnVendorIDChanged();
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false with a NOT NULL column: the row cannot be saved while this is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HostingPackage", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string HostingPackage
        {
            get
            {
                return this._HostingPackage;
            }
            set
            {
                if ((this._HostingPackage != value))
                {
                    this.OnHostingPackageChanging(value);
                    this.SendPropertyChanging();
                    this._HostingPackage = value;
                    this.SendPropertyChanged("HostingPackage");
                    this.OnHostingPackageChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebsiteType", DbType="NVarChar(50)")]
        public string WebsiteType
        {
            get
            {
                return this._WebsiteType;
            }
            set
            {
                if ((this._WebsiteType != value))
                {
                    this.OnWebsiteTypeChanging(value);
                    this.SendPropertyChanging();
                    this._WebsiteType = value;
                    this.SendPropertyChanged("WebsiteType");
                    this.OnWebsiteTypeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebsitePlatform", DbType="NVarChar(200)")]
        public string WebsitePlatform
        {
            get
            {
                return this._WebsitePlatform;
            }
            set
            {
                if ((this._WebsitePlatform != value))
                {
                    this.OnWebsitePlatformChanging(value);
                    this.SendPropertyChanging();
                    this._WebsitePlatform = value;
                    this.SendPropertyChanged("WebsitePlatform");
                    this.OnWebsitePlatformChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteID", DbType="NVarChar(50)")]
        public string QuoteID
        {
            get
            {
                return this._QuoteID;
            }
            set
            {
                if ((this._QuoteID != value))
                {
                    this.OnQuoteIDChanging(value);
                    this.SendPropertyChanging();
                    this._QuoteID = value;
                    this.SendPropertyChanged("QuoteID");
                    this.OnQuoteIDChanged();
                }
            }
        }
        
        /// <summary>
        /// A new instance holds DateTime.MinValue here, which is earlier than anything the SQL
        /// datetime type accepts, so it must be set before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredDate", DbType="DateTime NOT NULL")]
        public System.DateTime RegisteredDate
        {
            get
            {
                return this._RegisteredDate;
            }
            set
            {
                if ((this._RegisteredDate != value))
                {
                    this.OnRegisteredDateChanging(value);
                    this.SendPropertyChanging();
                    this._RegisteredDate = value;
                    this.SendPropertyChanged("RegisteredDate");
                    this.OnRegisteredDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MockupTimestamp", DbType="DateTime")]
        public System.Nullable<System.DateTime> MockupTimestamp
        {
            get
            {
                return this._MockupTimestamp;
            }
            set
            {
                if ((this._MockupTimestamp != value))
                {
                    this.OnMockupTimestampChanging(value);
                    this.SendPropertyChanging();
                    this._MockupTimestamp = value;
                    this.SendPropertyChanged("MockupTimestamp");
                    this.OnMockupTimestampChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompletedTimestamp", DbType="DateTime")]
        public System.Nullable<System.DateTime> CompletedTimestamp
        {
            get
            {
                return this._CompletedTimestamp;
            }
            set
            {
                if ((this._CompletedTimestamp != value))
                {
                    this.OnCompletedTimestampChanging(value);
                    this.SendPropertyChanging();
                    this._CompletedTimestamp = value;
                    this.SendPropertyChanged("CompletedTimestamp");
                    this.OnCompletedTimestampChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LiveTimestamp", DbType="DateTime")]
        public System.Nullable<System.DateTime> LiveTimestamp
        {
            get
            {
                return this._LiveTimestamp;
            }
            set
            {
                if ((this._LiveTimestamp != value))
                {
                    this.OnLiveTimestampChanging(value);
                    this.SendPropertyChanging();
                    this._LiveTimestamp = value;
                    this.SendPropertyChanged("LiveTimestamp");
                    this.OnLiveTimestampChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUpdateTimestamp", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastUpdateTimestamp
        {
            get
            {
                return this._LastUpdateTimestamp;
            }
            set
            {
                if ((this._LastUpdateTimestamp != value))
                {
                    this.OnLastUpdateTimestampChanging(value);
                    this.SendPropertyChanging();
                    this._LastUpdateTimestamp = value;
                    this.SendPropertyChanged("LastUpdateTimestamp");
                    this.OnLastUpdateTimestampChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUpdateBy", DbType="NVarChar(100)")]
        public string LastUpdateBy
        {
            get
            {
                return this._LastUpdateBy;
            }
            set
            {
                if ((this._LastUpdateBy != value))
                {
                    this.OnLastUpdateByChanging(value);
                    this.SendPropertyChanging();
                    this._LastUpdateBy = value;
                    this.SendPropertyChanged("LastUpdateBy");
                    this.OnLastUpdateByChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MasterStatusText", DbType="NVarChar(100)")]
        public string MasterStatusText
        {
            get
            {
                return this._MasterStatusText;
            }
            set
            {
                if ((this._MasterStatusText != value))
                {
                    this.OnMasterStatusTextChanging(value);
                    this.SendPropertyChanging();
                    this._MasterStatusText = value;
                    this.SendPropertyChanged("MasterStatusText");
                    this.OnMasterStatusTextChanged();
                }
            }
        }

        /// <summary>
        /// Written by the MasterStatus setter. Setting either property raises change events under
        /// the name "MasterStatusValue".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MasterStatusValue", DbType="Int")]
        public System.Nullable<int> MasterStatusValue
        {
            get
            {
                return this._MasterStatusValue;
            }
            set
            {
                if ((this._MasterStatusValue != value))
                {
                    this.OnMasterStatusValueChanging(value);
                    this.SendPropertyChanging();
                    this._MasterStatusValue = value;
                    this.SendPropertyChanged("MasterStatusValue");
                    this.OnMasterStatusValueChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusText", DbType="NVarChar(100)")]
        public string StatusText
        {
            get
            {
                return this._StatusText;
            }
            set
            {
                if ((this._StatusText != value))
                {
                    this.OnStatusTextChanging(value);
                    this.SendPropertyChanging();
                    this._StatusText = value;
                    this.SendPropertyChanged("StatusText");
                    this.OnStatusTextChanged();
                }
            }
        }
        
        /// <summary>
        /// Written by the Status setter. Change events for either property carry the name
        /// "StatusValue".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusValue", DbType="Int")]
        public System.Nullable<int> StatusValue
        {
            get
            {
                return this._StatusValue;
            }
            set
            {
                if ((this._StatusValue != value))
                {
                    this.OnStatusValueChanging(value);
                    this.SendPropertyChanging();
                    this._StatusValue = value;
                    this.SendPropertyChanged("StatusValue");
                    this.OnStatusValueChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to the SQL Date type, which keeps no time of day; any time part is not kept by
        /// the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MockupDueDate", DbType="Date")]
        public System.Nullable<System.DateTime> MockupDueDate
        {
            get
            {
                return this._MockupDueDate;
            }
            set
            {
                if ((this._MockupDueDate != value))
                {
                    this.OnMockupDueDateChanging(value);
                    this.SendPropertyChanging();
                    this._MockupDueDate = value;
                    this.SendPropertyChanged("MockupDueDate");
                    this.OnMockupDueDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Also a Date column. WebsiteDueDateString does not use this value and works from
        /// RegisteredDate instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebsiteDueDate", DbType="Date")]
        public System.Nullable<System.DateTime> WebsiteDueDate
        {
            get
            {
                return this._WebsiteDueDate;
            }
            set
            {
                if ((this._WebsiteDueDate != value))
                {
                    this.OnWebsiteDueDateChanging(value);
                    this.SendPropertyChanging();
                    this._WebsiteDueDate = value;
                    this.SendPropertyChanged("WebsiteDueDate");
                    this.OnWebsiteDueDateChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesignerID", DbType="BigInt")]
        public System.Nullable<long> DesignerID
        {
            get
            {
                return this._DesignerID;
            }
            set
            {
                if ((this._DesignerID != value))
                {
                    this.OnDesignerIDChanging(value);
                    this.SendPropertyChanging();
                    this._DesignerID = value;
                    this.SendPropertyChanged("DesignerID");
                    this.OnDesignerIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesignerName", DbType="NVarChar(100)")]
        public string DesignerName
        {
            get
            {
                return this._DesignerName;
            }
            set
            {
                if ((this._DesignerName != value))
                {
                    this.OnDesignerNameChanging(value);
                    this.SendPropertyChanging();
                    this._DesignerName = value;
                    this.SendPropertyChanged("DesignerName");
                    this.OnDesignerNameChanged();
                }
            }
        }

        /// <summary>
        /// NOT NULL. Like RegisteredDate, it starts at DateTime.MinValue on a new instance and has
        /// to be set before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrationExpires", DbType="DateTime NOT NULL")]
        public System.DateTime RegistrationExpires
        {
            get
            {
                return this._RegistrationExpires;
            }
            set
            {
                if ((this._RegistrationExpires != value))
                {
                    this.OnRegistrationExpiresChanging(value);
                    this.SendPropertyChanging();
                    this._RegistrationExpires = value;
                    this.SendPropertyChanged("RegistrationExpires");
                    this.OnRegistrationExpiresChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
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
                    // Once Member has been loaded or assigned, a direct change to the key throws
                    // ForeignKeyReferenceAlreadyHasValueException. Change the Member property
                    // instead, which updates this field itself.
                    if (this._Member.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnMemberIDChanging(value);
                    this.SendPropertyChanging();
                    this._MemberID = value;
                    this.SendPropertyChanged("MemberID");
                    this.OnMemberIDChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShoppingCartItemID", DbType="BigInt NOT NULL")]
        public long ShoppingCartItemID
        {
            get
            {
                return this._ShoppingCartItemID;
            }
            set
            {
                if ((this._ShoppingCartItemID != value))
                {
                    this.OnShoppingCartItemIDChanging(value);
                    this.SendPropertyChanging();
                    this._ShoppingCartItemID = value;
                    this.SendPropertyChanged("ShoppingCartItemID");
                    this.OnShoppingCartItemIDChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningDataType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
        
        /// <summary>
        /// Stored as Float. The getters compare it with 1 and 2 exactly, which works for whole
        /// numbers but not for values such as 2.1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningDataVersion", DbType="Float NOT NULL")]
        public double ProvisioningDataVersion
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
        
        /// <summary>
        /// UpdateCheck.Never leaves this NText column out of the optimistic concurrency WHERE
        /// clause, so a concurrent change to it is overwritten without a conflict being raised.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningDataXml", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        /// The raw integer that ProvisioningStatusDescription turns into text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvisioningStatus", DbType="Int NOT NULL")]
        public int ProvisioningStatus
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

        /// <summary>
        /// Bit NOT NULL; a new instance starts at false, as do IsConfigured, ConfigurationFailed
        /// and FailedNotificationSent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasOutstandingDNSChanges", DbType="Bit NOT NULL")]
        public bool HasOutstandingDNSChanges
        {
            get
            {
                return this._HasOutstandingDNSChanges;
            }
            set
            {
                if ((this._HasOutstandingDNSChanges != value))
                {
                    this.OnHasOutstandingDNSChangesChanging(value);
                    this.SendPropertyChanging();
                    this._HasOutstandingDNSChanges = value;
                    this.SendPropertyChanged("HasOutstandingDNSChanges");
                    this.OnHasOutstandingDNSChangesChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConfigured", DbType="Bit NOT NULL")]
        public bool IsConfigured
        {
            get
            {
                return this._IsConfigured;
            }
            set
            {
                if ((this._IsConfigured != value))
                {
                    this.OnIsConfiguredChanging(value);
                    this.SendPropertyChanging();
                    this._IsConfigured = value;
                    this.SendPropertyChanged("IsConfigured");
                    this.OnIsConfiguredChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigurationFailed", DbType="Bit NOT NULL")]
        public bool ConfigurationFailed
        {
            get
            {
                return this._ConfigurationFailed;
            }
            set
            {
                if ((this._ConfigurationFailed != value))
                {
                    this.OnConfigurationFailedChanging(value);
                    this.SendPropertyChanging();
                    this._ConfigurationFailed = value;
                    this.SendPropertyChanged("ConfigurationFailed");
                    this.OnConfigurationFailedChanged();
                }
            }
        }

        /// <summary>
        /// NText, excluded from the concurrency check in the same way as ProvisioningDataXml.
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
        /// NText with UpdateCheck.Never: an edit made elsewhere at the same time is not detected.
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
                    this.OnNotesChanging(value);
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                    this.OnNotesChanged();
                }
            }
        }
        
        /// <summary>
        /// Written by the DevelopmentData setter. Like the other NText columns, it is left out of
        /// concurrency checks.
        /// </summary>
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
        /// Set to 1 by the DevelopmentData setter; the DevelopmentData getter never reads this
        /// value.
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
        
        /// <summary>
        /// Foreign key on MemberID. With DeleteOnNull=true, setting Member to null and then
        /// submitting deletes this Website row instead of saving it with an empty key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Member_Website", Storage="_Member", ThisKey="MemberID", OtherKey="MemberID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        internal Member Member
        {
            get
            {
                return this._Member.Entity;
            }
            set
            {
                Member previousValue = this._Member.Entity;
                // Runs also when the reference has never been loaded or assigned, so even a first
                // assignment of null is recorded.
                if (((previousValue != value) 
                            || (this._Member.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this Website is removed from the old
                        // member's collection. If that removal leads back into this setter with
                        // null, previousValue is null by then and the call does nothing.
                        this._Member.Entity = null;
                        previousValue.Websites.Remove(this);
                    }
                    // The new reference is stored before the add, so a callback from Websites that
                    // assigns the same member finds it already set and stops.
                    this._Member.Entity = value;
                    if ((value != null))
                    {
                        value.Websites.Add(this);
                        // The field is written directly, bypassing the MemberID setter, which
                        // would throw now that the reference has a value. No PropertyChanged is
                        // raised for "MemberID".
                        this._MemberID = value.MemberID;
                    }
                    else
                    {
                        // A null member clears the key to null; with DeleteOnNull this row is
                        // deleted when changes are submitted.
                        this._MemberID = default(string);
                    }
                    this.SendPropertyChanged("Member");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called by every setter before the field is written. A detached entity with no
        /// subscribers raises nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new arguments object is created per call, carrying the mapped property name, or
        /// "Member" for the association.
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
