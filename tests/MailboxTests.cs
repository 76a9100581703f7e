/*
 * Checks DataHelper.Mailboxes: insert, paging, keyword and vendor filters, single update and
 * delete. It also checks the concurrency-checked Update, which removes a mailbox when the status
 * is set to 300. The constructor runs before each test and adds two members plus mail.com, an
 * unowned domain the mailboxes belong to.
 */
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class MailboxTests : DatabaseTest
    {
        public MailboxTests()
        {
            AddMember("ann@mail.com");
            AddMember("bob@mail.com");
            AddDomain("mail.com", null);
        }

        [Fact]
        public void Mailboxes_are_inserted_selected_updated_and_deleted()
        {
            AddMailbox("ann@mail.com", "ann@mail.com");
            AddMailbox("bob@mail.com", "bob@mail.com");
            // Adding an address that already exists returns null instead of a second row.
            Assert.Null(AddMailbox("ann@mail.com", "ann@mail.com"));

            var page = DataHelper.Mailboxes.Select(1, 1);
            Assert.Equal(2, page.TotalRecords);
            Assert.Single(page.Items);
            // With no vendor filter, the keyword "bob" narrows the list to bob's mailbox.
            Assert.Equal("bob@mail.com", DataHelper.Mailboxes.Select(0, 10, null, "bob").Items.Single().EmailAddress);
            // the domain's owner has no account, so its mailboxes are vendor 2's
            Assert.Equal(2, DataHelper.Mailboxes.Select(0, 10, 2).TotalRecords);
            Assert.Empty(DataHelper.Mailboxes.Select(0, 10, 7).Items);

            var box = DataHelper.Mailboxes.SelectSingle("ann@mail.com");
            box.FirstName = "Annie";
            Assert.Equal("Annie", DataHelper.Mailboxes.UpdateMailbox(box).FirstName);
            Assert.Equal("Annie", DataHelper.Mailboxes.SelectSingle("ann@mail.com").FirstName);

            Assert.True(DataHelper.Mailboxes.DeleteMailbox(box));
            // Deleting a mailbox that is already gone reports false.
            Assert.False(DataHelper.Mailboxes.DeleteMailbox(box));
            Assert.Null(DataHelper.Mailboxes.SelectSingle("ann@mail.com"));
        }

        [Fact]
        public void Update_refuses_a_stale_edit_and_deletes_the_mailbox_on_status_300()
        {
            AddMailbox("ann@mail.com", "ann@mail.com");
            var original = DataHelper.Mailboxes.SelectSingle("ann@mail.com");
            var updated = DataHelper.Mailboxes.SelectSingle("ann@mail.com");
            updated.LastName = "Lee";
            // A fresh original and updated pair applies the edit and returns the stored row.
            Assert.Equal("Lee", DataHelper.Mailboxes.Update(original, updated).Data.LastName);

            updated.ProvisioningStatus = 300;
            // original is stale after the previous update, so the call is refused. The 300 is not
            // acted on, the mailbox stays, and Data shows the current last name.
            var stale = DataHelper.Mailboxes.Update(original, updated);
            Assert.True(stale.HadErrors);
            Assert.Equal("Lee", stale.Data.LastName);
            Assert.NotNull(DataHelper.Mailboxes.SelectSingle("ann@mail.com"));

            // With a freshly read original, status 300 deletes the row: there is no error and Data
            // is null because nothing is left.
            var removal = DataHelper.Mailboxes.Update(DataHelper.Mailboxes.SelectSingle("ann@mail.com"), updated);
            Assert.False(removal.HadErrors);
            Assert.Null(removal.Data);
            Assert.Null(DataHelper.Mailboxes.SelectSingle("ann@mail.com"));
        }
    }
}
