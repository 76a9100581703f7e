/*
 * Tests multiboxes through DataHelper.Mailboxes and DataHelper.Members: insert, lookup by ID and
 * by domain, update, and listing a member's multiboxes each with its mailboxes. A mailbox joins a
 * multibox through MultiboxID. The listing turns each mailbox's stored status into the
 * ProvisioningStatus enum.
 */
using System;
using System.Linq;
using Xunit;
using Zalnorex.Data.Provisioning;

namespace Zalnorex.Database.Tests
{
    public class MultiboxTests : DatabaseTest
    {
        [Fact]
        public void Multiboxes_are_inserted_selected_by_id_and_domain_and_updated()
        {
            // No member or domain row exists for team.com, yet the insert succeeds and sets an ID.
            var box = DataHelper.Mailboxes.InsertMultibox(new Multibox { DomainName = "team.com", MemberID = "ann@team.com" });
            Assert.True(box.ID > 0);
            Assert.Equal("team.com", DataHelper.Mailboxes.SelectMultibox(box.ID).DomainName);
            Assert.Equal(box.ID, DataHelper.Mailboxes.SelectMultibox("team.com").ID);

            box.DomainName = "crew.com";
            Assert.Equal("crew.com", DataHelper.Mailboxes.UpdateMultibox(box).DomainName);
            // After the update the new domain finds the same multibox and the old domain finds
            // none.
            Assert.Equal(box.ID, DataHelper.Mailboxes.SelectMultibox("crew.com").ID);
            Assert.Null(DataHelper.Mailboxes.SelectMultibox("team.com"));
            // An ID with no stored row gives null.
            Assert.Null(DataHelper.Mailboxes.UpdateMultibox(new Multibox { ID = box.ID + 1, DomainName = "x.com", MemberID = "x@x.com" }));
        }

        [Fact]
        public void GetMultiboxesByMember_returns_the_members_multiboxes_by_domain_each_with_its_mailboxes()
        {
            AddMember("ann@zed.com");
            AddDomain("zed.com", null);
            var zed = DataHelper.Mailboxes.InsertMultibox(new Multibox { DomainName = "zed.com", MemberID = "ann@zed.com" });
            DataHelper.Mailboxes.InsertMultibox(new Multibox { DomainName = "abc.com", MemberID = "ann@zed.com" });
            DataHelper.Mailboxes.InsertMultibox(new Multibox { DomainName = "bob.com", MemberID = "bob@zed.com" });
            // sue is inserted before ann and given status 100, while ann gets 0. This lets the
            // test check both the ordering and the status mapping below.
            foreach (var address in new[] { "sue@zed.com", "ann@zed.com" })
            {
                DataHelper.Mailboxes.InsertMailbox(new Mailbox
                {
                    EmailAddress = address, DomainName = "zed.com", OwnedByMemberID = "ann@zed.com", OwnedByMemberName = "Ann Lee", MultiboxID = zed.ID,
                    CreatedTimestamp = DateTime.Now, ProvisioningStatus = address == "sue@zed.com" ? 100 : 0
                });
            }

            var boxes = DataHelper.Members.GetMultiboxesByMember("ann@zed.com");
            // bob's multibox is left out. The result is sorted by domain, so abc.com comes before
            // zed.com even though zed.com was inserted first.
            Assert.Equal(new[] { "abc.com", "zed.com" }, boxes.Select(b => b.DomainName));
            // abc.com has no mailboxes and gets an empty list, not null.
            Assert.Empty(boxes[0].MailboxInfos);
            // Mailboxes are listed by address, so ann comes before sue.
            Assert.Equal(new[] { "ann@zed.com", "sue@zed.com" }, boxes[1].MailboxInfos.Select(i => i.EmailAddress));
            // sue's stored status 100 reads back as Provisioned.
            Assert.Equal(ProvisioningStatus.Provisioned, boxes[1].MailboxInfos[1].Status);
        }
    }
}
