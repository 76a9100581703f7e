/*
 * Exercises the DNS record store in DataHelper.DNS against the database that DatabaseTest
 * prepares. The tests cover inserting records, reading them back per domain, applying one mixed
 * batch of updates, and pulling the queue for a nameserver. Each test builds unsaved records with
 * Record, writes them, then reads them through a second call. The assertions therefore check what
 * was stored, not the objects passed in. The expected order in each assertion fixes how that read
 * filters and sorts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class DnsTests : DatabaseTest
    {
        /// <summary>
        /// Builds an unsaved record with its type stored as the enum's int value. minutesAgo moves
        /// CreatedTimestamp back from now, so a larger value gives an older record; the queue test
        /// relies on this to set its oldest-first order.
        /// </summary>
        static DNSRecord Record(string domain, DNSRecordType type, DNSRecordStatus status = DNSRecordStatus.PendingCreate, string nameServer = "ns1", int minutesAgo = 0)
        {
            return new DNSRecord
            {
                DomainName = domain, NameServer = nameServer, RecordType = (int)type,
                DNSRecordStatus = status, CreatedTimestamp = DateTime.Now.AddMinutes(-minutesAgo)
            };
        }

        [Fact]
        public void InsertDnsRecords_stores_the_records_and_GetDNSRecordsForDomain_reads_them_by_record_type()
        {
            Assert.True(DataHelper.DNS.InsertDnsRecords(new List<DNSRecord>
            {
                Record("shop.com", DNSRecordType.MXRecord), Record("shop.com", DNSRecordType.CName), Record("other.com", DNSRecordType.ARecord)
            }));

            var records = DataHelper.DNS.GetDNSRecordsForDomain("shop.com");
            // Only the two shop.com rows come back. The expected CName-then-MXRecord order is the
            // reverse of insertion, so the read sorts its rows rather than returning them as
            // inserted.
            Assert.Equal(new[] { (int)DNSRecordType.CName, (int)DNSRecordType.MXRecord }, records.Select(r => r.RecordType));
            // Each stored row is expected to carry a database-assigned ID above zero, which the
            // update test needs to tell existing records from new ones.
            Assert.All(records, r => Assert.True(r.ID > 0));
        }

        [Fact]
        public void UpdateDNSRecords_inserts_new_records_updates_changed_ones_and_deletes_DeleteCompleted_ones()
        {
            DataHelper.DNS.InsertDnsRecords(new List<DNSRecord> { Record("shop.com", DNSRecordType.ARecord), Record("shop.com", DNSRecordType.CName) });
            var stored = DataHelper.DNS.GetDNSRecordsForDomain("shop.com");
            // Which record lands at index 0 follows from the read's sort. The assertions below
            // expect ARecord to survive, so ARecord gets CreateCompleted here and CName gets
            // DeleteCompleted.
            stored[0].DNSRecordStatus = DNSRecordStatus.CreateCompleted;
            stored[1].DNSRecordStatus = DNSRecordStatus.DeleteCompleted;

            // One batch mixes a changed existing record, an existing record marked
            // DeleteCompleted, and a new record with no ID. The single call is expected to update,
            // delete and insert them respectively.
            Assert.True(DataHelper.DNS.UpdateDNSRecords(new List<DNSRecord> { stored[0], stored[1], Record("shop.com", DNSRecordType.MXRecord) }));

            var records = DataHelper.DNS.GetDNSRecordsForDomain("shop.com");
            // The DeleteCompleted CName row is gone, ARecord stays, and the new MXRecord has been
            // added.
            Assert.Equal(new[] { (int)DNSRecordType.ARecord, (int)DNSRecordType.MXRecord }, records.Select(r => r.RecordType));
            Assert.Equal(DNSRecordStatus.CreateCompleted, records[0].DNSRecordStatus);
            // The new record keeps the PendingCreate status given by Record's default.
            Assert.Equal(DNSRecordStatus.PendingCreate, records[1].DNSRecordStatus);
        }

        [Fact]
        public void GetQueuedDnsRecords_gives_the_nameservers_pending_records_oldest_first_and_skips_manually_processed_domains()
        {
            // shop.com gets a domain row but unknown.com gets none, yet unknown.com's record is
            // still queued. So a missing domain row does not hold a record back; only a domain
            // flagged ProcessedManually does.
            AddDomain("shop.com", null);
            DataHelper.Domains.Insert(new Domain { DomainName = "manual.com", LookupName = "manual", CreatedTimestamp = DateTime.Now, ProcessedManually = true });
            DataHelper.DNS.InsertDnsRecords(new List<DNSRecord>
            {
                Record("shop.com", DNSRecordType.ARecord, minutesAgo: 1),
                Record("shop.com", DNSRecordType.CName, DNSRecordStatus.PendingDelete, minutesAgo: 5),
                Record("unknown.com", DNSRecordType.MXRecord, minutesAgo: 3),
                Record("shop.com", DNSRecordType.TXTRecord, DNSRecordStatus.CreateCompleted),
                Record("shop.com", DNSRecordType.SRVRecord, nameServer: "ns2"),
                Record("manual.com", DNSRecordType.ARecord, minutesAgo: 9)
            });

            var queued = DataHelper.DNS.GetQueuedDnsRecords("ns1", 10);
            // Pending records for ns1 are CName (5 minutes old), MX on unknown.com (3) and A on
            // shop.com (1), so oldest first gives CName, MX, A. TXT is left out because it is
            // CreateCompleted, SRV because it is on ns2, and manual.com's A because its domain is
            // manual.
            Assert.Equal(new[] { (int)DNSRecordType.CName, (int)DNSRecordType.MXRecord, (int)DNSRecordType.ARecord }, queued.Select(r => r.RecordType));
            // The second argument caps the count, so asking for 2 returns two of the three.
            Assert.Equal(2, DataHelper.DNS.GetQueuedDnsRecords("ns1", 2).Count);
            // A nameserver with no records gives an empty list, not null.
            Assert.Empty(DataHelper.DNS.GetQueuedDnsRecords("ns3", 10));
        }
    }
}
