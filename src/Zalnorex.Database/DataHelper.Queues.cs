/*
 * Provisioning queue data access: each GetQueued method returns rows whose ProvisioningStatus is
 * below Provisioned and whose DelayProvisioningUntil is null or already past, ordered by that
 * delay. The Update, Insert, Find and Delete methods then save what a worker changed, through a
 * LINQ to SQL context from GetDbContext. Mailboxes are queued only while their domain's status is
 * at least Provisioned and below Failed, so a mailbox waits on its domain. UpdateDomain and
 * UpdateMailbox run BusinessRuleHelper on the incoming object, load the stored row by its key,
 * copy values onto it and submit. Apart from FindMailbox, failures are logged at debug level and
 * returned as null or false instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using Melvimex.ExtensionMethods;

using Zalnorex.Data;
using Zalnorex.Data.Provisioning;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class Queues
        {
            public static List<Domain> GetQueuedDomains(bool includeFailed, bool includeManual, int maxResults)
            {
                try
                {
                    var dc = GetDbContext();

                    // Manual rows are skipped unless includeManual is set. A null
                    // ProvisioningStatus keeps a domain out of the queue. A row is due when it has
                    // no delay or its delay is earlier than the local clock (DateTime.Now).
                    var all = dc.Domains.Where(
                            o =>  (!o.ProcessedManually || includeManual)
                                  && (o.ProvisioningStatus != null && o.ProvisioningStatus < (int)ProvisioningStatus.Provisioned) 
                                  && (o.DelayProvisioningUntil == null || o.DelayProvisioningUntil < DateTime.Now)
                        ).OrderBy(o => o.DelayProvisioningUntil);

                    // Count() runs its own query before Take/ToList runs. Example: maxResults 5
                    // with 12 due rows returns 5. A maxResults of 0, a negative value, or 20 with
                    // 12 rows returns all 12.
                    return maxResults > 0 && maxResults <= all.Count() ? all.Take(maxResults).ToList() : all.ToList();
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetOutstandingDomainQueueItems");

                    // A null result means the query failed, which differs from an empty list
                    // meaning nothing is due.
                    return null;
                }
            }

            public static Domain UpdateDomain(Domain item)
            {
                try
                {
                    if (string.IsNullOrEmpty(item.LookupName))
                    {
                        log.Debug("UpdateDomain: LookupName is null, generating from domain name..");

                        // LookupName becomes the text before the first dot, so "shop.example.com"
                        // gives "shop". A DomainName with no dot makes IndexOf return -1,
                        // Substring throws, and the method returns null without saving.
                        item.LookupName = item.DomainName.Substring(0, item.DomainName.IndexOf('.'));

                        log.Debug("UpdateDomain: DomainName - " + item.DomainName + ", LookupName - " + item.LookupName);
                    }

                    // Business rules run on the incoming object before its values are copied, so
                    // whatever they set is what gets stored.
                    BusinessRuleHelper.ProcessDomain(item);

                    var dc = GetDbContext();

                    // Single throws when no row, or more than one row, has this DomainName; the
                    // catch then returns null.
                    var existing = dc.Domains.Single(o => o.DomainName == item.DomainName);

                    // These names are passed as exclusions to the copy; DomainName is the key the
                    // row was just found by.
                    var excluded = new String[] { "DomainName", "Mailboxes", "AllProperties" };

                    existing.CopyPropertiesFrom(item, excluded);

                    dc.SubmitChanges();

                    // The object returned is the row the context tracks, not the item passed in.
                    return existing;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "UpdateDomainInQueue");

                    return null;
                }
            }

            public static List<Mailbox> GetQueuedMailboxes(bool includeFailed, bool includeManual, int maxResults)
            {
                try
                {
                    var dc = GetDbContext();

                    // The join on DomainName drops mailboxes that have no matching domain row. The
                    // domain status window holds a mailbox back until its domain reaches
                    // Provisioned, and drops it once the domain reaches Failed.
                    var all = dc.Mailboxes.Join(
                        dc.Domains,
                        o => o.DomainName,
                        dom => dom.DomainName,
                        (o, dom) => new { o, dom }
                    ).Where(
                            h => (!h.o.ProcessedManually || includeManual)
                                  && (h.dom.ProvisioningStatus >= (int)ProvisioningStatus.Provisioned) && (h.dom.ProvisioningStatus < (int)ProvisioningStatus.Failed)
                                  && (h.o.ProvisioningStatus < (int)ProvisioningStatus.Provisioned)
                                  && (h.o.DelayProvisioningUntil == null || h.o.DelayProvisioningUntil < DateTime.Now)
                        ).OrderBy(h => h.o.DelayProvisioningUntil).Select(h => h.o);

                    // Same limit rule as GetQueuedDomains: a positive maxResults no larger than
                    // the count trims the list, and anything else returns every match.
                    return maxResults > 0 && maxResults <= all.Count() ? all.Take(maxResults).ToList() : all.ToList();
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetQueuedMailboxes");

                    return null;
                }
            }

            public static Mailbox InsertMailbox(Mailbox item)
            {
                try
                {
                    log.Debug("Inserting Mailbox: " + item.EmailAddress);

                    var dc = GetDbContext();

                    // InsertOnSubmit only stages the row; SubmitChanges writes it, and a failure
                    // there returns null.
                    dc.Mailboxes.InsertOnSubmit(item);

                    dc.SubmitChanges();

                    log.Debug("Mailbox Inserted: " + item.EmailAddress);

                    return item;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "InsertMailbox");

                    return null;
                }
            }

            public static Mailbox UpdateMailbox(Mailbox item)
            {
                try
                {
                    log.Debug("Updating mailbox: " + item.EmailAddress);

                    BusinessRuleHelper.ProcessMailbox(item);

                    var dc = GetDbContext();

                    // The stored mailbox is matched by EmailAddress; no match or duplicates make
                    // Single throw, and the method returns null.
                    var existing = dc.Mailboxes.Single(o => o.EmailAddress == item.EmailAddress);

                    // The key and the association members are named as excluded from the copy.
                    var excluded = new String[] { "EmailAddress", "MailboxReferrals", "Member", "Domain", "AllProperties" };

                    existing.CopyPropertiesFrom(item, excluded);

                    dc.SubmitChanges();

                    log.Debug("Mailbox updated");

                    return existing;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "UpdateMailbox");

                    return null;
                }

            }

            public static Mailbox FindMailbox(string address)
            {
                try
                {
                    log.Debug("FindMailbox: " + address);

                    var dc = GetDbContext();

                    // Returns null when no mailbox has this address.
                    var retval = dc.Mailboxes.Where(m => m.EmailAddress == address).FirstOrDefault();

                    log.Debug("Returning mailbox: " + (retval == null ? "NONE" : retval.EmailAddress));

                    return retval;
                }
                catch (Exception ex)
                {
                    // Unlike the other methods here, a database error is logged as an error and
                    // rethrown rather than turned into null.
                    log.Error("Error finding the Mailbox: " + address + ": " + ex);
                    throw;
                }

            }

            public static bool DeleteMailbox(Mailbox mailbox)
            {
                try
                {
                    // The using block disposes this context after submitting. The row is fetched
                    // through it so that DeleteOnSubmit gets an entity this context tracks.
                    using (ZalnorexDataContext dc = GetDbContext())
                    {
                        // A missing address makes Single throw, so the method returns false both
                        // for not-found and for database errors.
                        var m = dc.Mailboxes.Single(o => o.EmailAddress == mailbox.EmailAddress);

                        dc.Mailboxes.DeleteOnSubmit(m);

                        dc.SubmitChanges();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "DeleteMailbox");

                    return false;
                }

            }

            public static List<Website> GetQueuedWebsites(bool includeFailed, bool includeManual, int maxResults)
            {
                try
                {
                    var dc = GetDbContext();

                    // Here includeFailed lets rows with ConfigurationFailed back into the queue,
                    // and websites have no ProcessedManually filter.
                    var all = dc.Websites.Where(
                            o => (!o.ConfigurationFailed || includeFailed) 
                                  && (o.ProvisioningStatus != null && o.ProvisioningStatus < (int)ProvisioningStatus.Provisioned) 
                                  && (o.DelayProvisioningUntil == null || o.DelayProvisioningUntil < DateTime.Now)
                        ).OrderBy(o => o.DelayProvisioningUntil);

                    return maxResults > 0 && maxResults <= all.Count() ? all.Take(maxResults).ToList() : all.ToList();
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetQueuedWebsites");

                    return null;
                }
            }

            public static Website UpdateWebsite(Website item)
            {
                try
                {
                    var dc = GetDbContext();

                    // FirstOrDefault takes the first row with this DomainName, even if several
                    // rows share it.
                    var existing = dc.Websites.Where(w => w.DomainName == item.DomainName).FirstOrDefault();

                    // The key, Member and the large data members are named as excluded from the
                    // copy.
                    var excluded = new String[] { "DomainName", "Member", "AllProperties", "DevelopmentData", "ManagedHostingData1", "ManagedHostingData2", "SitebuilderData" };

                    existing.CopyPropertiesFrom(item, excluded);

                    dc.SubmitChanges();

                    return existing;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "UpdateWebsite");

                    return null;
                }
            }
        }

    }
}
