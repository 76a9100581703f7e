/*
 * Serializable description of one domain-search result: the names and addresses built for a
 * candidate, its type and TLD, whether it is available, prices and registration terms, and flags
 * that track a WHOIS lookup. SearchResults.SortResults reads IsAvailable to order results and
 * assigns DurationDiscounts only to available entries.
 */
using System;
using System.Collections.Generic;
using Zalnorex.Data;

namespace Zalnorex.Database {
	[Serializable]
	public class SearchResult {

		private string emailAddress;
		private string webAddress;
		private string domainName;
		private string dnsZoneName;
		private string subDomainName;
		private DomainType domainType = DomainType.None;
		private bool isAvailable = false;
		/// <summary>
		/// Starts at 1 rather than 0, so a result whose duration is never set still reports one.
		/// </summary>
		private int minRegistrationDuration = 1;
		/// <summary>
		/// The constructor does not create this list, so Prices stays null until a caller assigns
		/// one.
		/// </summary>
		private List<DomainPrice> prices;
		private string parentDomain;
		private string lookupName = null;
		/// <summary>
		/// Exposed under the property name IsExclusiveToCustomer.
		/// </summary>
		private bool isUniqueToCustomer = false;
		private bool doWhoisLookup = false;
		private bool whoisLookupFailed = false;
		private string tld = null;
		/// <summary>
		/// Left null here; SortResults sets it only on available results, so unavailable results
		/// keep null.
		/// </summary>
		private List<DurationDiscount> durationDiscounts = null;

		public SearchResult() {
			
		}

		public string EmailAddress {
			get { return emailAddress; }
			set { emailAddress = value; }
		}

		public string WebAddress {
			get { return webAddress; }
			set { webAddress = value; }
		}

		public string DomainName {
			get { return domainName; }
			set { domainName = value; }
		}

		public string DnsZoneName {
			get { return dnsZoneName; }
			set { dnsZoneName = value;}
		}

		public string SubDomainName {
			get { return subDomainName; }
			set { subDomainName = value; }
		}

		public DomainType DomainType {
			get { return domainType; }
			set { domainType = value; }
		}

		public List<DomainPrice> Prices {
			get { return prices; }
			set { prices = value; }
		}

		public bool IsAvailable {
			get { return isAvailable; }
			set { isAvailable = value; }
		}

		public int MinRegistrationDuration {
			get { return minRegistrationDuration; }
			set { minRegistrationDuration = value; }
		}

		public string ParentDomain {
			get { return parentDomain; }
			set { parentDomain = value; }
		}

		public string LookupName {
			get { return lookupName; }
			set { lookupName = value; }
		}

		public bool IsExclusiveToCustomer {
			get { return isUniqueToCustomer; }
			set { isUniqueToCustomer = value; }
		}

		public bool DoWhoisLookup {
			get { return doWhoisLookup; }
			set { doWhoisLookup = value; }
		}

		public bool WhoisLookupFailed {
			get { return whoisLookupFailed; }
			set { whoisLookupFailed = value; }
		}

		public string TLD {
			get { return tld; }
			set { tld = value; }
		}

		public List<DurationDiscount> DurationDiscounts {
			get { return durationDiscounts; }
			set { durationDiscounts = value; }
		}
	}
}
