/*
 * Checks that TestDatabaseConnection answers true for the test's database and false, without
 * throwing, for a catalog never created.
 */
using Xunit;
using Zalnorex.Stubs;

namespace Zalnorex.Database.Tests
{
    public class ConnectionTests : DatabaseTest
    {
        [Fact]
        public void TestDatabaseConnection_is_true_for_the_database_and_false_for_a_missing_one()
        {
            Assert.True(DataHelper.TestDatabaseConnection());

            // Only DataHelper.Connection is replaced; the base class still closes and deletes its
            // own database.
            DataHelper.Connection = new SqlServerConnection("Data Source=" + Folder + ";Initial Catalog=NoSuchDatabase");
            Assert.False(DataHelper.TestDatabaseConnection());
        }
    }
}
