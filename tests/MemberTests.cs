/*
 * Tests DataHelper.Members: defaults on insert, lookup by ID, and deletion that also removes the
 * member's mailboxes and owned domains. It also tests the checks on taken IDs, password length and
 * ID length. AddMember from DatabaseTest leaves language "en", last name "Lee" and password
 * "secret1", as the assertions read back.
 */
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class MemberTests : DatabaseTest
    {
        [Fact]
        public void Members_are_inserted_found_and_deleted_with_their_domains()
        {
            var member = AddMember("ann@lee.com");
            Assert.Equal("en", member.LanguageCode);
            Assert.Equal("Lee", DataHelper.Members.GetMemberByID("ann@lee.com").LastName);
            Assert.Null(DataHelper.Members.GetMemberByID("nobody@lee.com"));

            AddDomain("lee.com", "ann@lee.com");
            // kept.com is owned by another member and must survive ann's deletion.
            AddDomain("kept.com", "bob@lee.com");
            AddMailbox("ann@lee.com", "ann@lee.com");

            // Deleting ann also removes her mailbox and lee.com, as the following checks show.
            Assert.True(DataHelper.Members.Delete("ann@lee.com"));
            Assert.Null(DataHelper.Members.GetMemberByID("ann@lee.com"));
            Assert.Null(DataHelper.Mailboxes.SelectSingle("ann@lee.com"));
            Assert.Null(DataHelper.Domains.SelectSingle("lee.com"));
            Assert.NotNull(DataHelper.Domains.SelectSingle("kept.com"));
            // A second delete finds no member and reports false.
            Assert.False(DataHelper.Members.Delete("ann@lee.com"));
        }

        [Fact]
        public void InsertMember_leaves_a_taken_ID_alone_and_takes_passwords_of_6_to_20_characters()
        {
            AddMember("ann@lee.com");
            var again = new Member { MemberID = "ann@lee.com", Password = "another1" };
            // A taken ID gives null, and the stored member keeps its original password.
            Assert.Null(DataHelper.Members.InsertMember(again));
            Assert.Equal("secret1", DataHelper.Members.GetMemberByID("ann@lee.com").Password);

            Member Insert(string id, string password) => DataHelper.Members.InsertMember(new Member { MemberID = id, Password = password });
            // Password bounds: 5 and 21 characters are refused, while 6 and 20 are accepted.
            Assert.Null(Insert("five@lee.com", "12345"));
            Assert.Null(Insert("long@lee.com", new string('x', 21)));
            Assert.NotNull(Insert("six@lee.com", "123456"));
            Assert.NotNull(Insert("twenty@lee.com", new string('x', 20)));
        }

        [Fact]
        public void MemberIDAvailable_takes_free_IDs_of_4_to_100_characters()
        {
            AddMember("ann@lee.com");
            Assert.False(DataHelper.Members.MemberIDAvailable("ann@lee.com"));
            // A null ID, a taken ID and lengths of 3 or 101 are refused. Lengths of 4 and 100 are
            // accepted.
            Assert.False(DataHelper.Members.MemberIDAvailable(null));
            Assert.False(DataHelper.Members.MemberIDAvailable("abc"));
            Assert.True(DataHelper.Members.MemberIDAvailable("abcd"));
            Assert.True(DataHelper.Members.MemberIDAvailable(new string('a', 100)));
            Assert.False(DataHelper.Members.MemberIDAvailable(new string('a', 101)));
        }
    }
}
