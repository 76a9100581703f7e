/*
 * Writes key and value rows into the Settings table and checks how ServiceSettings loads, caches
 * and types them. ServiceSettings holds its values statically, so a new row stays invisible until
 * LoadSettings runs again.
 */
using System.Collections.Generic;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class SettingsTests : DatabaseTest
    {
        /// <summary>
        /// Takes alternating keys and values and submits them all in one context.
        /// </summary>
        private static void AddSettings(params string[] keysAndValues)
        {
            using (var db = DataHelper.GetDbContext())
            {
                for (int i = 0; i < keysAndValues.Length; i += 2)
                    db.Settings.InsertOnSubmit(new Settings { Key = keysAndValues[i], Value = keysAndValues[i + 1] });
                db.SubmitChanges();
            }
        }

        [Fact]
        public void LoadSettings_reads_the_values_and_the_typed_settings_from_the_Settings_table()
        {
            AddSettings("SmarterMailRequireSMTPAuthentication", "false", "DisplayItemPricingInDescription", "true");
            AddSettings("CountryCode", "au", "DomainRegistrant", "<DomainRegistrationInfo><FirstName>Ann</FirstName><City>Perth</City></DomainRegistrationInfo>");
            ServiceSettings.LoadSettings();

            Assert.Equal("au", ServiceSettings.GetValue("CountryCode"));
            // Only a CountryCode of au is stored, yet the language and culture codes come out as
            // en and en-au. The WHOIS cache expiry is not stored at all and comes back as 24.
            Assert.Equal("en", ServiceSettings.LanguageCode);
            Assert.Equal("en-au", ServiceSettings.CultureCode);
            Assert.Equal(24, ServiceSettings.WhoisCacheExpiryHours);
            // The registrant is built from the XML value, one element per property.
            Assert.Equal("Ann", ServiceSettings.DomainRegistrant.FirstName);
            Assert.Equal("Perth", ServiceSettings.DomainRegistrant.City);
            Assert.False(ServiceSettings.SmarterMailRequireSMTPAuthentication);
            Assert.True(ServiceSettings.DisplayItemPricingInDescription);
        }

        [Fact]
        public void Settings_are_cached_until_reloaded_and_an_unreadable_registrant_gives_an_empty_one()
        {
            AddSettings("DomainRegistrant", "not xml");
            // The row is written, but the cache has not been reloaded, so the lookup fails on the
            // missing key.
            Assert.Throws<KeyNotFoundException>(() => ServiceSettings.GetValue("DomainRegistrant"));

            ServiceSettings.LoadSettings();
            Assert.Equal("not xml", ServiceSettings.GetValue("DomainRegistrant"));
            Assert.Null(ServiceSettings.DomainRegistrant.FirstName);
        }
    }
}
