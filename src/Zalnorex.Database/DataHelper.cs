/*
 * Acts as a static gateway to the database, creating a new data context for each call from either
 * a shared connection or a connection string held in static fields. The methods use those contexts
 * for several jobs: removing members behind unpaid mailboxes that never finished provisioning,
 * listing domain lookups and suggestions filtered by country, and building an overview report. The
 * report counts searches, free and paid orders and approved sales over a series of date windows.
 * The nested Domains class pages, reads, inserts, deletes and updates domains, and each update
 * first checks that the stored row has not changed since editing began.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvimex.ExtensionMethods;
using Zalnorex.Data.Provisioning;
namespace Zalnorex.Database {
    public static partial class DataHelper {

        /// <summary>
        /// Assigned once in the static constructor and shared by the nested Domains class.
        /// </summary>
        private static NLog.Logger log;

        #region connectionString

            private static string connectionString;
            private static System.Data.IDbConnection connection;

            /// <summary>
            /// A set Connection takes precedence over the connection string, and assigning null to
            /// Connection makes new contexts use the connection string again. Each call returns a
            /// new context, so changes are only saved by the context they were made on.
            /// </summary>
            public static ZalnorexDataContext GetDbContext() {
                return connection == null ? new ZalnorexDataContext(connectionString) : new ZalnorexDataContext(connection);
            }

            public static string ConnectionString {
                set { connectionString = value; }
            }

            /// <summary>
            /// A connection for every data context to use in place of the connection string
            /// </summary>
            public static System.Data.IDbConnection Connection {
                set { connection = value; }
            }

        #endregion

        /// <summary>
        /// Runs before any member is first used, so the connection string starts with the value
        /// from settings; a later assignment to ConnectionString replaces it.
        /// </summary>
        static DataHelper() {
            log = NLog.LogManager.GetCurrentClassLogger();
            connectionString = Properties.Settings.Default.ZalnorexConnectionString;
        }

        public static bool TestDatabaseConnection() {
            return GetDbContext().DatabaseExists();
        }

        /// <summary>
        /// Returns the member IDs it would delete, or has deleted, in Deleted, and the member IDs
        /// it kept in NotDeleted. With preview true, both lists are filled but nothing is removed.
        /// </summary>
        public static MailboxCleanupInfo CleanupFailedMailboxes(int minutesAgo, bool preview) {
            MailboxCleanupInfo result;
            result.Deleted = new List<string>();
            result.NotDeleted = new List<string>();

            ZalnorexDataContext db = GetDbContext();

            // Selects unpaid mailboxes whose status is below Provisioned and whose registration is
            // older than the window. For example, minutesAgo = 30 keeps only mailboxes registered
            // more than 30 minutes before now, oldest first.
            IQueryable<string> mailboxes =
                from m in db.Mailboxes
                where 
                    !m.IsPaidAccount &&
                    m.ProvisioningStatus < (int)ProvisioningStatus.Provisioned &&
                    m.RegisteredDate != null && 
                    m.RegisteredDate < DateTime.Now.AddMinutes(-minutesAgo) 
                orderby m.RegisteredDate
                select m.EmailAddress;
                
            foreach (string address in mailboxes) {
                // Members are matched by MemberID equal to the mailbox's email address.
                IQueryable<Member> members = from o in db.Members where o.MemberID == address select o;

                if (members != null) {
                    foreach (Member member in members) {
                        // A member with at most one mailbox is deleted, while a member with two or
                        // more mailboxes is only reported in NotDeleted.
                        if (member.Mailboxes.Count <= 1) {
                            result.Deleted.Add(member.MemberID);
                            if (!preview)
                                db.Members.DeleteOnSubmit(member);
                        } else {
                            result.NotDeleted.Add(member.MemberID);
                        }
                    }
                }
            }

            // All deletions are saved together in one submit at the end.
            if (!preview)
                db.SubmitChanges();

            return result;
        }

        public static List<DomainLookup> GetDomainLookups(string countryCode) {
            ZalnorexDataContext db = GetDbContext();

            // A row with no country code applies to every country, and disabled rows are excluded.
            var temp = from l in db.DomainLookups
                       where (l.CountryCode == null || l.CountryCode == countryCode) &&
                             l.IsDisabled == false
                       select l;
            return temp.ToList();
        }

        public static List<DomainSuggest> GetDomainSuggestions(int searchType, string countryCode) {
            ZalnorexDataContext db = GetDbContext();

            // Same country rule as the lookups, and the row must also match the requested search
            // type.
            var temp = from d in db.DomainSuggests
                       where ((d.SearchType == searchType) &&
                             (d.CountryCode == null || d.CountryCode == countryCode)) &&
                             d.IsDisabled == false
                       select d;
            return temp.ToList();
        }

        public static OverviewReport GetOverviewReport() {
            log.Debug("Get Overview Report..");
            OverviewReport result = new OverviewReport();
            ZalnorexDataContext db = GetDbContext();

            // These totals cover all rows and ignore the date windows below.
            result.TotalDomains = db.Domains.Count();
            result.TotalMailboxes = db.Mailboxes.Count();

            // Produces one item per day for 14 days, starting with today and going backwards. The
            // loop runs while current is after today minus 14, so the last day included is today
            // minus 13. Each label is the weekday name followed by day/month in parentheses.
            DateTime current = DateTime.Today;
            DateTime end = DateTime.Today.AddDays(-14);

            while (current > end) {
                System.Diagnostics.Debug.WriteLine("Looping though this week's days..");
                result.Items.Add(GetOverviewReportItem(
                    current.DayOfWeek.ToString() + " (" + current.Day + "/" + current.Month + ")", 
                    current.DateOnly(), 
                    current.GetEndOfDay()));
                current = current.AddDays(-1);
                System.Diagnostics.Debug.WriteLine(current, "Current date in this week");
            }

            // The week starts on the day returned by FirstDayOfWeek and ends at the end of the
            // sixth day after it.
            result.Items.Add(GetOverviewReportItem("This Week", 
                DateTime.Today.FirstDayOfWeek(),
                DateTime.Today.FirstDayOfWeek().AddDays(6).GetEndOfDay()));

            // Covers the seven days before this week's start, ending at the end of the day before
            // that start.
            result.Items.Add(GetOverviewReportItem("Last Week", 
                DateTime.Today.FirstDayOfWeek().AddDays(-7),
                DateTime.Today.FirstDayOfWeek().AddDays(-1).GetEndOfDay()));

            // Runs from the first of the month to the end of the day before the next month's first
            // day.
            result.Items.Add(GetOverviewReportItem("This Month",
                DateTime.Today.FirstDayOfMonth(),
                DateTime.Today.FirstDayOfMonth().AddMonths(1).AddDays(-1).GetEndOfDay()));

            // Runs from the first day of the previous month to the end of the day before this
            // month's first day.
            result.Items.Add(GetOverviewReportItem("Last Month",
                DateTime.Today.FirstDayOfMonth().AddMonths(-1),
                DateTime.Today.FirstDayOfMonth().AddDays(-1).GetEndOfDay()));


            // Fixed bounds that cover every row dated between the start of 2000 and the start of
            // 2100.
            result.Items.Add(GetOverviewReportItem(
                "All",
                new DateTime(2000,1,1),
                new DateTime(2100, 1, 1)));

            log.Debug("Returning Report: " + result.ToPropertiesString());
            return result;
        }

        /// <summary>
        /// Both bounds are inclusive, which is why the callers pass end-of-day values for the end.
        /// The context is disposed when the counts are done.
        /// </summary>
        private static OverviewReportItem GetOverviewReportItem(string description, DateTime start, DateTime end) {
            log.Debug("Get Report Item: " + description + " - " + start + " - " + end);
            OverviewReportItem result = new OverviewReportItem();
            using (var db = GetDbContext()) {
                result.Description = description;
                var temp = db.SearchLogs.Where(s => s.Timestamp >= start && s.Timestamp <= end);
                result.Searches = temp.Count();
                var mailboxes = db.Mailboxes.Where(m => m.CreatedTimestamp >= start && m.CreatedTimestamp <= end && !m.IsPaidAccount);
                result.FreeOrders = mailboxes.Count();

                mailboxes = db.Mailboxes.Where(m => m.CreatedTimestamp >= start && m.CreatedTimestamp <= end && m.IsPaidAccount);
                result.PaidOrders = mailboxes.Count();

                // A payment counts when it is not refunded (a null refund flag counts as not
                // refunded) and its status equals one of the two accepted strings. The gross
                // amounts are added up in memory by iterating the results.
                var payments = db.ShoppingCartPayments.Where(o => 
                    (o.TransactionDate >= start && o.TransactionDate <= end) &&
                    ((o.IsRefunded == null || o.IsRefunded == false) &&
                     (o.PaymentStatus == "00,Transaction Approved" || o.PaymentStatus == "Completed")));
                result.TotalSales = 0;
                foreach (var p in payments)
                    result.TotalSales += p.PaymentGross;
            }
            log.Debug("Report Item: " + result.ToPropertiesString());
            return result;

        }

        #region Domains

        public static partial class Domains {

            /// <summary>
            /// TotalRecords counts every domain, while Items holds one page. For example, skip 20
            /// and take 10 returns the 21st through 30th rows.
            /// </summary>
            public static ListResponse<Domain> Select(int skip, int take) {
                ListResponse<Domain> result = new ListResponse<Domain>();
                var items = from d in DataHelper.GetDbContext().Domains
                            select d;
                result.TotalRecords = items.Count();
                result.Items = items.Skip(skip).Take(take).ToList();
                return result;
            }

            /// <summary>
            /// Returns null when no domain has that name.
            /// </summary>
            public static Domain SelectSingle(string domainName) {
                var domain = (from d in DataHelper.GetDbContext().Domains
                              where d.DomainName == domainName
                              select d).FirstOrDefault();
                return domain;
            }

            /// <summary>
            /// Returns false without changing anything when the name is not found.
            /// </summary>
            public static bool Delete(string domainName) {
                ZalnorexDataContext db = DataHelper.GetDbContext();
                var domain = (from d in db.Domains
                              where d.DomainName == domainName
                              select d).FirstOrDefault();
                if (domain == null)
                    return false;

                db.Domains.DeleteOnSubmit(domain);
                db.SubmitChanges();
                return true;
            }

            /// <summary>
            /// Business rules are applied to the domain before it is inserted, and the same
            /// instance is returned.
            /// </summary>
            public static Domain Insert(Domain domain) {
                BusinessRuleHelper.ProcessDomain(domain);

                ZalnorexDataContext db = DataHelper.GetDbContext();
                db.Domains.InsertOnSubmit(domain);
                db.SubmitChanges();
                return domain;
            }

            /// <summary>
            /// If the stored row's property string differs from the original snapshot, nothing is
            /// saved and the current row is returned with a message so the caller can retry.
            /// </summary>
            public static UpdateDatabaseInfo<Domain> Update(Domain original, Domain updated) {
                ZalnorexDataContext db = DataHelper.GetDbContext();
                var domain = (from d in db.Domains where d.DomainName == original.DomainName select d).SingleOrDefault();
                if (domain == null) return new UpdateDatabaseInfo<Domain>("The domain was not found", null);
                if (domain.ToPropertiesString() != original.ToPropertiesString()) {
                    DataHelper.log.Debug("The domain has changed since editing began..");
                    DataHelper.log.Debug("Original: " + original.ToPropertiesString());
                    DataHelper.log.Debug("Current: " + domain.ToPropertiesString());
                    return new UpdateDatabaseInfo<Domain>("The domain data has changed since you began editing, please try again", domain);
                }

                BusinessRuleHelper.ProcessDomain(updated);

                // DomainName and Mailboxes are excluded from the copy, so the key and the child
                // collection stay as stored.
                domain.CopyPropertiesFrom(updated, "DomainName", "Mailboxes");
                db.SubmitChanges();

                // The saved row is read back by updated.DomainName using Single, which throws
                // unless exactly one row matches.
                return new UpdateDatabaseInfo<Domain>(
                    (from d in db.Domains where d.DomainName == updated.DomainName select d).Single());
            }

        }

        #endregion
    }
}
