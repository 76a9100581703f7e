/*
 * Groups small lookups: a member's stored credit card, which can be read, deleted or set; the list
 * of enabled countries; and a check of web service credentials against a user group. The card
 * methods find the row by member ID with FirstOrDefault, so only the first matching row is read,
 * deleted or changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class Utils
        {
            public static MemberCreditCard GetMemberCreditCard(string memberID)
            {
                ZalnorexDataContext c = GetDbContext();
                MemberCreditCard card = c.MemberCreditCards.FirstOrDefault(cc => cc.MemberID == memberID);
                return card;
            }


            public static void DeleteMemberCreditCard(string memberID)
            {
                ZalnorexDataContext c = GetDbContext();
                MemberCreditCard card = c.MemberCreditCards.FirstOrDefault(cc => cc.MemberID == memberID);
                // When the member has no card, nothing is deleted and nothing is submitted.
                if (card != null)
                {
                    c.MemberCreditCards.DeleteOnSubmit(card);
                    c.SubmitChanges();
                }
            }

            public static MemberCreditCard SetMemberCreditCard(string memberID, MemberCreditCard cc)
            {
                ZalnorexDataContext c = GetDbContext();
                MemberCreditCard card = c.MemberCreditCards.FirstOrDefault(cc1 => cc1.MemberID == memberID);

                // When the member has no card, the passed card is inserted; otherwise the stored
                // card's fields are overwritten. CVV2 is cleared on both paths, so this method
                // never saves it. The method returns cc, which on the update path is the argument
                // and not the stored row.
                if (card == null)
                {
                    cc.MemberID = memberID;
                    cc.CVV2 = null;
                    c.MemberCreditCards.InsertOnSubmit(cc);
                }
                else
                {
                    card.CardHolderName = cc.CardHolderName;
                    card.CardNumber = cc.CardNumber;
                    card.CardType = cc.CardType;
                    card.CVV2 = null;
                    card.ExpiryMonth = cc.ExpiryMonth;
                    card.ExpiryYear = cc.ExpiryYear;
                }

                c.SubmitChanges();

                return cc;
            }

            public static List<CountryInfo> GetCountryList()
            {
                try
                {
                    ZalnorexDataContext c = GetDbContext();
                    var q = from country in c.CountryInfos
                            where country.IsDisabled == false
                            orderby country.CountryName
                            select country;

                    log.Debug("GetWindowsLiveCountries: returning a list of " + q.Count() + " countries");

                    return q.ToList();
                }
                catch (Exception exc)
                {
                    log.Debug(exc.ToString(), "GetWindowsLiveCountries");
                    // On failure this returns an empty list, whereas the Email helpers return
                    // null.
                    return new List<CountryInfo>();
                }
            }

            public static bool LogonWebServiceUser(UserCredentials credentials, string groupName)
            {
                ZalnorexDataContext c = GetDbContext();
                // Returns true only when the username, password and group all equal those of a
                // stored row. Any mismatch, including the wrong group, gives false.
                WebServiceUser user = c.WebServiceUsers.FirstOrDefault(o => o.Username == credentials.Username &&
                    o.Password == credentials.Password && o.UserGroup == groupName);
                
                return user != null;
            }
        }
    }
}
