/*
 * Holds one domain search result as a serializable record, with a base mailbox price, duration
 * discounts, the existing mail provider and a Windows Live validation flag.
 * SearchResults2.SortResults reads IsAvailable, Prices and EmailAddress to group results, and
 * writes DurationDiscounts and ExistingMailProvider. Properties pass values straight to their
 * fields with no checks.
 */
using System;
using System.Collections.Generic;

using System.Web;

using System.Data.Linq;

using NLog;

using EasySales;


namespace Zalnorex.Database
{
    [Serializable]
    public class SearchResult2 
    {
        string emailAddress;
        string webAddress;

        string domainName;
        string dnsZoneName;
        string subDomainName;

        DomainType domainType;

        string existingMailProvider;
        bool isAvailable, isValidatedForWindowsLive;
        int minRegistrationDuration;

        /// <summary>
        /// Unlike DomainInfo, nothing creates this list, so Prices is null until assigned;
        /// SortResults treats a null or empty list as unpriced and moves the result to the
        /// alternate group.
        /// </summary>
        List<DomainPrice> prices;

        string parentDomain;
        string lookupName;
        /// <summary>
        /// Backing field for IsExclusiveToCustomer despite the different name.
        /// </summary>
        bool isUniqueToCustomer;

        bool doWhoisLookup;
        bool whoisLookupFailed;

        string tld;

        decimal baseMailboxPrice;

        /// <summary>
        /// Leaves all fields at their defaults: flags false, numbers zero, strings and lists null.
        /// </summary>
        public SearchResult2()
        {
        }

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public string WebAddress
        {
            get { return webAddress; }
            set { webAddress = value; }
        }


        public string DomainName
        {
            get { return domainName; }
            set { domainName = value; }
        }

        public string DnsZoneName
        {
            get { return dnsZoneName; }
            set { dnsZoneName = value; }
        }
        public string SubDomainName
        {
            get { return subDomainName; }
            set { subDomainName = value; }
        }

        public DomainType DomainType
        {
            get { return domainType; }
            set { domainType = value; }
        }


        /// <summary>
        /// SortResults inspects only Prices[0]: a first price of 0 gets the single-discount
        /// treatment.
        /// </summary>
        public List<DomainPrice> Prices
        {
            get { return prices; }
            set { prices = value; }
        }

        public decimal BaseMailboxPrice
        {
            get { return baseMailboxPrice; }
            set { baseMailboxPrice = value; }
        }

        public bool IsAvailable
        {
            get { return isAvailable; }
            set { isAvailable = value; }
        }

        public int MinRegistrationDuration
        {
            get { return minRegistrationDuration; }
            set { minRegistrationDuration = value; }
        }

        public string ParentDomain
        {
            get { return parentDomain; }
            set { parentDomain = value; }
        }

        public string LookupName
        {
            get { return lookupName; }
            set { lookupName = value; }
        }

        public bool IsExclusiveToCustomer
        {
            get { return isUniqueToCustomer; }
            set { isUniqueToCustomer = value; }
        }

        public bool DoWhoisLookup
        {
            get { return doWhoisLookup; }
            set { doWhoisLookup = value; }
        }

        public bool WhoisLookupFailed
        {
            get { return whoisLookupFailed; }
            set { whoisLookupFailed = value; }
        }


        public string TLD
        {
            get { return tld; }
            set { tld = value; }
        }

        /// <summary>
        /// Assigned by SortResults: a one-item list for zero-priced results, otherwise the caller's
        /// whole discount list, shared by reference among results.
        /// </summary>
        List<DurationDiscount> durationDiscounts;
        public List<DurationDiscount> DurationDiscounts
        {
            get { return durationDiscounts; }
            set { durationDiscounts = value; }
        }


        /// <summary>
        /// SortResults sets this to "StandardMail" for results whose first price is 0.
        /// </summary>
        public string ExistingMailProvider
        {
            get { return existingMailProvider; }
            set { existingMailProvider = value; }
        }

        public bool IsValidatedForWindowsLive
        {
            get { return isValidatedForWindowsLive; }
            set { isValidatedForWindowsLive = value; }
        }

    }

}
