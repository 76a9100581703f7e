/*
 * Queries and maintains website rows: paged and filtered listings, a live-sites report by date
 * range, a vendor and developer report, lookups by domain or ID, deletion, insertion and two
 * update paths. Several reads go through CompiledQueries, and the filtered listing and the report
 * apply their filters to the results of those compiled queries. Inserts and updates recompute the
 * master status value, master status text and status text from the site's status before they
 * submit, so each write made here refreshes those stored fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data.SqlClient;
using Zalnorex.Data;
using Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        public static class Websites
        {
            public static ListResponse<Website> Select(int skip, int take)
            {
                var response = new ListResponse<Website>();
                var ctx = GetDbContext();
                var query = from d in ctx.Websites
                            select d;
                // The total is counted over all websites before Skip and Take, so it reflects the
                // whole table and not just the page.
                response.TotalRecords = query.Count();
                response.Items = query.Skip(skip).Take(take).ToList();
                return response;
            }
            public static ListResponse<Website> Select(int skip, int take, long? vendorID, params string[] keywords)
            {
                // Delegates with no designer filter and no master-status filter.
                return Select(skip, take, vendorID, null, null, keywords);
            }
            public static ListResponse<Website> Select(int skip, int take, long? vendorID, long? designerID, int? masterStatus, params string[] keywords)
            {
                var response = new ListResponse<Website>();
                var ctx = GetDbContext();

                // Every website is loaded into memory first, so the filters below run as LINQ to
                // Objects and string Contains is case-sensitive.
                var all = CompiledQueries.GetAllWebsites.Invoke(ctx).ToList();
                // Each null filter argument is ignored. All keywords must appear in the same
                // field: with keywords "acme" and "web", a site matches if its company name
                // contains both, but not if "acme" is only in the company name and "web" only in
                // the domain. The ID is tested as six zero-padded digits, so ID 42 becomes
                // "000042" and the keyword "0042" matches.
                var query = from d in all
                            where
                                (designerID == null || d.DesignerID == designerID)
                                && (masterStatus == null || d.MasterStatusValue.Value == masterStatus)
                                && (keywords == null || keywords.Length == 0 ||
                                    (d.Member != null && d.Member.CompanyName != null && keywords.All(s => d.Member.CompanyName.Contains(s))) ||
                                    (d.Member != null && d.Member.FirstName != null && keywords.All(s => d.Member.FirstName.Contains(s))) ||
                                    (d.Member != null && d.Member.LastName != null && keywords.All(s => d.Member.LastName.Contains(s))) ||
                                    keywords.All(s => d.ID.ToString("000000").Contains(s)) ||
                                    keywords.All(s => d.MemberID.Contains(s)) ||
                                    keywords.All(s => d.DomainName.Contains(s))
                                )
                                && (vendorID == null || d.VendorID == vendorID)
                            select d;
                response.TotalRecords = query.Count();
                response.Items = query.Skip(skip).Take(take).ToList();
                return response;
            }
            public static List<Website> GetLiveWebsitesReport(DateTime startDate, DateTime endDate, int? accountID)
            {
                ZalnorexDataContext ctx = GetDbContext();
                // Both dates are inclusive, and sites with no LiveTimestamp are dropped. When
                // accountID is given, domains starting with "easylist." are kept whatever their
                // account. Other sites need the exact tag in XmlData; for example, accountID 7
                // looks for "<AccountID>7</AccountID>". Results come earliest go-live first.
                var query = (from w in ctx.Websites
                             where
                                ((w.LiveTimestamp != null)
                                        && (w.LiveTimestamp >= startDate && w.LiveTimestamp <= endDate))
                                && ((accountID==null) || 
                                    (w.DomainName.StartsWith("easylist.") || w.XmlData.Contains(string.Format("<AccountID>{0}</AccountID>", accountID))))
                             select w).OrderBy(w=>w.LiveTimestamp);

                return query.ToList();
            }
            public static WebsiteReportData GetWebsitesReport(long? vendorID, long? developerID)
            {
                ZalnorexDataContext ctx = DataHelper.GetDbContext();
                var q = CompiledQueries.GetAllWebsites.Invoke(ctx);

                // developerID is compared with DesignerID, and a null argument leaves its filter
                // off.
                var websites = (from d in q where (developerID == null || d.DesignerID == developerID) && (vendorID == null || d.VendorID == vendorID) select d).ToList();

                return new WebsiteReportData(websites);
            }
            public static Website SelectSingle(string domainName)
            {
                ZalnorexDataContext ctx = DataHelper.GetDbContext();
                var q = CompiledQueries.GetWebsiteByDomain.Invoke(ctx, domainName);
                return q;
            }
            public static bool Delete(string domainName)
            {
                ZalnorexDataContext ctx = DataHelper.GetDbContext();
                var website = (from d in ctx.Websites where d.DomainName == domainName select d).FirstOrDefault();
                // False means that no website has this domain and nothing was submitted.
                if (website == null) return false;
                else
                {
                    ctx.Websites.DeleteOnSubmit(website);
                    ctx.SubmitChanges();
                    return true;
                }
            }
            public static Website SelectByID(long id)
            {
                ZalnorexDataContext ctx = DataHelper.GetDbContext();
                var q = CompiledQueries.GetWebsiteByID.Invoke(ctx, id);
                return q;
            }
            public static Website Insert(Website website)
            {
                ZalnorexDataContext ctx = DataHelper.GetDbContext();
                // The derived status fields are computed from StatusValue and Status before the
                // insert, so they are saved in the same SubmitChanges.
                website.MasterStatusValue = (int)WebsiteDevelopmentData.GetMasterStatus(website.StatusValue);
                website.MasterStatusText = WebsiteDevelopmentData.GetMasterStatusText(WebsiteDevelopmentData.GetMasterStatus(website.StatusValue));
                website.StatusText = WebsiteDevelopmentData.GetStatusText(website.Status);
                ctx.Websites.InsertOnSubmit(website);
                ctx.SubmitChanges();
                return website;
            }
            public static UpdateDatabaseInfo<Website> Update(Website original, Website updated)
            {
                ZalnorexDataContext ctx = DataHelper.GetDbContext();
                // The stored row is fetched by the domain the caller began editing with.
                var website = CompiledQueries.GetWebsiteByDomain.Invoke(ctx, original.DomainName);
                if (website == null) return new UpdateDatabaseInfo<Website>("The website was not found", null);
                // This is an optimistic concurrency check: the stored row's property string must
                // equal the caller's pre-edit copy. If another edit has landed, the current row is
                // returned with a message and nothing is saved.
                if (website.ToPropertiesString() != original.ToPropertiesString())
                {
                    log.Debug("The website has changed since editing began..");
                    log.Debug("Original: " + original.ToPropertiesString());
                    log.Debug("Current: " + website.ToPropertiesString());
                    return new UpdateDatabaseInfo<Website>("The website data has changed since you began editing, please try again", website);
                }
                website.CopyPropertiesFrom(updated, "Member", "DevelopmentData", "ManagedHostingData1", "ManagedHostingData2", "SitebuilderData");
                // The status fields are recomputed after copying, so they follow the copied
                // StatusValue and Status.
                website.MasterStatusValue = (int)WebsiteDevelopmentData.GetMasterStatus(website.StatusValue);
                website.MasterStatusText = WebsiteDevelopmentData.GetMasterStatusText(WebsiteDevelopmentData.GetMasterStatus(website.StatusValue));
                website.StatusText = WebsiteDevelopmentData.GetStatusText(website.Status);
                ctx.SubmitChanges();

                // The row is re-read by the updated domain name, so a renamed site is returned
                // under its new domain.
                return new UpdateDatabaseInfo<Website>(CompiledQueries.GetWebsiteByDomain.Invoke(ctx, updated.DomainName));
            }
            /// <summary>
            /// Unlike the two-argument overload, this has no concurrency check: the row found by
            /// updated.DomainName is overwritten directly, so this path cannot change the domain.
            /// </summary>
            public static UpdateDatabaseInfo<Website> Update(Website updated)
            {
                ZalnorexDataContext ctx = DataHelper.GetDbContext();
                var website = CompiledQueries.GetWebsiteByDomain.Invoke(ctx, updated.DomainName);
                // The website comes back null, with a message, when no row has that domain.
                if (website == null) return new UpdateDatabaseInfo<Website>("The website was not found", null);
                website.CopyPropertiesFrom(updated, "Member", "DevelopmentData", "ManagedHostingData1", "ManagedHostingData2", "SitebuilderData");
                website.MasterStatusValue = (int)WebsiteDevelopmentData.GetMasterStatus(website.StatusValue);
                website.MasterStatusText = WebsiteDevelopmentData.GetMasterStatusText(WebsiteDevelopmentData.GetMasterStatus(website.StatusValue));
                website.StatusText = WebsiteDevelopmentData.GetStatusText(website.Status);
                ctx.SubmitChanges();
                return new UpdateDatabaseInfo<Website>(CompiledQueries.GetWebsiteByDomain.Invoke(ctx, updated.DomainName));
            }
        }
    }
}
