/*
 * Tests DataHelper.CleanupFailedMailboxes, which takes an age in minutes and a preview flag and
 * returns the member IDs it deleted and those it kept. Every member signs up with one mailbox on
 * the ownerless domain free.com added in the constructor. Age, payment and provisioning status
 * decide which sign-ups count as failed.
 */
using System;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class CleanupTests : DatabaseTest
    {
        public CleanupTests()
        {
            AddDomain("free.com", null);
        }

        /// <summary>
        /// RegisteredDate is set minutesAgo minutes in the past; status defaults to 0, the state
        /// the cleanup acts on.
        /// </summary>
        private static void SignUp(string address, int minutesAgo, bool paid = false, int status = 0)
        {
            AddMember(address);
            DataHelper.Mailboxes.InsertMailbox(new Mailbox
            {
                EmailAddress = address, DomainName = "free.com", OwnedByMemberID = address, OwnedByMemberName = "Ann Lee", IsPaidAccount = paid,
                CreatedTimestamp = DateTime.Now, RegisteredDate = DateTime.Now.AddMinutes(-minutesAgo), ProvisioningStatus = status
            });
        }

        [Fact]
        public void CleanupFailedMailboxes_deletes_members_whose_unpaid_sign_up_failed_long_enough_ago()
        {
            SignUp("old@free.com", 120);
            SignUp("new@free.com", 5);
            SignUp("paid@free.com", 120, paid: true);
            SignUp("live@free.com", 120, status: 100);

            // With a 60-minute limit only old qualifies: new is 5 minutes old, paid is a paid
            // account and live has status 100.
            var result = DataHelper.CleanupFailedMailboxes(60, false);

            Assert.Equal(new[] { "old@free.com" }, result.Deleted);
            Assert.Empty(result.NotDeleted);
            Assert.Null(DataHelper.Members.GetMemberByID("old@free.com"));
            Assert.Null(DataHelper.Mailboxes.SelectSingle("old@free.com"));
            foreach (var kept in new[] { "new@free.com", "paid@free.com", "live@free.com" })
                Assert.NotNull(DataHelper.Members.GetMemberByID(kept));
        }

        [Fact]
        public void CleanupFailedMailboxes_preview_deletes_nothing_and_a_member_with_more_mailboxes_stays()
        {
            SignUp("old@free.com", 120);
            SignUp("busy@free.com", 90);
            // busy is old enough at 90 minutes but owns this second mailbox, so it is reported in
            // NotDeleted.
            AddMailbox("second@free.com", "busy@free.com");

            // true previews: both lists are filled, yet old still exists afterwards.
            var preview = DataHelper.CleanupFailedMailboxes(60, true);
            Assert.Equal(new[] { "old@free.com" }, preview.Deleted);
            Assert.Equal(new[] { "busy@free.com" }, preview.NotDeleted);
            Assert.NotNull(DataHelper.Members.GetMemberByID("old@free.com"));

            DataHelper.CleanupFailedMailboxes(60, false);
            Assert.Null(DataHelper.Members.GetMemberByID("old@free.com"));
            Assert.NotNull(DataHelper.Members.GetMemberByID("busy@free.com"));
            Assert.NotNull(DataHelper.Mailboxes.SelectSingle("busy@free.com"));
        }
    }
}
