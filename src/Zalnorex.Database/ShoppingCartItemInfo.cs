/*
 * Describes one item in a shopping cart as a serializable set of fields, each exposed through a
 * get/set property that stores and returns the value with no validation or derived values.
 */
using System;
using Sm = System.Data.Linq.SqlClient.SqlMethods;

using Zalnorex.Data;

namespace Zalnorex.Database
{
	/// <summary>
	/// This class stores information about a shopping cart item.
	/// </summary>
	[Serializable()]
	public class ShoppingCartItemInfo
	{
		/// <summary>
		/// Every field here has a matching public property, and no property reads or changes any
		/// field but its own.
		/// </summary>
		ProductType productType;
		int subscriptionDuration;
		DurationType durationType;
		int mailBoxes;
		string mailProvider;
		string hostingPackage;
		/// <summary>
		/// SubTotal, Discount, SetupFee, MaintenanceFee and Total are separate stored values;
		/// nothing here computes Total from the others, so whatever fills the item must keep them
		/// consistent.
		/// </summary>
		decimal subTotal;
		decimal discount;
		decimal setupFee;
		decimal maintenanceFee;
		decimal total;
		string description;
		/// <summary>
		/// XmlData and Details are stored exactly as given; no parsing or checking happens in this
		/// class.
		/// </summary>
		string xmlData;
		ContactInfo contact;
		string details;
        DomainInfo domainInfo;
        SearchResult2 searchResult;

		/// <summary>
		/// Leaves every field at its default: zero for the numeric fields and null for the strings,
		/// so a caller must set whatever it needs.
		/// </summary>
		public ShoppingCartItemInfo()
		{

		}

		public ProductType ProductType
		{
			get
			{
				return productType;
			}
			set
			{
				productType = value;
			}
		}
		public int SubscriptionDuration
		{
			get
			{
				return subscriptionDuration;
			}
			set
			{
				subscriptionDuration = value;
			}
		}
		public DurationType DurationType
		{
			get
			{
				return durationType;
			}
			set
			{
				durationType = value;
			}
		}
		public int MailBoxes
		{
			get
			{
				return mailBoxes;
			}
			set
			{
				mailBoxes = value;
			}
		}
		public string MailProvider
		{
			get
			{
				return mailProvider;
			}
			set
			{
				mailProvider = value;
			}
		}
		public string HostingPackage
		{
			get
			{
				return hostingPackage;
			}
			set
			{
				hostingPackage = value;
			}
		}
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}
		public decimal SubTotal
		{
			get
			{
				return subTotal;
			}
			set
			{
				subTotal = value;
			}
		}
		public decimal Discount
		{
			get
			{
				return discount;
			}
			set
			{
				discount = value;
			}
		}
		public decimal SetupFee
		{
			get
			{
				return setupFee;
			}
			set
			{
				setupFee = value;
			}
		}
		public decimal Total
		{
			get
			{
				return total;
			}
			set
			{
				total = value;
			}
		}
		public ContactInfo Contact
		{
			get
			{
				return contact;
			}
			set
			{
				contact = value;
			}
		}
		public string XmlData
		{
			get
			{
				return xmlData;
			}
			set
			{
				xmlData = value;
			}
		}
		public SearchResult2 SearchResult
		{
			get
			{
				return searchResult;
			}
			set
			{
				searchResult = value;
			}
		}
		public string Details
		{
			get
			{
				return details;
			}
			set
			{
				details = value;
			}
		}
        public DomainInfo DomainInfo
        {
            get { return domainInfo; }
            set { domainInfo = value; }
        }
        public decimal MaintenanceFee
        {
            get { return maintenanceFee; }
            set { maintenanceFee = value; }
        }
	}
}
