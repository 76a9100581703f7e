/*
 * Domain records are read and written here: a paged search filtered by keywords and vendor, a
 * lookup of alias and web-forward domains under a parent, an update that copies edited values onto
 * the stored row, and a lookup by the domain part of an email address. The update and email lookup
 * methods log failures and return null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Melvimex.ExtensionMethods;
namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static partial class Domains
        {
            /// <summary>
            /// Used for ExtDirect data grids that also need to support search
            /// </summary>
            /// <param name="skip"></param>
            /// <param name="take"></param>
            /// <param name="vendorID"></param>
            /// <param name="keywords"></param>
            /// <returns></returns>
            public static ListResponse<Domain> Select(int skip, int take, long? vendorID, params string[] keywords)
            {
                ListResponse<Domain> response = new ListResponse<Domain>();

                // All domains are loaded into memory by ToList, so the filters run in LINQ to
                // Objects. Null or empty keywords match every row. Otherwise every keyword must
                // appear, case-sensitively, in the same single field: owner ID, domain name or
                // parent domain name.
                var dbItems = DataHelper
                    .GetDbContext()
                    .Domains
                    .Select(d=>d)
                    .ToList()
                    .AsQueryable()
                    .Where(d => keywords == null || keywords.Length == 0 || (d.OwnedByMemberID != null && keywords.All(s => d.OwnedByMemberID.Contains(s))) || keywords.All(s => d.DomainName.Contains(s)) || (d.ParentDomainName != null && keywords.All(s => d.ParentDomainName.Contains(s))))
                    .Where(d => vendorID == null || d.VendorID == vendorID);

                // The count is taken after filtering but before paging, so it is the grid total.
                // For example, 45 matches with skip 40 and take 20 give 5 items and TotalRecords
                // 45.
                response.TotalRecords = dbItems.Count();

                response.Items = dbItems
                    .Skip(skip)
                    .Take(take)
                    .ToList();

                return response;
            }

            public static List<Domain> GetAliasedDomainsForDomain(string domainName)
            {
                // This filter runs in the database query. It returns only alias or web-forward
                // domains whose parent is the given name.
                var dbItems = DataHelper.GetDbContext()
                    .Domains
                    .Where(d => (d.DomainType == (int)DomainType.Alias || 
                                    d.DomainType == (int)DomainType.WebForward) && 
                                    d.ParentDomainName == domainName);

                return dbItems.ToList();
            }

            /// <summary>
            /// Updates a domain in the database
            /// </summary>
            /// <param name="item"></param>
            /// <returns></returns>
            public static Domain UpdateDomain(Domain item)
            {
                try
                {
                    if (string.IsNullOrEmpty(item.LookupName))
                    {
                        log.Debug("UpdateDomain: LookupName is null, generating from domain name..");

                        // The lookup name is the text before the first dot, so "example.com" gives
                        // "example". A name with no dot makes IndexOf return -1, Substring then
                        // throws, and the catch below returns null.
                        item.LookupName = item.DomainName.Substring(0, item.DomainName.IndexOf('.'));

                        log.Debug("UpdateDomain: DomainName - " + item.DomainName + ", LookupName - " + item.LookupName);
                    }

                    // Recalculate some properties before updating
                    BusinessRuleHelper.ProcessDomain(item);

                    var dbContext = DataHelper.GetDbContext();

                    // Get the original item
                    var originalItem = dbContext.Domains.Single(o => o.DomainName == item.DomainName);

                    // Update item in the database
                    originalItem.CopyPropertiesFrom(item, new[] { "DomainName", "Mailboxes", "AllProperties" });

                    // Submit changes
                    dbContext.SubmitChanges();

                    return originalItem;
                }
                catch (Exception ex)
                {
                    log.Error(ex.ToString(), "UpdateDomainInQueue");
                    // Callers must treat null as a failed update.
                    return null;
                }
            }

            /// <summary>
            /// Gets an instance of Zalnorex.Database.Domain for the supplied emailAddress
            /// </summary>
            /// <param name="emailAddress"></param>
            /// <returns></returns>
            public static Domain GetDomainByEmailAddress(string emailAddress)
            {
                try
                {
                    if (string.IsNullOrEmpty(emailAddress))
                        return null;

                    var results = emailAddress.Split(new[] { "@" }, StringSplitOptions.RemoveEmptyEntries);
                    if (results.Length != 2)
                        return null;

                    var domainName = results[1];
                    return SelectSingle(domainName);
                }
                catch (Exception ex)
                {
                    log.Debug(ex.Message, "GetDomainByEmailAddress");
                    return null;
                }
            }
        }
    }
}
