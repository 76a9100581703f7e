/*
 * Holds one candidate domain as a serializable record: the email and web addresses built for it,
 * its name parts, its DomainType, its prices, its availability and its whois flags. Every property
 * just reads or writes its own backing field with no checks, so the record can be filled in any
 * order. Because it is marked [Serializable], serializing it also requires the element type of its
 * price list to be serializable.
 */
using System;
using System.Collections.Generic;


using System.Data.Linq;

using NLog;


namespace Zalnorex.Database
{
    [Serializable]
    public class DomainInfo
    {

        /// <summary>
        /// Prices starts as an empty list, so callers can add to it at once; only assigning null
        /// through the setter makes it null.
        /// </summary>
        public DomainInfo()
        {
            prices = new List<DomainPriceInfo>();
        }

        string emailAddress;
        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        string webAddress;
        public string WebAddress
        {
            get { return webAddress; }
            set { webAddress = value; }
        }

        string domainName;
        public string DomainName
        {
            get { return domainName; }
            set { domainName = value; }
        }

        string dnsZoneName;
        public string DnsZoneName
        {
            get { return dnsZoneName; }
            set { dnsZoneName = value; }
        }

        string subDomainName;
        public string SubDomainName
        {
            get { return subDomainName; }
            set { subDomainName = value; }
        }

        DomainType domainType;
        public DomainType DomainType
        {
            get { return domainType; }
            set { domainType = value; }
        }

        List<DomainPriceInfo> prices;
        public List<DomainPriceInfo> Prices
        {
            get { return prices; }
            set { prices = value; }
        }

        bool isAvailable;
        public bool IsAvailable
        {
            get { return isAvailable; }
            set { isAvailable = value; }
        }

        int minRegistrationDuration;
        public int MinRegistrationDuration
        {
            get { return minRegistrationDuration; }
            set { minRegistrationDuration = value; }
        }

        string parentDomain;
        public string ParentDomain
        {
            get { return parentDomain; }
            set { parentDomain = value; }
        }

        string lookupName;
        public string LookupName
        {
            get { return lookupName; }
            set { lookupName = value; }
        }

        /// <summary>
        /// Backing field for IsExclusiveToCustomer; the field and the property have different names
        /// but hold one flag.
        /// </summary>
        bool isUniqueToCustomer;
        public bool IsExclusiveToCustomer
        {
            get { return isUniqueToCustomer; }
            set { isUniqueToCustomer = value; }
        }

        /// <summary>
        /// DoWhoisLookup and WhoisLookupFailed are independent; nothing here keeps them consistent,
        /// so any combination can be stored.
        /// </summary>
        bool doWhoisLookup;
        public bool DoWhoisLookup
        {
            get { return doWhoisLookup; }
            set { doWhoisLookup = value; }
        }

        bool whoisLookupFailed;
        public bool WhoisLookupFailed
        {
            get { return whoisLookupFailed; }
            set { whoisLookupFailed = value; }
        }


        string tld;
        public string TLD
        {
            get { return tld; }
            set { tld = value; }
        }
    }
}
