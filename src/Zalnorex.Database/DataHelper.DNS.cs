/*
 * Reads and writes DNS record rows through a data context obtained from GetDbContext, catching
 * exceptions so that callers get false or null instead. UpdateDNSRecords sorts each incoming
 * record into an insert, a delete or an update, then commits them together. GetQueuedDnsRecords
 * and GetDNSRecordsForDomain read records back by nameserver or by domain. InsertDnsRecords adds a
 * batch with no sorting. The queued query drops records whose domain is marked for manual
 * processing, so the batch a caller gets can be smaller than the raw queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class DNS
        {
            /// <summary>
            /// Processes a list of DNSRecords and updates or inserts the records as necessary.
            /// Will delete DNS records that have a status of DeleteCompleted.
            /// </summary>
            /// <param name="records">List of DNSRecords</param>
            /// <returns>True if successful</returns>
            public static Boolean UpdateDNSRecords(List<DNSRecord> records)
            {
                // Any exception is logged and turned into false, including the
                // NullReferenceException from a null list. SubmitChanges runs only once, after the
                // loop, so an exception inside the loop leaves nothing submitted.
                try
                {
                    using (ZalnorexDataContext db = GetDbContext())
                    {
                        foreach (DNSRecord record in records)
                        {
                            var newRecord = record;

                            // A record without an ID is new.
                            if (newRecord.ID == 0)
                            {
                                // The ID test comes before the status test, so a record with ID 0
                                // is inserted even if its status is DeleteCompleted.
                                log.Debug("Inserting DNS Record: " + newRecord.ToPropertiesString());
                                db.DNSRecords.InsertOnSubmit(record);
                            }
                            else
                            {
                                // Deletion targets the row loaded by this context. If no row has
                                // that ID, nothing is deleted and no error is logged.
                                if (newRecord.DNSRecordStatus == DNSRecordStatus.DeleteCompleted)
                                {
                                    log.Debug("Deleting DNS Record: " + newRecord.ToPropertiesString());
                                    var dbRecord = db.DNSRecords.Where(d => d.ID == newRecord.ID).FirstOrDefault();
                                    
                                    if(dbRecord != null)
                                        db.DNSRecords.DeleteOnSubmit(dbRecord);
                                }
                                else
                                {
                                    var dbRecord = db.DNSRecords.Where(d => d.ID == newRecord.ID).FirstOrDefault();

                                    if (dbRecord != null)
                                    {
                                        // Property values are copied from the incoming record onto
                                        // the row loaded here, so the change is picked up by the
                                        // single SubmitChanges below. An ID with no matching row
                                        // is only logged, and the loop continues.
                                        dbRecord.CopyPropertiesFrom(newRecord, "ID");
                                        log.Debug("Updating DNS record: " + dbRecord.ToPropertiesString());
                                    }
                                    else
                                        log.Error("Could not find a matching DNS record to Update: " + newRecord.ToPropertiesString());
                                }
                            }
                        }

                        // All inserts, deletes and updates gathered in the loop are sent in this
                        // one call.
                        db.SubmitChanges();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    log.Error("Error updating DNS records: " + ex);
                    return false;
                }
            }

            /// <summary>
            /// Gets a set of DNSRecords with a status less than 100 for the nameserver specified with a max of maxItems returned.
            /// Records of domains that are processed manually are skipped.
            /// </summary>
            /// <param name="nameserver">The nameserver</param>
            /// <param name="maxItems">The max number of items to return, will return an empty list if 0 items are waiting.</param>
            /// <returns></returns>
            public static List<DNSRecord> GetQueuedDnsRecords(string nameserver, int maxItems)
            {
                try
                {
                    using (ZalnorexDataContext db = GetDbContext())
                    {
                        // Selects this nameserver's records with a status below CreateCompleted,
                        // oldest created first, with ties broken by edit time.
                        var result = db.DNSRecords.Where(d => d.NameServer == nameserver && d.Status < (int)DNSRecordStatus.CreateCompleted)
                                                  .OrderBy(d => d.CreatedTimestamp)
                                                  .ThenBy(d => d.EditedTimestamp);

                        List<DNSRecord> records = new List<DNSRecord>();
                        foreach (DNSRecord record in result)
                        {
                            // Each queued record costs one extra Domains lookup by name. A record
                            // whose domain has no row is kept; only a found domain with
                            // ProcessedManually set drops it.
                            var domain = db.Domains.Where(dom => dom.DomainName == record.DomainName).FirstOrDefault();
                            
                            if (domain == null || (domain != null && !domain.ProcessedManually)) 
                                records.Add(record);
                        }

                        // The limit is applied after filtering. With maxItems 5 and 8 queued
                        // records, 2 of them on manual domains, 6 remain and the first 5 are
                        // returned. A maxItems of 0 gives an empty list.
                        var output = records.Take(maxItems).ToList();
                        return output;
                    }
                }
                catch (Exception ex)
                {
                    
                    log.Error("Error getting DNS records for the nameserver: " + nameserver);
                    log.Error(ex.ToString());
                    // Failure returns null rather than an empty list, so callers must tell the two
                    // apart.
                    return null;
                }
            }

            public static List<DNSRecord> GetDNSRecordsForDomain(string domain)
            {
                try
                {
                    using (ZalnorexDataContext db = GetDbContext())
                    {
                        // Returns every record for the domain whatever its status, sorted by
                        // record type; returns null on failure.
                        var result = db.DNSRecords.Where(d => d.DomainName == domain).OrderBy(d => d.RecordType);
                        return result.ToList();
                    }
                }
                catch (Exception ex)
                {
                    log.Error("Error getting DNS records for the domain: " + domain);
                    log.Error(ex.ToString());
                    return null;
                }
            }

            /// <summary>
            /// Inserts DNS records into the Zalnorex database
            /// </summary>
            /// <param name="dns">A list of DNSRecords</param>
            /// <returns></returns>
            public static Boolean InsertDnsRecords(List<DNSRecord> dns)
            {
                try
                {
                    // Records are inserted exactly as given, without the ID or status checks that
                    // UpdateDNSRecords applies.
                    ZalnorexDataContext db = GetDbContext();
                    db.DNSRecords.InsertAllOnSubmit(dns);
                    db.SubmitChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    log.Error("Error inserting DNS records: " + ex);
                    return false;
                }
            }
        }
    }
}
