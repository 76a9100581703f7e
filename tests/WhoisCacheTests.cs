using System;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class WhoisCacheTests : DatabaseTest
    {
        /// <summary>
        /// Inserts a row directly through the context, bypassing the utility insert, so its
        /// timestamps can be set in the past.
        /// </summary>
        private static void AddExpired(string domainName)
        {
            using (var db = DataHelper.GetDbContext())
            {
                db.WhoisCaches.InsertOnSubmit(new WhoisCache
                {
                    DomainName = domainName, CacheCreationTime = DateTime.Now.AddHours(-25), CacheExpiryTime = DateTime.Now.AddMinutes(-1)
                });
                db.SubmitChanges();
            }
        }

        [Fact]
        public void InsertWhoisCache_keeps_a_lookup_for_the_configured_hours_and_InsertWhoisError_logs_an_error()
        {
            // The test expects the second argument false to yield an entry whose IsRegistered is
            // true.
            DataHelper.Utils.InsertWhoisCache("taken.com", false, "Registrar Inc", "registered");

            var cache = DataHelper.Utils.GetWhoisCache("taken.com");
            Assert.True(cache.IsRegistered);
            Assert.True(cache.LookupSuccessful);
            Assert.Equal("Registrar Inc", cache.WhoisDetails);
            Assert.Equal("registered", cache.Message);
            // The tolerance of 0.01 hours, about 36 seconds, allows for clock drift between the
            // two timestamps.
            Assert.InRange((cache.CacheExpiryTime - cache.CacheCreationTime).TotalHours, 23.99, 24.01);
            Assert.Null(DataHelper.Utils.GetWhoisCache("unknown.com"));

            DataHelper.Utils.InsertWhoisError(new WhoisLookupError());
            // Exactly one row is expected, so no error row may exist before this insert.
            using (var db = DataHelper.GetDbContext())
                Assert.Equal(1, db.WhoisLookupErrors.Count());
        }

        [Fact]
        public void Expired_cache_rows_are_removed_by_CleanupWhoisCache_and_before_GetWhoisCache()
        {
            AddExpired("old.com");
            DataHelper.Utils.InsertWhoisCache("new.com", true, null, null);

            DataHelper.Utils.CleanupWhoisCache();
            using (var db = DataHelper.GetDbContext())
                Assert.Equal(new[] { "new.com" }, db.WhoisCaches.Select(c => c.DomainName));

            AddExpired("late.com");
            // late.com is added after the cleanup call, so a null here shows GetWhoisCache itself
            // does not return expired rows.
            Assert.Null(DataHelper.Utils.GetWhoisCache("late.com"));
            Assert.False(DataHelper.Utils.GetWhoisCache("new.com").IsRegistered);
        }
    }
}
