/*
 * Looks up duration discounts and domain prices for a website, and falls back to the default
 * entries when the website has none. Both methods log exceptions and return null. A null therefore
 * means an error, while an empty list means no matching data even among the defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class Legacy
        {
            public static List<DurationDiscount> GetDurationDiscounts(String website, String currencyCode)
            {
                try
                {
                    ZalnorexDataContext db = GetDbContext();

                    // Keeps only enabled discounts in the requested currency for this website,
                    // shortest duration first. Count() runs the query once to test for rows, and
                    // ToList runs it again.
                    var result = db.DurationDiscounts.Where(wd => wd.CurrencyCode == currencyCode && wd.AppliesToWebsiteName == website && wd.IsDisabled == false).OrderBy(wd => wd.Duration);

                    if (result != null && result.Count() > 0)
                        return result.ToList();
                    else
                    {
                        // Default discounts are the rows with no website name. A website with no
                        // rows of its own gets these instead, even if they are also empty.
                        var defResult = db.DurationDiscounts.Where(d => d.CurrencyCode == currencyCode && d.AppliesToWebsiteName == null && d.IsDisabled == false).OrderBy(d => d.Duration);

                        return defResult.ToList();
                    }
                }
                catch (Exception ex)
                {
                    log.Error("Error getting duration discounts: " + ex);
                    return null;
                }
            }

            public static List<DomainPrice> GetDomainPrices(string website, string domainName, DomainType type, string currencyCode)
            {
                log.Debug("Getting domain prices for: website: " + website + ", domain: " + domainName + ", type: " + type + ", currency: " + currencyCode);
                try
                {
                    var result = Queues.GetDomainPricesInternal(website, domainName, type, currencyCode);

                    // A null or empty result for the website triggers a second call with a null
                    // website, which is how the default prices are requested.
                    if (result != null && result.Count > 0)
                    {
                        log.Debug("Returning Domain prices matching the website name, price count: " + result.Count);
                        return result;
                    }

                    log.Debug("There were no domain prices matching the website name: " + website);
                    log.Debug("Processing default domain prices..");

                    return Queues.GetDomainPricesInternal(null, domainName, type, currencyCode);
                }
                catch (Exception ex)
                {
                    log.Error("Error getting domain prices: " + ex);
                    return null;
                }
            }
        }
    }
}
