/*
 * Gives each test its own database built from the Zalnorex.sql schema script and points the static
 * DataHelper.Connection at it. It then seeds two settings rows and loads them, and Dispose closes
 * and deletes the database. Helpers add members, domains and mailboxes through DataHelper. Because
 * that connection is one static shared by all tests, the assembly turns off parallel test runs.
 */
using System;
using System.IO;
using Xunit;
using Zalnorex.Stubs;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalnorex.Database.Tests
{
    /// <summary>
    /// Each test gets a new database made with the schema script on SQL Server's stand-in, handed to DataHelper
    /// as a caller does, with the settings the jobs read.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        protected static readonly string Folder = Path.Combine(Path.GetTempPath(), "zalnorex-tests");
        protected readonly SqlServerConnection Connection;

        protected DatabaseTest()
        {
            Directory.CreateDirectory(Folder);
            // A GUID in the catalog name, 32 hex digits in the N format, keeps every database
            // apart, as xUnit makes a new instance for each test.
            Connection = new SqlServerConnection("Data Source=" + Folder + ";Initial Catalog=Zalnorex" + Guid.NewGuid().ToString("N"));
            Connection.CreateDatabase(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zalnorex.sql")));
            DataHelper.Connection = Connection;

            using (var db = DataHelper.GetDbContext())
            {
                db.Settings.InsertOnSubmit(new Settings { Key = "LanguageCode", Value = "en" });
                db.Settings.InsertOnSubmit(new Settings { Key = "WhoisCacheExpiryHours", Value = "24" });
                db.SubmitChanges();
            }
            // Runs after SubmitChanges so that it loads the two rows just committed.
            ServiceSettings.LoadSettings();
        }

        /// <summary>
        /// Registers a member through DataHelper, as a caller does
        /// </summary>
        protected static Member AddMember(string memberID)
        {
            return DataHelper.Members.InsertMember(new Member { MemberID = memberID, Password = "secret1", FirstName = "Ann", LastName = "Lee" });
        }

        /// <summary>
        /// LookupName is the text before the first dot, so free.com gives free; a name without a
        /// dot makes Substring throw.
        /// </summary>
        protected static Domain AddDomain(string domainName, string ownerID, int provisioningStatus = 100)
        {
            return DataHelper.Domains.Insert(new Domain
            {
                DomainName = domainName,
                LookupName = domainName.Substring(0, domainName.IndexOf('.')),
                OwnedByMemberID = ownerID,
                IsOwnedByMember = ownerID != null,
                CreatedTimestamp = DateTime.Now,
                ProvisioningStatus = provisioningStatus
            });
        }

        protected static Mailbox AddMailbox(string emailAddress, string ownerID, int provisioningStatus = 0)
        {
            return DataHelper.Mailboxes.InsertMailbox(new Mailbox
            {
                EmailAddress = emailAddress,
                DomainName = emailAddress.Substring(emailAddress.IndexOf('@') + 1),
                OwnedByMemberID = ownerID,
                OwnedByMemberName = "Ann Lee",
                CreatedTimestamp = DateTime.Now,
                RegisteredDate = DateTime.Now,
                ProvisioningStatus = provisioningStatus
            });
        }

        public void Dispose()
        {
            // Closes the connection before deleting the file that FileOf gives for the database
            // name.
            Connection.Close();
            File.Delete(Connection.FileOf(Connection.Database));
        }
    }
}
