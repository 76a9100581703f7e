/*
 * Tests email templates and messages through DataHelper.Email and the send queue through
 * DataHelper.Queues. Message inserts a message with fixed addresses and text. Each test varies
 * only the member, the subject, the sent and failed flags and the retry delay. The queue test then
 * checks which of those rows are handed out for sending.
 */
using System;
using System.Linq;
using Xunit;

namespace Zalnorex.Database.Tests
{
    public class EmailTests : DatabaseTest
    {
        /// <summary>
        /// Returns the object InsertEmailMessage gives back, so the caller can read its new ID.
        /// </summary>
        static EmailMessage Message(string memberID, string subject, bool sent = false, bool failed = false, DateTime? delay = null)
        {
            return DataHelper.Email.InsertEmailMessage(new EmailMessage
            {
                MemberID = memberID, Description = "Welcome", DateCreated = DateTime.Now, To = memberID, From = "info@zalnorex.com",
                ReplyTo = "info@zalnorex.com", Subject = subject, Body = "Hello", HasBeenSent = sent, SendFailed = failed, DelayRetryUntilTimestamp = delay
            });
        }

        [Fact]
        public void Email_templates_and_messages_are_stored_found_and_updated()
        {
            var template = DataHelper.Email.InsertEmailTemplate(new EmailTemplate { Title = "Welcome" });
            DataHelper.Email.InsertEmailTemplate(new EmailTemplate { Title = "Renewal" });
            Assert.Equal(2, DataHelper.Email.GetEmailTemplates().Count);

            template.Title = "Hello";
            Assert.Equal("Hello", DataHelper.Email.UpdateEmailTemplate(template).Title);
            Assert.Equal(template.ID, DataHelper.Email.GetEmailTemplateByTitle("Hello").ID);
            // After the rename, the old title no longer finds the template.
            Assert.Null(DataHelper.Email.GetEmailTemplateByTitle("Welcome"));

            AddMember("ann@shop.com");
            var message = Message("ann@shop.com", "Welcome");
            Assert.True(message.ID > 0);
            message.HasBeenSent = true;
            message.MemberID = "bob@shop.com";
            // Both the sent flag and the member ID are changed before the update.
            DataHelper.Email.UpdateEmailMessage(message);
            var stored = DataHelper.GetDbContext().EmailMessages.Single();
            Assert.True(stored.HasBeenSent);
            // The stored row takes the sent flag but keeps the original member ID. A message's
            // member is not changed by UpdateEmailMessage.
            Assert.Equal("ann@shop.com", stored.MemberID);
        }

        [Fact]
        public void GetQueuedEmailMessages_takes_unsent_undelayed_messages_of_provisioned_mailboxes_up_to_maxResults()
        {
            AddMember("ann@shop.com");
            AddMember("bob@shop.com");
            AddDomain("shop.com", "ann@shop.com");
            AddMailbox("ann@shop.com", "ann@shop.com", 100);
            // ann's mailbox has status 100 and bob's has 0, which makes bob's message the
            // unprovisioned case.
            AddMailbox("bob@shop.com", "bob@shop.com", 0);
            Message("ann@shop.com", "queued");
            Message("ann@shop.com", "retry", delay: DateTime.Now.AddMinutes(-5));
            Message("ann@shop.com", "later", delay: DateTime.Now.AddMinutes(5));
            Message("ann@shop.com", "sent", sent: true);
            Message("ann@shop.com", "failed", failed: true);
            Message("bob@shop.com", "unprovisioned");

            // "queued" has no delay and "retry" has a delay already past, so both are taken.
            // "later" has a delay still ahead, "sent" and "failed" carry their flags, and bob's
            // mailbox is unprovisioned. With 0 nothing is capped.
            Assert.Equal(new[] { "queued", "retry" }, DataHelper.Queues.GetQueuedEmailMessages(0).Select(m => m.Subject));
            // A maxResults of 1 keeps one of the two eligible messages.
            Assert.Single(DataHelper.Queues.GetQueuedEmailMessages(1));
        }
    }
}
