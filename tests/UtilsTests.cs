/*
 * Tests three DataHelper.Utils helpers against the test database: a member's stored credit card,
 * the country list and the web service logon. Each test seeds rows through the data context or a
 * helper, then checks what the Utils call returns or leaves in place.
 */
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class UtilsTests : DatabaseTest
    {
        [Fact]
        public void SetMemberCreditCard_inserts_then_updates_the_card_and_DeleteMemberCreditCard_removes_it()
        {
            AddMember("ann@card.com");
            // A new member starts with no card.
            Assert.Null(DataHelper.Utils.GetMemberCreditCard("ann@card.com"));

            // The first call inserts a card because none exists yet, and the second call for the
            // same member updates that row.
            DataHelper.Utils.SetMemberCreditCard("ann@card.com", new MemberCreditCard { CardType = "Visa", CardNumber = "4111", CVV2 = "999", ExpiryMonth = 1, ExpiryYear = 2030 });
            Assert.Equal("Visa", DataHelper.Utils.GetMemberCreditCard("ann@card.com").CardType);
            // the security code is never stored
            Assert.Null(DataHelper.Utils.GetMemberCreditCard("ann@card.com").CVV2);

            DataHelper.Utils.SetMemberCreditCard("ann@card.com", new MemberCreditCard
            {
                CardType = "Amex", CardNumber = "3400", CardHolderName = "Ann Lee", CVV2 = "123", ExpiryMonth = 2, ExpiryYear = 2031, IsBlacklisted = true
            });
            // The second card's type, number, holder name and expiry replace the first card's
            // values. CVV2 still reads back null.
            var card = DataHelper.Utils.GetMemberCreditCard("ann@card.com");
            Assert.Equal(new object[] { "Amex", "3400", "Ann Lee", null, 2, 2031 },
                new object[] { card.CardType, card.CardNumber, card.CardHolderName, card.CVV2, card.ExpiryMonth, card.ExpiryYear });
            // an update takes only the card's details
            Assert.False(card.IsBlacklisted);

            DataHelper.Utils.DeleteMemberCreditCard("ann@card.com");
            Assert.Null(DataHelper.Utils.GetMemberCreditCard("ann@card.com"));
            // Deleting the card leaves the member record itself in place.
            Assert.NotNull(DataHelper.Members.GetMemberByID("ann@card.com"));
        }

        [Fact]
        public void GetCountryList_returns_the_enabled_countries_by_name()
        {
            using (var db = DataHelper.GetDbContext())
            {
                // Atlantis is disabled and must be missing from the list. Under an ordinal
                // comparison, Åland Islands (Å sorts above every ASCII letter) would come last and
                // eSwatini (lowercase e) would follow New Zealand, so this list tells a collation
                // sort apart from an ordinal one.
                db.CountryInfos.InsertAllOnSubmit(new[]
                {
                    new CountryInfo { CountryName = "New Zealand" }, new CountryInfo { CountryName = "Atlantis", IsDisabled = true },
                    new CountryInfo { CountryName = "Australia" }, new CountryInfo { CountryName = "eSwatini" },
                    new CountryInfo { CountryName = "Croatia" }, new CountryInfo { CountryName = "Åland Islands" },
                    new CountryInfo { CountryName = "Estonia" }, new CountryInfo { CountryName = "Côte d'Ivoire" }
                });
                db.SubmitChanges();
            }

            // as SQL Server's default collation orders them: case ignored, an accented letter with its base letter
            Assert.Equal(new[] { "Åland Islands", "Australia", "Côte d'Ivoire", "Croatia", "Estonia", "eSwatini", "New Zealand" },
                DataHelper.Utils.GetCountryList().Select(c => c.CountryName));
        }

        [Fact]
        public void LogonWebServiceUser_needs_the_username_password_and_group_to_match()
        {
            using (var db = DataHelper.GetDbContext())
            {
                db.WebServiceUsers.InsertOnSubmit(new WebServiceUser { Username = "shop", Password = "pa55word", UserGroup = "Resellers" });
                db.SubmitChanges();
            }

            // The stored username and password succeed only with the matching group. A wrong
            // password or a different group returns false rather than throwing.
            Assert.True(DataHelper.Utils.LogonWebServiceUser(new UserCredentials("shop", "pa55word"), "Resellers"));
            Assert.False(DataHelper.Utils.LogonWebServiceUser(new UserCredentials("shop", "wrong"), "Resellers"));
            Assert.False(DataHelper.Utils.LogonWebServiceUser(new UserCredentials("shop", "pa55word"), "Admins"));
        }
    }
}
