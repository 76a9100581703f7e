// Stand-in for the maker's EasySales.Accounts service, which can't be had: it holds the accounts it is given
// and hands back a member's account (with its vendor), or null for a member it doesn't know.
using System.Collections.Generic;

namespace EasySales.Accounts
{
    public class AccountInfo
    {
        public string MemberID { get; set; }
        public long VendorID { get; set; }
    }

    public static class AccountHelper
    {
        static readonly Dictionary<string, AccountInfo> accounts = new Dictionary<string, AccountInfo>();

        public static void AddAccount(AccountInfo account)
        {
            accounts[account.MemberID] = account;
        }

        public static AccountInfo GetAccount(string memberID)
        {
            AccountInfo account;
            return memberID != null && accounts.TryGetValue(memberID, out account) ? account : null;
        }
    }
}
