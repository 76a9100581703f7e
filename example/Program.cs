/*
 * Runs one pass over Zalnorex.Database from start to finish. It recreates an empty database from
 * the Zalnorex.sql script and points DataHelper at it. It then stores a LanguageCode setting,
 * loads service settings, and inserts a member, a domain owned by that member and a mailbox tied
 * to both. Finally it reads domains and mailboxes back and prints the overview report.
 * DataHelper.Connection is shared static state, so it must be set before any other DataHelper
 * call. The inserts go parent first because the mailbox refers to the domain's name and the
 * member's ID.
 */
using System;
using System.IO;
using Zalnorex.Database;
using Zalnorex.Stubs;

namespace Zalnorex.Example
{
    /// <summary>
    /// A caller of Zalnorex.Database: registers a member, adds a domain and a mailbox, lists them back
    /// and prints the overview report, on SQL Server's stand-in (a database file in the folder given, or the temp folder).
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "zalnorex-example");
            Directory.CreateDirectory(folder);

            var connection = new SqlServerConnection("Data Source=" + folder + ";Initial Catalog=Zalnorex");
            // Deleting the old file first gives each run an empty database. File.Delete does not
            // throw when the file is absent, but it needs the folder to exist, which the line
            // above ensures.
            File.Delete(connection.FileOf("Zalnorex"));
            // The schema script is read from the program's own base directory, so Zalnorex.sql has
            // to sit next to the executable.
            connection.CreateDatabase(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zalnorex.sql")));
            DataHelper.Connection = connection;
            Console.WriteLine("Database created: " + connection.FileOf("Zalnorex") + ", connection test: " + DataHelper.TestDatabaseConnection());

            // The LanguageCode row is submitted in its own context before
            // ServiceSettings.LoadSettings runs, so the row is already stored when settings are
            // loaded.
            using (var db = DataHelper.GetDbContext())
            {
                db.Settings.InsertOnSubmit(new Settings { Key = "LanguageCode", Value = "en" });
                db.SubmitChanges();
            }
            ServiceSettings.LoadSettings();

            var member = DataHelper.Members.InsertMember(new Member { MemberID = "ann@example.com", Password = "secret1", FirstName = "Ann", LastName = "Lee" });
            // LanguageCode and JoinedDate are not set in the initializer above, so the printed
            // values come from the member that InsertMember returns.
            Console.WriteLine("Member registered: " + member.MemberID + " (" + member.LanguageCode + ", joined " + member.JoinedDate + ")");

            var domain = DataHelper.Domains.Insert(new Domain
            {
                DomainName = "example.com",
                LookupName = "example",
                OwnedByMemberID = member.MemberID,
                IsOwnedByMember = true,
                CreatedTimestamp = DateTime.Now,
                ProvisioningStatus = 100
            });
            Console.WriteLine("Domain added: " + domain.DomainName + " (" + domain.ProvisioningStatusDescription + ")");

            var mailbox = DataHelper.Mailboxes.InsertMailbox(new Mailbox
            {
                EmailAddress = "ann@example.com",
                DomainName = domain.DomainName,
                OwnedByMemberID = member.MemberID,
                OwnedByMemberName = member.FirstName + " " + member.LastName,
                FirstName = member.FirstName,
                LastName = member.LastName,
                IsPaidAccount = true,
                CreatedTimestamp = DateTime.Now,
                RegisteredDate = DateTime.Now
            });
            Console.WriteLine("Mailbox added: " + mailbox.EmailAddress);

            foreach (var d in DataHelper.Domains.Select(0, 10).Items)
                Console.WriteLine("Domain: " + d.DomainName + ", owner " + d.OwnedByMemberID + ", " + d.MailboxCount + " mailbox(es)");
            foreach (var m in DataHelper.Mailboxes.Select(0, 10).Items)
                Console.WriteLine("Mailbox: " + m.EmailAddress + ", " + m.FirstName + " " + m.LastName + ", paid: " + m.IsPaidAccount);

            var report = DataHelper.GetOverviewReport();
            Console.WriteLine("Overview: " + report.TotalDomains + " domain(s), " + report.TotalMailboxes + " mailbox(es)");
            foreach (var item in report.Items)
                Console.WriteLine("  " + item.Description + ": " + item.Searches + " searches, " + item.FreeOrders + " free, " + item.PaidOrders + " paid, sales " + item.TotalSales);
        }
    }
}
