/*
 * Deletes mailboxes, and inserts, finds and updates multibox rows through the data context.
 * Deletion and insertion catch every exception, log it at debug level and report failure as false
 * or null. The lookups and the update return null when no row matches.
 */
using System;
using System.Linq;
using Melvimex.ExtensionMethods;
using Zalnorex.Data;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class Mailboxes
        {
            public static bool DeleteMailbox(Mailbox mailbox)
            {
                try
                {
                    using (var db = GetDbContext())
                    {
                        // Single throws when no mailbox, or more than one, has this address, and
                        // the catch below turns that into false.
                        var o = (from item in db.Mailboxes where item.EmailAddress == mailbox.EmailAddress select item).Single();
                        db.Mailboxes.DeleteOnSubmit(o);
                        db.SubmitChanges();
                        return true;
                    }
                }
                catch(Exception ex)
                {
                    // The exception is logged at debug level under the method name, and the caller
                    // only sees false.
                    log.Debug(ex.ToString(), "DeleteMailbox");
                    return false;
                }
            }

            public static Multibox InsertMultibox(Multibox item)
            {
                try
                {
                    log.Debug("Inserting Multibox: " + item.ToPropertiesString());
                    var ctx = GetDbContext();
                    ctx.Multiboxes.InsertOnSubmit(item);
                    ctx.SubmitChanges();
                    log.Debug("Multibox Inserted: " + item.DomainName);
                    return item;
                }
                catch(Exception ex)
                {
                    log.Debug(ex.ToString(), "InsertMultibox");
                    // Null tells the caller that the insert failed; the exception itself is only
                    // logged.
                    return null;
                }
            }
            public static Multibox SelectMultibox(long id)
            {
                ZalnorexDataContext ctx = GetDbContext();
                // FirstOrDefault gives null for an unknown ID instead of throwing.
                return (from m in ctx.Multiboxes where m.ID == id select m).FirstOrDefault();
            }
            public static Multibox SelectMultibox(string domain)
            {
                ZalnorexDataContext ctx = GetDbContext();
                return (from m in ctx.Multiboxes where m.DomainName == domain select m).FirstOrDefault();
            }
            public static Multibox UpdateMultibox(Multibox box)
            {
                ZalnorexDataContext ctx = GetDbContext();
                Multibox o = (from m in ctx.Multiboxes where m.ID == box.ID select m).FirstOrDefault();
                // When no row has box.ID, nothing is copied or submitted and null is returned.
                if (o != null)
                {
                    o.CopyPropertiesFrom(box, "ID", "MailboxInfos", "Member");
                    ctx.SubmitChanges();
                }
                return o;
            }
        }
    }
}
