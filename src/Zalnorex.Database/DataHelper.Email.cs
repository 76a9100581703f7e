/*
 * Stores email templates and messages, and turns every failure into a logged null result instead
 * of an exception. Templates are fetched by title or all at once, inserted, or updated by ID.
 * Messages are inserted or updated by ID. The update methods load the stored row, copy values from
 * the passed object onto it and save. They return the stored row, not the argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class Email
        {
            public static EmailTemplate GetEmailTemplateByTitle(string title)
            {
                try
                {
                    ZalnorexDataContext c = GetDbContext();
                    // Single throws when no template or more than one has this title. The catch
                    // below turns both cases into null, so a caller cannot tell a missing title
                    // from a duplicate one.
                    var q = c.EmailTemplates.Single(o => o.Title == title);
                    return q;
                }
                catch (Exception exc)
                {
                    log.Debug(exc.ToString(), "GetEmailTemplateByTitle");
                    return null;
                }
            }

            public static EmailMessage InsertEmailMessage(EmailMessage message)
            {
                try
                {
                    ZalnorexDataContext c = GetDbContext();
                    c.EmailMessages.InsertOnSubmit(message);
                    c.SubmitChanges();
                    return message;
                }
                catch (Exception exc)
                {
                    log.Debug(exc.ToString(), "InsertEmailMessage");
                    return null;
                }
            }

            public static List<EmailTemplate> GetEmailTemplates()
            {
                try
                {
                    ZalnorexDataContext c = GetDbContext();
                    var q = from o in c.EmailTemplates
                            select o;

                    // When the query fails the method returns null, not an empty list. An empty
                    // table gives an empty list.
                    return q.ToList();
                }
                catch (Exception exc)
                {
                    log.Debug(exc.ToString(), "GetEmailTemplates");
                    return null;
                }
            }

            public static EmailTemplate InsertEmailTemplate(EmailTemplate template)
            {
                try
                {
                    ZalnorexDataContext c = GetDbContext();
                    c.EmailTemplates.InsertOnSubmit(template);
                    c.SubmitChanges();
                    return template;
                }
                catch (Exception exc)
                {
                    log.Debug(exc.ToString(), "InsertEmailTemplate");
                    return null;
                }
            }

            public static EmailTemplate UpdateEmailTemplate(EmailTemplate template)
            {
                try
                {
                    ZalnorexDataContext c = GetDbContext();
                    // template.ID chooses the row to change. An ID with no matching row makes
                    // Single throw, and the method then returns null without saving.
                    var q = c.EmailTemplates.Single(o => o.ID == template.ID);
                    q.CopyPropertiesFrom(template, "ID", "AllProperties");
                    c.SubmitChanges();
                    return q;
                }
                catch (Exception exc)
                {
                    log.Debug(exc.ToString(), "UpdateEmailTemplate");
                    return null;
                }
            }

            public static EmailMessage UpdateEmailMessage(EmailMessage message)
            {
                try
                {
                    ZalnorexDataContext c = GetDbContext();
                    var q = c.EmailMessages.Single(o => o.ID == message.ID);
                    q.CopyPropertiesFrom(message, "ID", "MemberID", "AllProperties");
                    c.SubmitChanges();
                    return q;
                }
                catch (Exception exc)
                {
                    // If the copy or SubmitChanges throws, nothing is saved. The exception is only
                    // logged at Debug level and null is returned.
                    log.Debug(exc.ToString(), "UpdateEmailMessage");
                    return null;
                }
            }
        }
    }
}
