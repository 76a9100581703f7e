/*
 * Maps one row of the dbo.ShoppingCartItems table to a LINQ to SQL entity holding a cart line's
 * order details, money amounts, contact fields and an XML payload. Each mapped setter compares the
 * new value with its backing field. Only when they differ does it raise PropertyChanging, store
 * the value and raise PropertyChanged, so a DataContext tracking the entity can record the edit.
 * The ShoppingCartID column and the ShoppingCart association share state: assigning the
 * association writes the key, and once the association holds a value the key can no longer be set
 * directly. MultiboxID sits outside the mapping and raises no notifications.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

using EasySales.Accounts;
using Zalnorex.Data;
using Melvimex.ExtensionMethods;


namespace Zalnorex.Database
{
	/// <summary>
	/// The Table attribute binds the class to dbo.ShoppingCartItems, and both change interfaces let
	/// a DataContext listen for edits instead of comparing snapshots.
	/// </summary>
	[Table(Name = "dbo.ShoppingCartItems")]
	public class ShoppingCartItem : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
	    #region Private Fields
		/// <summary>
		/// These backing fields are named by each Column attribute's Storage, so LINQ to SQL fills
		/// them directly when reading rows, without going through the setters or raising events.
		/// </summary>
		private long _ID;
		private long _ShoppingCartID;
		private int _ProductTypeID;
		private string _EmailAddress;
		private string _WebAddress;
		private string _LookupName;
		private string _DnsZoneName;
		private string _SubDomainName;
		private int _SubscriptionDuration;
		private int _DurationType;
		private string _Description;
		
		/// <summary>
		/// Money columns map to decimal. Only SetupFee is nullable, matching the one money column
		/// declared without NOT NULL.
		/// </summary>
		private decimal _SubTotal;
		private decimal _Discount;
		private decimal? _SetupFee;
		private decimal _Total;

		private int _MailBoxes;
		
		private string _MailProvider;
		private string _HostingPackage;
		private string _DomainName;
		private int _DomainType;
		private string _ParentDomain;
		private int _ItemStatus;
		private string _Password;
		private string _ContactFirstName;
		private string _ContactLastName;
		private string _ContactEmail;
		private string _XmlDataType;

		/// <summary>
		/// The nullable double matches the Float column, which allows NULL.
		/// </summary>
		private double? _XmlDataVersion;

		private string _XmlData;

		/// <summary>
		/// Holds the parent cart for the association below. Its loaded-or-assigned flag decides
		/// whether ShoppingCartID may still be set directly.
		/// </summary>
		private EntityRef<ShoppingCart> _ShoppingCart;
		/// <summary>
		/// No Column attribute refers to this field, so it is neither loaded from nor saved to the
		/// table.
		/// </summary>
		private long multiboxID;

		#endregion

		public ShoppingCartItem()
		{
			// A default EntityRef has no loaded or assigned value, so ShoppingCartID stays
			// writable until a cart is attached.
			_ShoppingCart = default(EntityRef<ShoppingCart>);
		}

		#region Column Mapped Properties
		/// <summary>
		/// The database generates the key as an IDENTITY value, and AutoSync.OnInsert copies it
		/// back into this property after the row is inserted.
		/// </summary>
		[Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The guard skips both notifications when the value is unchanged, so assigning the
				// same ID does not mark the entity as modified.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[Column(Storage = "_ShoppingCartID", DbType = "BigInt NOT NULL")]
		public long ShoppingCartID
		{
			get
			{
				return this._ShoppingCartID;
			}
			set
			{
				if ((this._ShoppingCartID != value))
				{
					// After the association has a cart, the key must come from that cart. Setting
					// it directly throws instead of letting the key and the attached cart
					// disagree.
					if (this._ShoppingCart.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._ShoppingCartID = value;
					this.SendPropertyChanged("ShoppingCartID");
				}
			}
		}
		
		[Column(Storage = "_ProductTypeID", DbType = "Int NOT NULL")]
		public int ProductTypeID
		{
			get
			{
				return this._ProductTypeID;
			}
			set
			{
				if ((this._ProductTypeID != value))
				{
					this.SendPropertyChanging();
					this._ProductTypeID = value;
					this.SendPropertyChanged("ProductTypeID");
				}
			}
		}

		/// <summary>
		/// The column is NOT NULL and CanBeNull is false, so a null here fails when changes are
		/// submitted. The same holds for Description, DomainName, Password and the two contact name
		/// columns.
		/// </summary>
		[Column(Storage = "_EmailAddress", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
		public string EmailAddress
		{
			get
			{
				return this._EmailAddress;
			}
			set
			{
				if ((this._EmailAddress != value))
				{
					this.SendPropertyChanging();
					this._EmailAddress = value;
					this.SendPropertyChanged("EmailAddress");
				}
			}
		}

		[Column(Storage = "_WebAddress", DbType = "NVarChar(200)")]
		public string WebAddress
		{
			get
			{
				return this._WebAddress;
			}
			set
			{
				if ((this._WebAddress != value))
				{
					this.SendPropertyChanging();
					this._WebAddress = value;
					this.SendPropertyChanged("WebAddress");
				}
			}
		}

		[Column(Storage = "_LookupName", DbType = "NVarChar(200)")]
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
					this.SendPropertyChanging();
					this._LookupName = value;
					this.SendPropertyChanged("LookupName");
				}
			}
		}

		[Column(Storage = "_DnsZoneName", DbType = "NVarChar(200)")]
		public string DnsZoneName
		{
			get
			{
				return this._DnsZoneName;
			}
			set
			{
				if ((this._DnsZoneName != value))
				{
					this.SendPropertyChanging();
					this._DnsZoneName = value;
					this.SendPropertyChanged("DnsZoneName");
				}
			}
		}

		[Column(Storage = "_SubDomainName", DbType = "NVarChar(200)")]
		public string SubDomainName
		{
			get
			{
				return this._SubDomainName;
			}
			set
			{
				if ((this._SubDomainName != value))
				{
					this.SendPropertyChanging();
					this._SubDomainName = value;
					this.SendPropertyChanged("SubDomainName");
				}
			}
		}
		
		[Column(Storage = "_SubscriptionDuration", DbType = "Int NOT NULL")]
		public int SubscriptionDuration
		{
			get
			{
				return this._SubscriptionDuration;
			}
			set
			{
				if ((this._SubscriptionDuration != value))
				{
					this.SendPropertyChanging();
					this._SubscriptionDuration = value;
					this.SendPropertyChanged("SubscriptionDuration");
				}
			}
		}
		
		[Column(Storage = "_DurationType", DbType = "Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._DurationType = value;
					this.SendPropertyChanged("DurationType");
				}
			}
		}

		[Column(Storage = "_Description", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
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
		
		[Column(Storage = "_SubTotal", DbType = "Money NOT NULL")]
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
		
		[Column(Storage = "_Discount", DbType = "Money NOT NULL")]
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
		
		[Column(Storage = "_SetupFee", DbType = "Money")]
		public decimal? SetupFee
		{
			get
			{
				return this._SetupFee;
			}
			set
			{
				// Nullable comparison is lifted, so changing null to 0m counts as a change and
				// raises both events, while null to null does not.
				if ((this._SetupFee != value))
				{
					this.SendPropertyChanging();
					this._SetupFee = value;
					this.SendPropertyChanged("SetupFee");
				}
			}
		}
		
		[Column(Storage = "_Total", DbType = "Money NOT NULL")]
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
		
		[Column(Storage = "_MailBoxes", DbType = "Int NOT NULL")]
		public int MailBoxes
		{
			get
			{
				return this._MailBoxes;
			}
			set
			{
				if ((this._MailBoxes != value))
				{
					this.SendPropertyChanging();
					this._MailBoxes = value;
					this.SendPropertyChanged("MailBoxes");
				}
			}
		}

		[Column(Storage = "_MailProvider", DbType = "NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._MailProvider = value;
					this.SendPropertyChanged("MailProvider");
				}
			}
		}

		[Column(Storage = "_HostingPackage", DbType = "NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._HostingPackage = value;
					this.SendPropertyChanged("HostingPackage");
				}
			}
		}

		[Column(Storage = "_DomainName", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
		public string DomainName
		{
			get
			{
				return this._DomainName;
			}
			set
			{
				if ((this._DomainName != value))
				{
					this.SendPropertyChanging();
					this._DomainName = value;
					this.SendPropertyChanged("DomainName");
				}
			}
		}
		
		[Column(Storage = "_DomainType", DbType = "Int NOT NULL")]
		public int DomainType
		{
			get
			{
				return this._DomainType;
			}
			set
			{
				if ((this._DomainType != value))
				{
					this.SendPropertyChanging();
					this._DomainType = value;
					this.SendPropertyChanged("DomainType");
				}
			}
		}

		[Column(Storage = "_ParentDomain", DbType = "NVarChar(100)")]
		public string ParentDomain
		{
			get
			{
				return this._ParentDomain;
			}
			set
			{
				if ((this._ParentDomain != value))
				{
					this.SendPropertyChanging();
					this._ParentDomain = value;
					this.SendPropertyChanged("ParentDomain");
				}
			}
		}
		
		[Column(Storage = "_ItemStatus", DbType = "Int NOT NULL")]
		public int ItemStatus
		{
			get
			{
				return this._ItemStatus;
			}
			set
			{
				if ((this._ItemStatus != value))
				{
					this.SendPropertyChanging();
					this._ItemStatus = value;
					this.SendPropertyChanged("ItemStatus");
				}
			}
		}

		[Column(Storage = "_Password", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}

		[Column(Storage = "_ContactFirstName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string ContactFirstName
		{
			get
			{
				return this._ContactFirstName;
			}
			set
			{
				if ((this._ContactFirstName != value))
				{
					this.SendPropertyChanging();
					this._ContactFirstName = value;
					this.SendPropertyChanged("ContactFirstName");
				}
			}
		}

		[Column(Storage = "_ContactLastName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string ContactLastName
		{
			get
			{
				return this._ContactLastName;
			}
			set
			{
				if ((this._ContactLastName != value))
				{
					this.SendPropertyChanging();
					this._ContactLastName = value;
					this.SendPropertyChanged("ContactLastName");
				}
			}
		}

		[Column(Storage = "_ContactEmail", DbType = "NVarChar(100)")]
		public string ContactEmail
		{
			get
			{
				return this._ContactEmail;
			}
			set
			{
				if ((this._ContactEmail != value))
				{
					this.SendPropertyChanging();
					this._ContactEmail = value;
					this.SendPropertyChanged("ContactEmail");
				}
			}
		}
		
		[Column(Storage = "_XmlDataType", DbType = "NVarChar(50)")]
		public string XmlDataType
		{
			get
			{
				return this._XmlDataType;
			}
			set
			{
				if ((this._XmlDataType != value))
				{
					this.SendPropertyChanging();
					this._XmlDataType = value;
					this.SendPropertyChanged("XmlDataType");
				}
			}
		}
		
		[Column(Storage = "_XmlDataVersion", DbType = "Float")]
		public double? XmlDataVersion
		{
			get
			{
				return this._XmlDataVersion;
			}
			set
			{
				// As with SetupFee, moving between null and a number is treated as a change, even
				// when the number is 0.
				if ((this._XmlDataVersion != value))
				{
					this.SendPropertyChanging();
					this._XmlDataVersion = value;
					this.SendPropertyChanged("XmlDataVersion");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the optimistic-concurrency check, so
		/// an update does not compare its old text against the stored value.
		/// </summary>
		[Column(Storage = "_XmlData", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._XmlData = value;
					this.SendPropertyChanged("XmlData");
				}
			}

		}


		#endregion

		#region Association Class Referenced Properties
		
		/// <summary>
		/// The association joins ShoppingCartID to the cart's ID. With DeleteOnNull, setting the
		/// cart to null makes LINQ to SQL delete this item on submit rather than orphan it.
		/// </summary>
		[Association(Name = "ShoppingCart_ShoppingCartItem", Storage = "_ShoppingCart", ThisKey = "ShoppingCartID", OtherKey = "ID", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
		internal ShoppingCart ShoppingCart
		{
			get
			{
				return this._ShoppingCart.Entity;
			}
			set
			{
				ShoppingCart previousValue = this._ShoppingCart.Entity;
				// The second condition makes the first assignment run even when it is null. For
				// example, on a new item previousValue and value are both null, but
				// HasLoadedOrAssignedValue is false, so the body runs, marks the reference as
				// assigned and sets the key to 0.
				if (((previousValue != value) || (this._ShoppingCart.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// When moving from one cart to another, the reference is cleared first and
					// then the item is removed from the old cart's ShoppingCartItems, so the old
					// cart's list no longer holds it.
					if ((previousValue != null))
					{
						this._ShoppingCart.Entity = null;
						previousValue.ShoppingCartItems.Remove(this);
					}

					this._ShoppingCart.Entity = value;

					// Attaching adds the item to the new cart's collection and copies the cart's
					// current ID into the key. If that cart is not yet inserted, its ID is
					// whatever value it holds at this moment.
					if ((value != null))
					{
						value.ShoppingCartItems.Add(this);
						this._ShoppingCartID = value.ID;
					}
					else
					{
						// Detaching resets the key to 0 without going through the ShoppingCartID
						// setter, which would throw now that the reference counts as assigned.
						this._ShoppingCartID = default(long);
					}

					this.SendPropertyChanged("ShoppingCart");
				}
			}
		}

		#endregion

		#region INotifyPropertyChanging Members

		/// <summary>
		/// Raised by SendPropertyChanging before any mapped field changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Raised by SendPropertyChanged after a mapped field changes, carrying that property's
		/// name.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Docstore Additions
		/// <summary>
		/// One shared, static args instance is reused for every changing notification, so these
		/// events never name the property that is about to change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs =
			new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Every mapped setter calls this before writing its field. It does nothing when no handler
		/// is attached, and derived classes may override it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after a field has been written, with the property name passed as a literal string
		/// by each setter. The strings must be kept in step if a property is renamed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Plain property over an unmapped field. Its setter raises no change events, so an edit
        /// here alone does not mark the entity as modified.
        /// </summary>
        public long MultiboxID
        {
            get { return multiboxID; }
            set { multiboxID = value; }
        }

		#endregion
	}
}
