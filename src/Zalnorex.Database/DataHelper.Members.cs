/*
 * Manages member accounts and reads their mail data through contexts obtained from GetDbContext.
 * InsertMember validates a new member before inserting it, using MemberIDAvailable for the ID
 * check. Delete removes a member and then, in a second submit, the domains it owns.
 * GetMultiboxesByMember lists a member's multiboxes and fills each with a light mailbox list from
 * GetMultiboxMailboxes. Error handling differs per method: some return false or null,
 * GetMemberByID and MemberIDAvailable log and rethrow, and the multibox readers have no handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Zalnorex.Data.Provisioning;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class Members
        {
            public static Boolean Delete(String memberID)
            {
                log.Debug("Deleting member account: " + memberID);

                try
                {
                    ZalnorexDataContext db = GetDbContext();
                    // A missing member returns false before anything is deleted.
                    Member member = db.Members.Where(m => m.MemberID == memberID).FirstOrDefault();

                    if (member == null)
                    {
                        log.Error("Member not found, aborting..");
                        return false;
                    }

                    // The member row is submitted on its own before the domains are looked up, so
                    // the domain deletion runs as a separate submit.
                    db.Members.DeleteOnSubmit(member);
                    db.SubmitChanges();

                    log.Debug("Member deleted");

                    // Delete remaining domains, these are no longer active domains.
                    var domains = db.Domains.Where(d => d.OwnedByMemberID == memberID);
                    // Count() runs a query each time it is called, twice here, before
                    // DeleteAllOnSubmit removes every domain owned by this member.
                    if (domains != null && domains.Count() > 0)
                    {
                        log.Debug("Deleting " + domains.Count() + " domains associated with memberID: " + memberID);

                        db.Domains.DeleteAllOnSubmit(domains);
                        db.SubmitChanges();
                    }

                    log.Debug("Delete member successful");

                    return true;
                }
                catch (Exception ex)
                {
                    log.Error("Error deleting member account: " + memberID);
                    log.Error(ex);
                    return false;
                }
            }

            public static Member GetMemberByID(string memberID)
            {
                try
                {
                    ZalnorexDataContext db = GetDbContext();
                    // SingleOrDefault returns null when no member matches and throws if more than
                    // one does. That exception is logged and rethrown to the caller.
                    return db.Members.SingleOrDefault(o => o.MemberID == memberID);
                }
                catch (Exception ex)
                {
                    log.Error(ex.ToString(), "GetMemberByID");
                    throw;
                }
            }

            /// <summary>
            /// Returns a list of Multiboxes with all associated Mailboxes
            /// </summary>
            /// <param name="memberID"></param>
            /// <returns></returns>
            public static List<Multibox> GetMultiboxesByMember(string memberID)
            {
                ZalnorexDataContext db = GetDbContext();

                var result = db.Multiboxes.Where(m => m.MemberID == memberID)
                                          .OrderBy(m => m.DomainName);

                // Makes one extra mailbox query per multibox. Exceptions are not caught here and
                // reach the caller.
                foreach (Multibox mb in result)
                    mb.MailboxInfos = GetMultiboxMailboxes(mb.ID);

                return result.ToList();
            }

            /// <summary>
            /// Gets the mailboxes that are associated with a multibox.
            /// This method is lightweight and does not query for other data associated with a multibox or mailbox.
            /// In particular, for each mailbox this method returns a MailboxInfo with only the properties { FirstName, LastName, EmailAddress, Status }
            /// </summary>
            /// <param name="multiboxID"></param>
            /// <returns></returns>
            internal static List<MailboxInfo> GetMultiboxMailboxes(long multiboxID)
            {
                List<MailboxInfo> infos = new List<MailboxInfo>();
                ZalnorexDataContext db = GetDbContext();

                // Only four fields are copied into each MailboxInfo, with the stored numeric
                // status cast to ProvisioningStatus. A multibox with no mailboxes yields an empty
                // list.
                var mailboxes = db.Mailboxes.Where(m => m.MultiboxID == multiboxID)
                                            .OrderBy(m => m.EmailAddress);
                foreach (Mailbox mb in mailboxes)
                {
                    MailboxInfo mbInfo = new MailboxInfo();
                    mbInfo.FirstName = mb.FirstName;
                    mbInfo.LastName = mb.LastName;
                    mbInfo.EmailAddress = mb.EmailAddress;
                    mbInfo.Status = (ProvisioningStatus)mb.ProvisioningStatus;

                    infos.Add(mbInfo);
                }

                return infos;
            }

            public static Member InsertMember(Member member)
            {
                try
                {
                    if (member == null)
                    {
                        log.Debug("InsertMember: Null data provided, aborting");
                        return null;
                    }
                    
                    log.Debug("Inserting Member: " + member.MemberID);

                    // MemberIDAvailable rejects IDs that are taken and IDs outside 4 to 100
                    // characters. Any exception it rethrows is caught below, so InsertMember
                    // returns null in every failing case.
                    if (!MemberIDAvailable(member.MemberID))
                    {
                        log.Debug("InsertMember: The member ID '" + member.MemberID + "' is already registered, aborting");
                        return null;
                    }

                    // Length bounds are inclusive: a 5-character password is rejected, while 6 and
                    // 20 pass. A null password throws and ends in the catch, giving null.
                    if (member.Password.Length < 6 || member.Password.Length > 20)
                    {
                        log.Debug("InsertMember: The member password is invalid, aborting");
                        return null;
                    }

                    // JoinedDate uses local server time and LanguageCode comes from
                    // ServiceSettings, both overwriting whatever the caller set.
                    member.JoinedDate = DateTime.Now;
                    member.LanguageCode = ServiceSettings.LanguageCode;

                    ZalnorexDataContext db = GetDbContext();
                    db.Members.InsertOnSubmit(member);
                    db.SubmitChanges();

                    // Returns the caller's own instance, now carrying the JoinedDate and
                    // LanguageCode set above.
                    return member;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged at Debug level only and reported as null, the same as
                    // a validation failure.
                    log.Debug(ex.ToString(), "InsertMember");
                    return null;
                }
            }

            public static Boolean MemberIDAvailable(string memberID)
            {
                log.Debug("Checking if MemberIDAvailable: " + memberID);
                try
                {
                    // For example, "abc" has 3 characters and returns false without querying; null
                    // or empty IDs also return false.
                    if(String.IsNullOrEmpty(memberID) || memberID.Length < 4 || memberID.Length > 100)
                    {
                        log.Debug("MemberIDAvailable: Member data missing or invalid, aborting (MemberID: " + memberID + ")");
                        return false;
                    }

                    ZalnorexDataContext db = GetDbContext();

                    var result = db.Members.Where(r => r.MemberID == memberID);
                    log.Debug("MemberIDAvailable: lookup data returned: " + result);

                    // True only when no member row has this exact ID. Database errors are logged
                    // and rethrown rather than reported as unavailable.
                    return result == null || result.Count() == 0;
                }
                catch (Exception ex)
                {
                    log.Error(ex.ToString(), "MemberIDAvailable");
                    throw;
                }
            }
        }
    }
}
