/*
 * Looks up a website by domain name and loads active duration discounts, domain, mailbox and
 * hosting prices for a currency. Each price lookup first asks for rows tied to the named website
 * and, when that set is empty, falls back to rows whose AppliesToWebsiteName is null, which serve
 * as defaults. Every method gets its data context from GetDbContext and reports failures through
 * the shared log. Domain prices have a second level of fallback inside each tier: rows for which
 * IsMatch accepts the domain, else rows with a null Extension. The public price methods log errors
 * and return null, while GetWebsite logs and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Zalnorex.Data;
using Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class Queues
        {
            /// <summary>
            /// Returns the first Website whose DomainName equals the argument, or null when no row
            /// matches.
            /// </summary>
            public static Website GetWebsite(string domainName)
            {
                try
                {
                    ZalnorexDataContext dc = GetDbContext();

                    var websites = from w in dc.Websites
                                   where w.DomainName == domainName
                                   select w;

                    return websites.FirstOrDefault();
                }
                catch (Exception ex)
                {
                    log.Error(ex.ToString(), "GetWebsite");
                    // Rethrows after logging, so callers of this method see the exception rather
                    // than a null result.
                    throw;
                }
            }

            /// <summary>
            /// Returns enabled discounts for the currency ordered by Duration, taken from the
            /// website's own rows if any exist, otherwise from the default rows.
            /// </summary>
            public static List<DurationDiscount> GetDurationDiscounts(string website, string currencyCode)
            {
                try
                {


                    ZalnorexDataContext dc = GetDbContext();

                    var discounts = from wd in dc.DurationDiscounts
                                    where wd.CurrencyCode == currencyCode
                                    && wd.AppliesToWebsiteName == website
                                    && wd.IsDisabled == false
                                    orderby wd.Duration
                                    select wd;

                    // The query is never null; Count() runs it once against the database and
                    // ToList() runs it again to build the result.
                    if (discounts != null && discounts.Count() > 0)
                    {
                        return discounts.ToList();
                    }



                    // Example: website "a" has no enabled discounts in currency "EUR", so the EUR
                    // rows with no website are returned; if those are missing too, the result is
                    // an empty list, not null.
                    var defaultPrices = from d in dc.DurationDiscounts
                                        where d.CurrencyCode == currencyCode
                                        && d.AppliesToWebsiteName == null
                                        && d.IsDisabled == false
                                        orderby d.Duration
                                        select d;

                    return defaultPrices.ToList();
                }
                catch (Exception ex)
                {
                    log.Error("Error getting duration discounts: " + ex);
                    // Callers must handle both null (on error) and an empty list (no rows in
                    // either tier).
                    return null;
                }
            }
            /// <summary>
            /// Tries the website tier first, then the default tier, and returns null when neither
            /// tier yields prices or when any step throws.
            /// </summary>
            public static List<DomainPrice> GetDomainPrices(string website, string domainName, DomainType type, string currencyCode)
            {
                log.Debug("Getting domain prices for: website: " + website
                            + ", domain: " + domainName + ", type: " + type + ", currency: " + currencyCode);

                try
                {
                    var websitePrices = GetDomainPricesInternal(website, domainName, type, currencyCode);

                    if (websitePrices != null && websitePrices.Count > 0)
                    {
                        log.Debug("Returning Domain prices matching the website name, price count: " + websitePrices.Count);
                        return websitePrices;
                    }
                    log.Debug("There were no domain prices matching the website name: " + website);
                    log.Debug("Processing default domain prices..");

                    // Passing null here makes the inner query pick the rows with no website, i.e.
                    // the default tier.
                    var defaultPrices = GetDomainPricesInternal(null, domainName, type, currencyCode);

                    return defaultPrices;

                }
                catch (Exception ex)
                {                    
                    log.Error("Error getting domain prices: " + ex);
                    return null;
                }
            }
            /// <summary>
            /// Works on a single tier and throws straight to the caller; returns null rather than
            /// an empty list when the tier has nothing usable.
            /// </summary>
            public static List<DomainPrice> GetDomainPricesInternal(string website, string domainName, DomainType type, string currencyCode)
            {
                var websitePrices = GetDomainPricesInternal(website, currencyCode);

                // Filtering runs in memory over every enabled row of the tier already loaded by
                // the two-argument overload.
                var prices = websitePrices.Where(d => d.IsMatch(domainName));

                if (prices != null && prices.Count() > 0)
                {
                    return prices.ToList();
                }



                // Rows with a null Extension act as the tier's catch-all. Example: a tier holding
                // only rows with an Extension set, none of which IsMatch accepts, returns null
                // here, so GetDomainPrices moves on to the default tier.
                var defaultPrices = websitePrices.Where(d => d.Extension == null).OrderBy(d => d.DurationType);

                if (defaultPrices != null && defaultPrices.Count() > 0)
                {
                    return defaultPrices.ToList();
                }
                return null;
            }

            /// <summary>
            /// Loads all enabled rows for the currency and the given website value, ordered by
            /// DurationType.
            /// </summary>
            static List<DomainPrice> GetDomainPricesInternal(string website, string currencyCode)
            {
                ZalnorexDataContext dc = GetDbContext();

                var prices = from d in dc.DomainPrices
                             where d.IsDisabled == false
                             && object.Equals(d.AppliesToWebsiteName, website)
                                && d.CurrencyCode == currencyCode
                             orderby d.DurationType
                             select d;

                return prices.ToList();
            }



            /// <summary>
            /// Same two-tier lookup as the discounts, filtered by mail provider and ordered by
            /// DurationType and then Mailboxes.
            /// </summary>
            public static List<MailboxPrice> GetMailboxPrices(string website, string mailProvider, string currencyCode)
            {
                try
                {
                    ZalnorexDataContext dc = GetDbContext();

                    var prices = from wp in dc.MailboxPrices
                                 where wp.IsDisabled == false
                                 && wp.AppliesToWebsiteName == website
                                                && wp.CurrencyCode == currencyCode
                                 && wp.MailProvider == mailProvider
                                 orderby wp.DurationType, wp.Mailboxes
                                 select wp;

                    if (prices != null && prices.Count() > 0)
                    {
                        return prices.ToList();
                    }



                    // Reached only when the website has no enabled rows for this provider and
                    // currency.
                    var defaultPrices = from p in dc.MailboxPrices
                                        where p.IsDisabled == false
                                        && p.AppliesToWebsiteName == null
                                        && p.CurrencyCode == currencyCode
                                        && p.MailProvider == mailProvider
                                        orderby p.DurationType, p.Mailboxes
                                        select p;

                    return defaultPrices.ToList();
                }
                catch (Exception ex)
                {
                    log.Error("Error getting mailbox prices: " + ex);
                    return null;
                }
            }

            /// <summary>
            /// Same two-tier lookup, filtered by hosting package and ordered by DurationType.
            /// </summary>
            public static List<HostingPrice> GetHostingPrices(string website, string hostingPackage, string currencyCode)
            {
                try
                {
                    ZalnorexDataContext dc = GetDbContext();

                    var prices = from wp in dc.HostingPrices
                                 where wp.IsDisabled == false
                                 && wp.AppliesToWebsiteName == website
                                                && wp.CurrencyCode == currencyCode
                                 && wp.HostingPackage == hostingPackage
                                 orderby wp.DurationType
                                 select wp;

                    if (prices != null && prices.Count() > 0)
                    {
                        return prices.ToList();
                    }



                    // Default rows for the package; an empty list results when none exist.
                    var defaultPrices = from p in dc.HostingPrices
                                        where p.IsDisabled == false
                                        && p.AppliesToWebsiteName == null
                                        && p.CurrencyCode == currencyCode
                                        && p.HostingPackage == hostingPackage
                                        orderby p.DurationType
                                        select p;

                    return defaultPrices.ToList();
                }
                catch (Exception ex)
                {
                    log.Error("Error getting hosting prices: " + ex);
                    return null;
                }
            }
        }
    }
}
