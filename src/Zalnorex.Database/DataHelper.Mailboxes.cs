using System;
using System.Data;
using System.Linq;
using Melvimex.ExtensionMethods;

using Zalnorex.Data;
using Zalnorex.Data.Provisioning;
namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class Mailboxes
        {
            /// <summary>
            /// Basic select to support the BufferedJsonStore
            /// </summary>
            /// <param name="skip"></param>
            /// <param name="take"></param>
            /// <returns></returns>
            public static ListResponse<Mailbox> Select(int skip, int take)
            {
                ListResponse<Mailbox> response = new ListResponse<Mailbox>();

                // Count and page run as two separate database queries against the same unfiltered
                // set.
                var dbItems = DataHelper
                    .GetDbContext()
                    .Mailboxes
                    .Select(d => d);

                response.TotalRecords = dbItems.Count();
                response.Items = dbItems
                    .Skip(skip)
                    .Take(take)
                    .ToList();

                return response;
            }

            public static Mailbox SelectSingle(string emailAddress)
            {
                // FirstOrDefault gives null when no mailbox has this address.
                var dbItems = DataHelper.GetDbContext().Mailboxes.Where(m => m.EmailAddress == emailAddress);

                return dbItems.FirstOrDefault();
            }

            /// <summary>
            /// Updates a mailbox in the database
            /// </summary>
            /// <param name="original"></param>
            /// <param name="updated"></param>
            /// <returns></returns>
            public static UpdateDatabaseInfo<Mailbox> Update(Mailbox original, Mailbox updated)
            {
                // Create the data context
                var dbContext = GetDbContext();

                // Get the original item
                var originalDbItem = dbContext.Mailboxes.Single(o => o.EmailAddress == original.EmailAddress);

                // Determine whether the record has change since the user last loaded it for viewing
                if (originalDbItem.ToPropertiesString() != original.ToPropertiesString())
                {
                    // The stored copy is returned with the message so the caller can reload it.
                    // Any property that differs in ToPropertiesString counts as a change.
                    return new UpdateDatabaseInfo<Mailbox>("The mailbox data has changed since you began editing, please try again", originalDbItem);
                }

                // Delete the mailbox if its provisioning status has been set to 300
                if (updated.ProvisioningStatus == (int)ProvisioningStatus.Delete)
                {
                    // Deletion happens before the business rules run, so a mailbox being deleted
                    // is never processed or copied onto.
                    dbContext.Mailboxes.DeleteOnSubmit(originalDbItem);
                    dbContext.SubmitChanges();

                    // No mailbox is passed back, since the row is gone.
                    return new UpdateDatabaseInfo<Mailbox>();
                }

                // Recalculate some properties before updating
                BusinessRuleHelper.ProcessMailbox(updated);

                // Update item in the database
                originalDbItem.CopyPropertiesFrom(updated, new[] { "EmailAddress", "Domain", "MailboxReferrals", "Member" });

                // Submit changes
                dbContext.SubmitChanges();

                // Run a second query to return the updated data (may have been updated during BusinessRuleHelper.ProcessMailbox)
                return new UpdateDatabaseInfo<Mailbox>(dbContext
                    .Mailboxes
                        .Single(o => o.EmailAddress == updated.EmailAddress));
            }
          

            /// <summary>
            /// Used for ExtDirect data grids that also need to support search
            /// </summary>
            /// <param name="skip"></param>
            /// <param name="take"></param>
            /// <param name="vendorID"></param>
            /// <param name="keywords"></param>
            /// <returns></returns>
            public static ListResponse<Mailbox> Select(
                int skip, 
                int take,           
                long? vendorID,
                params string[] keywords)
            {
                ListResponse<Mailbox> response = new ListResponse<Mailbox>();

                // All mailboxes are loaded with ToList, so filtering happens in memory with
                // case-sensitive Contains. Unlike the domain search, one keyword matching the
                // address, member ID or member name is enough. The vendor check reads each
                // mailbox's Domain association.
                var dbItems = DataHelper
                    .GetDbContext()
                    .Mailboxes
                    .Select(d => d)
                    .ToList()
                    .Where(d =>
                        keywords.Length == 0 || 
                        keywords.Any(s=>d.EmailAddress.Contains(s)) || 
                        keywords.Any(s=>d.OwnedByMemberID.Contains(s)) || 
                        keywords.Any(s=>d.OwnedByMemberName.Contains(s)))
                    .Where(d => vendorID == null || d.Domain.VendorID == vendorID);

                // Counted after filtering and before paging, giving the full match count for the
                // grid.
                response.TotalRecords = dbItems.Count();

                response.Items = dbItems
                    .Skip(skip)
                    .Take(take)
                    .ToList();

                return response;
            }

            public static Mailbox InsertMailbox(Mailbox item)
            {
                try
                {
                    log.Debug("Inserting Mailbox: " + item.EmailAddress);

                    // Rules run before the insert so their calculated values are stored with the
                    // new row.
                    BusinessRuleHelper.ProcessMailbox(item);

                    var dbContext = DataHelper.GetDbContext();

                    // Insert the new item
                    dbContext.Mailboxes.InsertOnSubmit(item);

                    // Submit changes
                    dbContext.SubmitChanges();

                    log.Debug("Mailbox Inserted: " + item.EmailAddress);

                    return item;
                }
                catch (Exception ex)
                {
                    // Any failure is logged at debug level only and returns null, so callers must
                    // check the result.
                    log.Debug(ex.ToString(), "InsertMailbox");
                    return null;
                }
            }

            /// <summary>
            /// Updates a mailbox in the database
            /// </summary>
            /// <param name="item"></param>
            /// <returns></returns>
            public static Mailbox UpdateMailbox(Mailbox item)
            {
                try
                {
                    log.Debug("Updating mailbox: " + item.EmailAddress);

                    // Recalculate some properties before updating
                    BusinessRuleHelper.ProcessMailbox(item);

                    // Unlike Update, there is no concurrency check or delete handling here, so the
                    // stored row is overwritten outright. Single throws when no row has this
                    // address, and that becomes a null return.
                    var dbContext = DataHelper.GetDbContext();

                    // Get the original item
                    var originalItem = dbContext.Mailboxes.Single(o => o.EmailAddress == item.EmailAddress);

                    // Update item in the database
                    originalItem.CopyPropertiesFrom(item, new[] { "EmailAddress", "MailboxReferrals", "Member", "Domain", "AllProperties" });

                    // Submit changes
                    dbContext.SubmitChanges();

                    log.Debug("Mailbox updated");

                    return originalItem;
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "UpdateMailbox");
                    return null;
                }
            }
        }
    }
}
