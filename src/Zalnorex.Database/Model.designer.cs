#pragma warning disable 1591

namespace Zalnorex.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HostingPrices")]
	public partial class HostingPrice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ID;
		
		private string _AppliesToWebsiteName;
		
		private string _HostingPackage;
		
		private string _CurrencyCode;
		
		private decimal _SetupFee;
		
		private decimal _AnnualMaintenance;
		
		private int _DurationType;
		
		private decimal _Price;
		
		private bool _IsDisabled;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(long value);
    partial void OnIDChanged();
    partial void OnAppliesToWebsiteNameChanging(string value);
    partial void OnAppliesToWebsiteNameChanged();
    partial void OnHostingPackageChanging(string value);
    partial void OnHostingPackageChanged();
    partial void OnCurrencyCodeChanging(string value);
    partial void OnCurrencyCodeChanged();
    partial void OnSetupFeeChanging(decimal value);
    partial void OnSetupFeeChanged();
    partial void OnAnnualMaintenanceChanging(decimal value);
    partial void OnAnnualMaintenanceChanged();
    partial void OnDurationTypeChanging(int value);
    partial void OnDurationTypeChanged();
    partial void OnPriceChanging(decimal value);
    partial void OnPriceChanged();
    partial void OnIsDisabledChanging(bool value);
    partial void OnIsDisabledChanged();
    #endregion
		
		public HostingPrice()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppliesToWebsiteName", DbType="NVarChar(50)")]
		public string AppliesToWebsiteName
		{
			get
			{
				return this._AppliesToWebsiteName;
			}
			set
			{
				if ((this._AppliesToWebsiteName != value))
				{
					this.OnAppliesToWebsiteNameChanging(value);
					this.SendPropertyChanging();
					this._AppliesToWebsiteName = value;
					this.SendPropertyChanged("AppliesToWebsiteName");
					this.OnAppliesToWebsiteNameChanged();
				}
			}
		}
		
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
					this.OnCurrencyCodeChanging(value);
					this.SendPropertyChanging();
					this._CurrencyCode = value;
					this.SendPropertyChanged("CurrencyCode");
					this.OnCurrencyCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SetupFee", DbType="Money NOT NULL")]
		public decimal SetupFee
		{
			get
			{
				return this._SetupFee;
			}
			set
			{
				if ((this._SetupFee != value))
				{
					this.OnSetupFeeChanging(value);
					this.SendPropertyChanging();
					this._SetupFee = value;
					this.SendPropertyChanged("SetupFee");
					this.OnSetupFeeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnnualMaintenance", DbType="Money NOT NULL")]
		public decimal AnnualMaintenance
		{
			get
			{
				return this._AnnualMaintenance;
			}
			set
			{
				if ((this._AnnualMaintenance != value))
				{
					this.OnAnnualMaintenanceChanging(value);
					this.SendPropertyChanging();
					this._AnnualMaintenance = value;
					this.SendPropertyChanged("AnnualMaintenance");
					this.OnAnnualMaintenanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DurationType", DbType="Int NOT NULL")]
		public int DurationType
		{
			get
			{
				return this._DurationType;
			}
			set
			{
				if ((this._DurationType != value))
				{
					this.OnDurationTypeChanging(value);
					this.SendPropertyChanging();
					this._DurationType = value;
					this.SendPropertyChanged("DurationType");
					this.OnDurationTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL")]
		public decimal Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.OnPriceChanging(value);
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
					this.OnPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDisabled", DbType="Bit NOT NULL")]
		public bool IsDisabled
		{
			get
			{
				return this._IsDisabled;
			}
			set
			{
				if ((this._IsDisabled != value))
				{
					this.OnIsDisabledChanging(value);
					this.SendPropertyChanging();
					this._IsDisabled = value;
					this.SendPropertyChanged("IsDisabled");
					this.OnIsDisabledChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PackagePrices")]
	public partial class PackagePrice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ID;
		
		private string _PackageName;
		
		private string _Description;
		
		private string _AppliesToWebsiteName;
		
		private string _DomainExtension;
		
		private int _Mailboxes;
		
		private string _MailProvider;
		
		private string _HostingPackage;
		
		private string _CurrencyCode;
		
		private decimal _SetupFee;
		
		private decimal _AnnualMaintenance;
		
		private int _DurationType;
		
		private decimal _Price;
		
		private bool _IsDisabled;
		
		private bool _AppliesToPersonal;
		
		private bool _AppliesToBusiness;
		
		private bool _AppliesToCustom;
		
		private bool _AppliesToBYO;
		
		private bool _IncludesDomainPrice;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(long value);
    partial void OnIDChanged();
    partial void OnPackageNameChanging(string value);
    partial void OnPackageNameChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnAppliesToWebsiteNameChanging(string value);
    partial void OnAppliesToWebsiteNameChanged();
    partial void OnDomainExtensionChanging(string value);
    partial void OnDomainExtensionChanged();
    partial void OnMailboxesChanging(int value);
    partial void OnMailboxesChanged();
    partial void OnMailProviderChanging(string value);
    partial void OnMailProviderChanged();
    partial void OnHostingPackageChanging(string value);
    partial void OnHostingPackageChanged();
    partial void OnCurrencyCodeChanging(string value);
    partial void OnCurrencyCodeChanged();
    partial void OnSetupFeeChanging(decimal value);
    partial void OnSetupFeeChanged();
    partial void OnAnnualMaintenanceChanging(decimal value);
    partial void OnAnnualMaintenanceChanged();
    partial void OnDurationTypeChanging(int value);
    partial void OnDurationTypeChanged();
    partial void OnPriceChanging(decimal value);
    partial void OnPriceChanged();
    partial void OnIsDisabledChanging(bool value);
    partial void OnIsDisabledChanged();
    partial void OnAppliesToPersonalChanging(bool value);
    partial void OnAppliesToPersonalChanged();
    partial void OnAppliesToBusinessChanging(bool value);
    partial void OnAppliesToBusinessChanged();
    partial void OnAppliesToCustomChanging(bool value);
    partial void OnAppliesToCustomChanged();
    partial void OnAppliesToBYOChanging(bool value);
    partial void OnAppliesToBYOChanged();
    partial void OnIncludesDomainPriceChanging(bool value);
    partial void OnIncludesDomainPriceChanged();
    #endregion
		
		public PackagePrice()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackageName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PackageName
		{
			get
			{
				return this._PackageName;
			}
			set
			{
				if ((this._PackageName != value))
				{
					this.OnPackageNameChanging(value);
					this.SendPropertyChanging();
					this._PackageName = value;
					this.SendPropertyChanged("PackageName");
					this.OnPackageNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppliesToWebsiteName", DbType="NVarChar(50)")]
		public string AppliesToWebsiteName
		{
			get
			{
				return this._AppliesToWebsiteName;
			}
			set
			{
				if ((this._AppliesToWebsiteName != value))
				{
					this.OnAppliesToWebsiteNameChanging(value);
					this.SendPropertyChanging();
					this._AppliesToWebsiteName = value;
					this.SendPropertyChanged("AppliesToWebsiteName");
					this.OnAppliesToWebsiteNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DomainExtension", DbType="NVarChar(50)")]
		public string DomainExtension
		{
			get
			{
				return this._DomainExtension;
			}
			set
			{
				if ((this._DomainExtension != value))
				{
					this.OnDomainExtensionChanging(value);
					this.SendPropertyChanging();
					this._DomainExtension = value;
					this.SendPropertyChanged("DomainExtension");
					this.OnDomainExtensionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mailboxes", DbType="Int NOT NULL")]
		public int Mailboxes
		{
			get
			{
				return this._Mailboxes;
			}
			set
			{
				if ((this._Mailboxes != value))
				{
					this.OnMailboxesChanging(value);
					this.SendPropertyChanging();
					this._Mailboxes = value;
					this.SendPropertyChanged("Mailboxes");
					this.OnMailboxesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MailProvider", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnCurrencyCodeChanging(value);
					this.SendPropertyChanging();
					this._CurrencyCode = value;
					this.SendPropertyChanged("CurrencyCode");
					this.OnCurrencyCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SetupFee", DbType="Money NOT NULL")]
		public decimal SetupFee
		{
			get
			{
				return this._SetupFee;
			}
			set
			{
				if ((this._SetupFee != value))
				{
					this.OnSetupFeeChanging(value);
					this.SendPropertyChanging();
					this._SetupFee = value;
					this.SendPropertyChanged("SetupFee");
					this.OnSetupFeeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnnualMaintenance", DbType="Money NOT NULL")]
		public decimal AnnualMaintenance
		{
			get
			{
				return this._AnnualMaintenance;
			}
			set
			{
				if ((this._AnnualMaintenance != value))
				{
					this.OnAnnualMaintenanceChanging(value);
					this.SendPropertyChanging();
					this._AnnualMaintenance = value;
					this.SendPropertyChanged("AnnualMaintenance");
					this.OnAnnualMaintenanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DurationType", DbType="Int NOT NULL")]
		public int DurationType
		{
			get
			{
				return this._DurationType;
			}
			set
			{
				if ((this._DurationType != value))
				{
					this.OnDurationTypeChanging(value);
					this.SendPropertyChanging();
					this._DurationType = value;
					this.SendPropertyChanged("DurationType");
					this.OnDurationTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL")]
		public decimal Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.OnPriceChanging(value);
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
					this.OnPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDisabled", DbType="Bit NOT NULL")]
		public bool IsDisabled
		{
			get
			{
				return this._IsDisabled;
			}
			set
			{
				if ((this._IsDisabled != value))
				{
					this.OnIsDisabledChanging(value);
					this.SendPropertyChanging();
					this._IsDisabled = value;
					this.SendPropertyChanged("IsDisabled");
					this.OnIsDisabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppliesToPersonal", DbType="Bit NOT NULL")]
		public bool AppliesToPersonal
		{
			get
			{
				return this._AppliesToPersonal;
			}
			set
			{
				if ((this._AppliesToPersonal != value))
				{
					this.OnAppliesToPersonalChanging(value);
					this.SendPropertyChanging();
					this._AppliesToPersonal = value;
					this.SendPropertyChanged("AppliesToPersonal");
					this.OnAppliesToPersonalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppliesToBusiness", DbType="Bit NOT NULL")]
		public bool AppliesToBusiness
		{
			get
			{
				return this._AppliesToBusiness;
			}
			set
			{
				if ((this._AppliesToBusiness != value))
				{
					this.OnAppliesToBusinessChanging(value);
					this.SendPropertyChanging();
					this._AppliesToBusiness = value;
					this.SendPropertyChanged("AppliesToBusiness");
					this.OnAppliesToBusinessChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppliesToCustom", DbType="Bit NOT NULL")]
		public bool AppliesToCustom
		{
			get
			{
				return this._AppliesToCustom;
			}
			set
			{
				if ((this._AppliesToCustom != value))
				{
					this.OnAppliesToCustomChanging(value);
					this.SendPropertyChanging();
					this._AppliesToCustom = value;
					this.SendPropertyChanged("AppliesToCustom");
					this.OnAppliesToCustomChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppliesToBYO", DbType="Bit NOT NULL")]
		public bool AppliesToBYO
		{
			get
			{
				return this._AppliesToBYO;
			}
			set
			{
				if ((this._AppliesToBYO != value))
				{
					this.OnAppliesToBYOChanging(value);
					this.SendPropertyChanging();
					this._AppliesToBYO = value;
					this.SendPropertyChanged("AppliesToBYO");
					this.OnAppliesToBYOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludesDomainPrice", DbType="Bit NOT NULL")]
		public bool IncludesDomainPrice
		{
			get
			{
				return this._IncludesDomainPrice;
			}
			set
			{
				if ((this._IncludesDomainPrice != value))
				{
					this.OnIncludesDomainPriceChanging(value);
					this.SendPropertyChanging();
					this._IncludesDomainPrice = value;
					this.SendPropertyChanged("IncludesDomainPrice");
					this.OnIncludesDomainPriceChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
