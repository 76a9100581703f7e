/*
 * Turns a list of Website records into a report model. Each website is copied into a flattened
 * WebsiteReportDataItem, and WebsiteReportData then answers per-status counts and short ranked
 * lists over those items. Every count and list is recomputed by a LINQ query on each read, so
 * results follow any change to Items but cost a full scan each time. ListResponse<T> is a separate
 * generic holder that pairs one page of results with a total record count.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using Zalnorex.Data;

namespace Zalnorex.Database
{
    [Serializable]
    public class WebsiteReportData
    {
        private List<WebsiteReportDataItem> items;

        public WebsiteReportData()
        {
            items = new List<WebsiteReportDataItem>();
        }

        /// <summary>
        /// Copies each website, in order, into a report item. A null list throws when the loop
        /// starts, and an empty list gives a report with every count at zero.
        /// </summary>
        public WebsiteReportData(List<Website> websites)
            : this()
        {
            foreach (Website www in websites)
            {
                items.Add(new WebsiteReportDataItem(www));
            }
        }

        public List<WebsiteReportDataItem> Items
        {
            get { return items; }
            set { items = value; }
        }


        public int TotalWebsites
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Each of these counters tests MasterStatus against a single value, so an item lands in at
        /// most one master-status count.
        /// </summary>
        public int StatusUnknown
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Unknown).Count(); }
        }

        public int StatusNotStarted
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.NotStarted).Count(); }
        }

        public int StatusOnHold
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.OnHold).Count(); }
        }

        public int StatusParked
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Parked).Count(); }
        }

        public int StatusMockup
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Mockup).Count(); }
        }

        public int StatusConstruction
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Construction).Count(); }
        }

        public int StatusApproval
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Approval).Count(); }
        }

        public int StatusComplete
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Complete).Count(); }
        }

        public int StatusRetail
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Retail).Count(); }
        }

        public int StatusLive
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Live).Count(); }
        }

        /// <summary>
        /// Unlike the counters around it, this one tests the finer Status field, so an item counted
        /// here is also counted under its master status. For example, a site with Status
        /// LiveUpdatesRequired and MasterStatus Live adds one here and one to StatusLive.
        /// </summary>
        public int UpdatesRequired
        {
            get { return items.Where(w => w.Status == WebsiteDevelopmentStatus.CompletedUpdatesRequired || w.Status == WebsiteDevelopmentStatus.LiveUpdatesRequired).Count(); }
        }

        public int StatusCancelled
        {
            get { return items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Cancelled).Count(); }
        }

        public List<WebsiteReportDataItem> MostRecentlyUpdated
        {
            get
            {
                // Lists the newest LastUpdate first, capped at 60 items; fewer come back when the
                // report holds fewer.
                var websites = items.OrderByDescending(w => w.LastUpdate).Take(60).ToList();
                return websites;
            }
        }

        public List<WebsiteReportDataItem> MostAgedWebsites
        {
            get
            {
                // Keeps a site that is not Live, or that is Live but has Status
                // LiveUpdatesRequired or LiveWaitingOnDomain. It then drops the Cancelled, Retail
                // and OnHold master statuses, and returns the 30 with the oldest LastUpdate first.
                // For example, a NotStarted site qualifies, while a Live site with any other
                // status does not.
                var websites = items.Where(w =>
                    (((w.MasterStatus != WebsiteDevelopmentMasterStatus.Live) || (w.Status == WebsiteDevelopmentStatus.LiveUpdatesRequired) || (w.Status == WebsiteDevelopmentStatus.LiveWaitingOnDomain)) &&
                    ((w.MasterStatus != WebsiteDevelopmentMasterStatus.Cancelled) && (w.MasterStatus != WebsiteDevelopmentMasterStatus.Retail)) &&
                    (!(w.MasterStatus == WebsiteDevelopmentMasterStatus.OnHold)))).OrderBy(w =>
                    w.LastUpdate).Take(30).ToList();
                return websites;
            }
        }

        public List<WebsiteReportDataItem> MostRecentLive
        {
            get
            {
                // WebsiteLive is nullable, and the default comparer sorts null below every date.
                // Live sites with no live timestamp therefore fall to the end of this descending
                // order.
                var websites = items.Where(w => w.MasterStatus == WebsiteDevelopmentMasterStatus.Live).OrderByDescending(w => w.WebsiteLive).Take(20).ToList();
                return websites;
            }
        }

        public List<WebsiteReportDataItem> MostRecentlyAdded
        {
            get
            {
                // Filters on Status Unknown rather than MasterStatus, lists the newest Created
                // first, and caps the result at 20.
                var websites = items.Where(w => w.Status == WebsiteDevelopmentStatus.Unknown).OrderByDescending(w => w.Created).Take(20).ToList();
                return websites;
            }
        }
    }

    /// <summary>
    /// A mostly read-only copy of one Website. Only the display age, last-updated-by and count can
    /// be set after construction.
    /// </summary>
    [Serializable]
    public class WebsiteReportDataItem
    {
        private string websiteDisplayAge;
		
        public string WebsiteDisplayAge { get => websiteDisplayAge; set => websiteDisplayAge = value; }
        
    private string domainName;
    private long id;
    private WebsiteDevelopmentStatus status;
    private WebsiteDevelopmentMasterStatus masterStatus;
    private DateTime lastUpdated;
    private DateTime? websiteLive;
    private DateTime created;
 
        
        
        
        private string lastUpdatedBy;
        
        public string LastUpdatedBy { get => lastUpdatedBy; set => lastUpdatedBy = value; }

      private int lastUpdatedCount;
      
            public int LastUpdatedCount { get => lastUpdatedCount; set => lastUpdatedCount = value; }


        /// <summary>
        /// Leaves every field at its default: null strings, DateTime.MinValue dates, a null
        /// WebsiteLive and a zero LastUpdatedCount.
        /// </summary>
        public WebsiteReportDataItem()
        {
        }

        public WebsiteReportDataItem(Website www)
        {
            domainName = www.DomainName;
            id = www.ID;
            status = www.Status;
            // Falls back to the registration date when no update timestamp exists, so LastUpdate
            // always holds a date and the update-based orderings above can rank every item.
            lastUpdated = (!www.LastUpdateTimestamp.HasValue ? www.RegisteredDate : www.LastUpdateTimestamp.Value);
            masterStatus = www.MasterStatus;
            websiteLive = www.LiveTimestamp;
            created = www.RegisteredDate;
            LastUpdatedBy = www.LastUpdateBy;
            // Each item starts with a count of one; nothing in this class increments it.
            LastUpdatedCount = 1;
            WebsiteDisplayAge = www.WebsiteDisplayAge;
        }

        public string DomainName
        {
            get { return domainName; }
        }

        public long ID
        {
            get { return id; }
        }

        public WebsiteDevelopmentStatus Status
        {
            get { return status; }
        }

        public string StatusText
        {
            get { return WebsiteDevelopmentData.GetStatusText(status); }
        }

        public WebsiteDevelopmentMasterStatus MasterStatus
        {
            get { return masterStatus; }
        }

        public DateTime LastUpdate
        {
            get { return lastUpdated; }
        }

        public DateTime? WebsiteLive
        {
            get { return websiteLive; }
        }

        public DateTime Created
        {
            get { return created; }
        }
    }

    /// <summary>
    /// Items starts null, since the constructor does not create a list. TotalRecords is stored
    /// apart from Items.Count, and nothing here ties the two together.
    /// </summary>
    [Serializable]
    public class ListResponse<T>
    {
        private int totalRecords;
        private List<T> items;

        public int TotalRecords
        {
            get { return totalRecords; }
            set { totalRecords = value; }
        }

        public List<T> Items
        {
            get { return items; }
            set { items = value; }
        }

        public ListResponse() { }
    }
}
