/*
 * Reads package prices and queued email messages from the database context that each method gets
 * from DataHelper.GetDbContext. The price-list query filters PackagePrices by website, currency,
 * package category flags and disabled state, then sorts by duration type. The single-price lookup
 * tries a row for the given website first and then falls back to a row whose website name is null.
 * The email query joins messages to mailboxes and keeps only unsent, unfailed messages for
 * provisioned mailboxes whose retry delay has passed. Every method logs an exception and returns
 * null rather than throwing, so callers must tell null apart from an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalnorex.Data;
using Zalnorex.Data.Provisioning;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        /// <summary>
        /// Queue-related methods
        /// </summary>
        public static partial class Queues
        {
            /// <summary>
            /// Gets available package prices for a given website
            /// </summary>
            /// <param name="website"></param>
            /// <param name="includePersonal">include Personal packages</param>
            /// <param name="includeBusiness">include Business packages</param>
            /// <param name="includeCustom">include Custom packages</param>
            /// <param name="includeDisabled">include disabled packages</param>
            /// <returns></returns>
            public static List<PackagePrice> GetPackagePrices(string website, bool includePersonal, bool includeBusiness, bool includeCustom, bool includeBYO, bool includeDisabled, string currencyCode)
            {
                try
                {
                    var db = DataHelper.GetDbContext();
                    // A row passes if any requested category flag matches its own flag. For
                    // example, with only includeBusiness true, a row with AppliesToBusiness true
                    // and AppliesToPersonal false passes. A disabled row still drops out unless
                    // includeDisabled is true.
                    var prices = db.PackagePrices.
                        Where(wp =>
                            wp.AppliesToWebsiteName == website &&
                            wp.CurrencyCode == currencyCode &&
                                (
                                (wp.AppliesToBusiness == true && includeBusiness == true) ||
                                (wp.AppliesToCustom == true && includeCustom == true) ||
                                (wp.AppliesToPersonal == true && includePersonal == true) ||
                                (wp.AppliesToBYO == true && includeBYO == true)
                                ) &&
                                (wp.IsDisabled == false || includeDisabled == true)).OrderBy(wp => wp.DurationType);

                    // Count() and ToList() each run the query. When no rows match, an empty list
                    // is returned, so null comes back only from the catch block.
                    return prices != null && prices.Count() > 0 
                        ? prices.ToList() : new List<PackagePrice>();
                    }
                catch (Exception ex)
                {
                    log.Error("Error getting package prices: " + ex);
                    return null;
                }
            }

            /// <summary>
            /// Returns the enabled price that matches every given attribute exactly. It returns
            /// null when neither the website-specific query nor the fallback finds a row, and also
            /// when an exception occurs.
            /// </summary>
            public static PackagePrice GetPackagePrice(string website, string currencyCode, string mailProvider, int mailboxes, string hostingPackage, DurationType durationType)
            {
                try
                {
                    var db = DataHelper.GetDbContext();
                    // No ordering is applied, so if several rows match, FirstOrDefault takes
                    // whichever row the query yields first.
                    var packagePrice =
                        db.PackagePrices.Where(wp =>
                            wp.IsDisabled == false &&
                            wp.AppliesToWebsiteName == website &&
                            wp.CurrencyCode == currencyCode &&
                            wp.MailProvider == mailProvider &&
                            wp.Mailboxes == mailboxes &&
                            wp.HostingPackage == hostingPackage &&
                            wp.DurationType == (int)durationType).FirstOrDefault();

                    if (packagePrice != null)
                        return packagePrice;

                    // This is the fallback to rows with a null website name, which act as defaults
                    // for any website. It runs only when the website-specific query found nothing,
                    // so a website-specific row always takes precedence.
                    packagePrice =
                       db.PackagePrices.Where(p =>
                           p.IsDisabled == false &&
                           p.AppliesToWebsiteName == null &&
                           p.CurrencyCode == currencyCode &&
                           p.MailProvider == mailProvider &&
                           p.Mailboxes == mailboxes &&
                           p.HostingPackage == hostingPackage &&
                           p.DurationType == (int)durationType).FirstOrDefault();

                    return packagePrice;
                }
                catch (Exception ex)
                {
                    log.Error("Error getting package price: " + ex);
                    return null;
                }
            }

            /// <summary>
            /// Gets outstanding email messages where an associated Mailbox was provisioned successfully (ProvisioningStatus = 100)
            /// </summary>
            /// <param name="maxResults">Maximum number of results to return</param>
            /// <returns></returns>
            public static List<EmailMessage> GetQueuedEmailMessages(int maxResults)
            {
                try
                {
                    var db = DataHelper.GetDbContext();
                    // The inner join matches on MemberID equal to the mailbox EmailAddress. A
                    // message with no matching mailbox is excluded. A message that matches several
                    // mailboxes appears once per match.
                    var allMessages = db.EmailMessages
                        .Join(db.Mailboxes, msg => msg.MemberID, mbx => mbx.EmailAddress, (msg, mbx) => new { msg, mbx })
                        .Where(de =>
                            de.mbx.ProvisioningStatus == (int)ProvisioningStatus.Provisioned &&
                            de.msg.SendFailed == false && de.msg.HasBeenSent==false && 
                            (de.msg.DelayRetryUntilTimestamp == null || de.msg.DelayRetryUntilTimestamp < DateTime.Now))
                        .OrderBy(de => de.msg.DelayRetryUntilTimestamp)
                        .Select(de => de.msg);
                    // For example, with 25 qualifying messages, maxResults 10 returns 10. A
                    // maxResults of 0 or below returns all 25, and so does maxResults 30. When the
                    // count is needed, the query runs once for the count and again for the list.
                    return maxResults > 0 && maxResults <= allMessages.Count()
                        ? allMessages.Take(maxResults).ToList() : allMessages.ToList();
                }
                catch (Exception ex)
                {
                    // The failure is logged at Debug level, unlike the Error level used by the
                    // price methods.
                    log.Debug(ex.ToString(), "GetOutstandingEmailMessages");
                    return null;
                }
            }
        }
    }
}
