/*
 * Carries one website build project as a serializable record: per-trade costs and contractors,
 * progress figures, linked account, invoice and billable-item IDs, invoice-queue flags, a detailed
 * status, key dates, an activity log, messages and platform login details. Most members are plain
 * fields behind get/set properties. The derived ones are TotalCost, which sums the seven costs on
 * each read, StatusText, which maps the current status through GetStatusText, and the ...Text date
 * properties, which format each nullable date with the shared format and fallback text. The static
 * methods turn a raw integer status code into a coarse master status, give display text for that
 * status, and build a status-to-text dictionary.
 */
using System;
using System.Collections.Generic;
using Melvimex.ExtensionMethods;
namespace Zalnorex.Database
{
   /// <summary>
   /// [Serializable] lets serializers that honour it copy every private field, including the lists,
   /// so renaming or retyping a field changes the stored shape.
   /// </summary>
   [Serializable]
   public class WebsiteDevelopmentData
   {
      /// <summary>
      /// Shown by the ...Text date properties in place of a date; handed to the nullable ToString
      /// extension together with dateFormat.
      /// </summary>
      private const string unassigned = "[Unassigned]";
      /// <summary>
      /// Custom format: day with no leading zero, abbreviated month name, four-digit year; the
      /// month abbreviation comes from the current culture.
      /// </summary>
      private const string dateFormat = "d MMM yyyy";
      #region Fields
      #region Cost fields
      /// <summary>
      /// Seven cost components in decimal, each feeding TotalCost; nothing here limits them to
      /// non-negative values.
      /// </summary>
      private decimal projectCoordinationCost;
      private decimal graphicDesignCost;
      private decimal copywritingCost;
      private decimal developmentCost;
      private decimal programmingCost;
      private decimal dataEntryCost;
      private decimal otherCost;
      #endregion
      #region Contractor Fields
      /// <summary>
      /// Contractor names are free text kept apart from the cost fields; no code here ties a
      /// contractor to its cost.
      /// </summary>
      private string projectCoordinator;
      private string graphicDesignContractor;
      private string copywritingContractor;
      private string developmentContractor;
      private string programmingContractor;
      private string dataEntryContractor;
      private string otherContractor;
      private string otherCostDescription;
      #endregion
      #region Progress fields
      /// <summary>
      /// Progress values are stored as given; no range such as 0 to 100 is enforced here.
      /// </summary>
      private int phaseProgress;
      private int totalProgress;
      #endregion
      /// <summary>
      /// The quote ID is a string while the other links are 64-bit integers; all of those start at
      /// 0, so 0 is what an unset link reads as.
      /// </summary>
      private string websiteQuoteID;
      private Int64 accountID;
      private Int64 invoiceID;
      private Int64 companyID;
      private Int64 salesRepID;
      private Int64 dueOnOrderItemID;
      private Int64 dueOnMockupItemID;
      private Int64 dueOnCompletionItemID;
      private Int64 serviceMaintItemID;
      private Int64 designMaintItemID;
      /// <summary>
      /// The three queue flags start false and change only through their setters; nothing in this
      /// class sets them.
      /// </summary>
      private bool mockupInvoiceQueued;
      private bool completionInvoiceQueued;
      private bool monthlyInvoicesQueued;
      #endregion
      #region Properties
      #region Cost properties
      /// <summary>
      /// These properties pass straight through to the fields above with no checks.
      /// </summary>
      public decimal ProjectCoordinationCost
      {
         get => projectCoordinationCost;
         set => projectCoordinationCost = value;
      }
      public decimal GraphicDesignCost
      {
         get => graphicDesignCost;
         set => graphicDesignCost = value;
      }
      public decimal CopywritingCost
      {
         get => copywritingCost;
         set => copywritingCost = value;
      }
      public decimal DevelopmentCost
      {
         get => developmentCost;
         set => developmentCost = value;
      }
      public decimal ProgrammingCost
      {
         get => programmingCost;
         set => programmingCost = value;
      }
      public decimal DataEntryCost
      {
         get => dataEntryCost;
         set => dataEntryCost = value;
      }
      public decimal OtherCost
      {
         get => otherCost;
         set => otherCost = value;
      }
      /// <summary>
      /// Computed on every read rather than stored, so it always matches the seven cost properties.
      /// For example, coordination 100 plus graphic design 250 with the rest 0 gives 350.
      /// </summary>
      public decimal TotalCost
      {
         get
         {
            // Decimal addition throws OverflowException if the sum leaves the decimal range,
            // rather than wrapping.
            return ProjectCoordinationCost + GraphicDesignCost + CopywritingCost + DevelopmentCost + ProgrammingCost + DataEntryCost + OtherCost;
         }
      }
      #endregion
      #region Contractor properties
      public string ProjectCoordinator
      {
         get => projectCoordinator;
         set => projectCoordinator = value;
      }
      public string GraphicDesignContractor
      {
         get => graphicDesignContractor;
         set => graphicDesignContractor = value;
      }
      public string CopywritingContractor
      {
         get => copywritingContractor;
         set => copywritingContractor = value;
      }
      public string DevelopmentContractor
      {
         get => developmentContractor;
         set => developmentContractor = value;
      }
      public string ProgrammingContractor
      {
         get => programmingContractor;
         set => programmingContractor = value;
      }
      public string DataEntryContractor
      {
         get => dataEntryContractor;
         set => dataEntryContractor = value;
      }
      public string OtherContractor
      {
         get => otherContractor;
         set => otherContractor = value;
      }
      public string OtherCostDescription
      {
         get => otherCostDescription;
         set => otherCostDescription = value;
      }
      #endregion
      #region Progress properties
      /// <summary>
      /// PhaseProgress and TotalProgress are independent; TotalProgress is not derived from the
      /// phase value.
      /// </summary>
      public int PhaseProgress
      {
         get => phaseProgress;
         set => phaseProgress = value;
      }
      public int TotalProgress
      {
         get => totalProgress;
         set => totalProgress = value;
      }
      #endregion
      public string WebsiteQuoteID
      {
         get => websiteQuoteID;
         set => websiteQuoteID = value;
      }
      public Int64 AccountID
      {
         get => accountID;
         set => accountID = value;
      }
      public Int64 InvoiceID
      {
         get => invoiceID;
         set => invoiceID = value;
      }
      public Int64 CompanyID
      {
         get => companyID;
         set => companyID = value;
      }

      public Int64 SalesRepID
      {
         get => salesRepID;
         set => salesRepID = value;
      }
      public Int64 DueOnOrderItemID
      {
         get => dueOnOrderItemID;
         set => dueOnOrderItemID = value;
      }
      public Int64 DueOnMockupItemID
      {
         get => dueOnMockupItemID;
         set => dueOnMockupItemID = value;
      }
      public Int64 DueOnCompletionItemID
      {
         get => dueOnCompletionItemID;
         set => dueOnCompletionItemID = value;
      }
      public Int64 ServiceMaintItemID
      {
         get => serviceMaintItemID;
         set => serviceMaintItemID = value;
      }
      public Int64 DesignMaintItemID
      {
         get => designMaintItemID;
         set => designMaintItemID = value;
      }
      public bool MockupInvoiceQueued
      {
         get => mockupInvoiceQueued;
         set => mockupInvoiceQueued = value;
      }
      public bool CompletionInvoiceQueued
      {
         get => completionInvoiceQueued;
         set => completionInvoiceQueued = value;
      }
      public bool MonthlyInvoicesQueued
      {
         get => monthlyInvoicesQueued;
         set => monthlyInvoicesQueued = value;
      }
      /// <summary>
      /// Creates the three lists so a new record can be appended to at once. Everything else starts
      /// at its default: null strings, 0 IDs and costs, false flags, null dates and developer ID,
      /// and the status enum's zero value. The list setters can later replace these lists with
      /// null.
      /// </summary>
      public WebsiteDevelopmentData()
      {
         log = new List<WebsiteDevelopmentLogItem>();
         messages = new List<WebsiteDevelopmentMessage>();
         billableItemIDs = new List<long>();
      }
      #region Project Status
      /// <summary>
      /// Detailed status; StatusText and GetStatusText read it, while GetMasterStatus works from an
      /// integer code instead.
      /// </summary>
      private WebsiteDevelopmentStatus status;
      public WebsiteDevelopmentStatus Status
      {
         get { return status; }
         set { status = value; }
      }
      #endregion
      #region Description
      private string description;
      public string Description
      {
         get { return description; }
         set { description = value; }
      }
      #endregion
      #region Status Text
      /// <summary>
      /// Recomputed from status on each read; it has no setter.
      /// </summary>
      public string StatusText
      {
         get { return GetStatusText(status); }
      }
      /// <summary>
      /// Static so callers can label any status value without an instance. Each listed enum member
      /// gets fixed text. Any value not listed, such as an integer cast to the enum, falls out of
      /// the switch to "Unknown Development Status", which differs from the "Unassigned" text given
      /// to Unknown itself.
      /// </summary>
      public static string GetStatusText(WebsiteDevelopmentStatus devStatus)
      {
         switch (devStatus)
         {
            case WebsiteDevelopmentStatus.Cancelled: return "Website Cancelled";
            case WebsiteDevelopmentStatus.CompletedWaitingForDomainTransfer: return "Completed - Waiting for domain transfer";
            case WebsiteDevelopmentStatus.CompletedWaitingForDomainTransferAndPayment: return "Completed - Waiting for domain transfer and final payment";
            case WebsiteDevelopmentStatus.CompletedWaitingForFinalPayment: return "Completed - Waiting for final payment";
            case WebsiteDevelopmentStatus.Live: return "Website Live";
            case WebsiteDevelopmentStatus.LiveAndDesignerPaid: return "Website Live - Designer Paid";
            case WebsiteDevelopmentStatus.NotStarted: return "Project Planning";
            case WebsiteDevelopmentStatus.NotStarted_ContractDispute: return "Project Planning - Defining project requirements";
            case WebsiteDevelopmentStatus.NotStarted_CustomerAway: return "Project Planning - Customer away";
            case WebsiteDevelopmentStatus.NotStarted_WaitingContact: return "Project Planning - Kickoff meeting";
            case WebsiteDevelopmentStatus.NotStarted_WaitingContent: return "Project Planning - Waiting for customer content";
            case WebsiteDevelopmentStatus.NotStarted_WaitingPayment: return "Project Planning - Waiting for Customer Payment";
            case WebsiteDevelopmentStatus.NotStarted_DesignerDeclinedProject: return "Project Planning - Assign new designer";
            case WebsiteDevelopmentStatus.NotStarted_WaitingDesignerAcceptance: return "Project Planning - Waiting for designer";
            case WebsiteDevelopmentStatus.OnHold_ContractDispute: return "On Hold - Contract dispute";
            case WebsiteDevelopmentStatus.OnHold_CustomerAway: return "On Hold - Customer away";
            case WebsiteDevelopmentStatus.OnHold_WaitingContact: return "On Hold - Waiting for customer contact";
            case WebsiteDevelopmentStatus.OnHold_WaitingContent: return "On Hold - Waiting for customer content";
            case WebsiteDevelopmentStatus.OnHold_WaitingPayment: return "On Hold - Waiting for customer payment";
            case WebsiteDevelopmentStatus.SiteUnderConstruction: return "Under Construction";
            case WebsiteDevelopmentStatus.SiteUnderContruction_WaitingFeedback: return "Under Construction - Developer waiting for feedback";
            // Unknown is labelled "Unassigned", matching the label GetMasterStatusText gives its
            // own Unknown.
            case WebsiteDevelopmentStatus.Unknown: return "Unassigned";
            case WebsiteDevelopmentStatus.WaitingForDesignerMockup: return "Mockup - Waiting for designer";
            case WebsiteDevelopmentStatus.WaitingForMockupCustomerApproval: return "Mockup - Waiting for customer approval";
            case WebsiteDevelopmentStatus.WaitingForMockupRevisions: return "Mockup - Waiting for designer revisions";
            case WebsiteDevelopmentStatus.WaitingForUBSMockupApproval: return "Mockup - Waiting for coordinator approval";
            case WebsiteDevelopmentStatus.WaitingForFinalCustomerApproval: return "Completed - Waiting for customer approval";
            case WebsiteDevelopmentStatus.WaitingForFinalRevisions: return "Completed - Waiting for final revisions";
            case WebsiteDevelopmentStatus.WaitingForUBSFinalApproval: return "Completed - Waiting for coordinator approval";
            case WebsiteDevelopmentStatus.CompletedDesignerPaidWaitingForDomainTransfer: return "Completed - Design finished, Waiting for domain transfer";
            case WebsiteDevelopmentStatus.CompletedDesignerPaidWaitingForDomainTransferAndPayment: return "Completed - Design finished, Waiting for domain transfer and final payment";
            case WebsiteDevelopmentStatus.CompletedDesignerPaidWaitingForFinalPayment: return "Completed - Design finished, Waiting for final payment";
            case WebsiteDevelopmentStatus.CompletedDesignerPaidWaitingToGoLive: return "Completed - Design finished, Waiting to go live";
            case WebsiteDevelopmentStatus.MockupApprovedWaitingForContent: return "Mockup Approved - Waiting for customer content";
            case WebsiteDevelopmentStatus.MockupApprovedWaitingForPayment: return "Mockup Approved - Waiting for progress payment";
            case WebsiteDevelopmentStatus.SiteUnderConstructionWaitingCustomerContent: return "Under Construction - Waiting for customer content";
            case WebsiteDevelopmentStatus.SiteUnderConstructionDesignerPaidWaitingOnContent: return "Under Construction - Design finished, Waiting on customer content";
            case WebsiteDevelopmentStatus.LiveButHostingCancelled: return "Website Live - Hosting Cancelled";
            case WebsiteDevelopmentStatus.LiveAndDesignerPaidButHostingCancelled: return "Website Live - Design finished but Hosting Cancelled";
            case WebsiteDevelopmentStatus.LiveWaitingOnDomain: return "Website Live - Waiting on Domain";
            case WebsiteDevelopmentStatus.CompletedUpdatesRequired: return "Completed - Updates required";
            case WebsiteDevelopmentStatus.CompletedDesignerPaidUpdatesRequired: return "Completed - Design finished, Updates required";
            case WebsiteDevelopmentStatus.LiveUpdatesRequired: return "Website Live - Updates required";
            case WebsiteDevelopmentStatus.LiveDesignerPaidUpdatesRequired: return "Website Live - Design finshed, Updates required";
            case WebsiteDevelopmentStatus.Parked: return "Parked";
            case WebsiteDevelopmentStatus.Retail: return "Retail Website";
         }
         return "Unknown Development Status";
      }
      #endregion
      #region Developer
      /// <summary>
      /// DeveloperID is nullable so "no developer" is distinct from an ID of 0; the name is stored
      /// separately and is not kept in step with the ID here.
      /// </summary>
      private Nullable<long> developerID;
      private string developerName;

      public Nullable<long> DeveloperID
      {
         get { return developerID; }
         set { developerID = value; }
      }
      public string DeveloperName
      {
         get { return developerName; }
         set { developerName = value; }
      }
      #endregion
      #region Various dates in the site development process
      /// <summary>
      /// Each date below is nullable, with a matching read-only ...Text property that formats it
      /// through the Melvimex nullable ToString extension using dateFormat and the unassigned text.
      /// </summary>
      private Nullable<DateTime> dateAssigned;
      public Nullable<DateTime> DateAssigned
      {
         get { return dateAssigned; }
         set { dateAssigned = value; }
      }
      /// <summary>
      /// Recomputed on each read from dateAssigned, so it has no setter and changes as soon as
      /// DateAssigned does.
      /// </summary>
      public string DateAssignedText
      {
         get { return dateAssigned.ToString(dateFormat, unassigned); }
      }

      private Nullable<DateTime> dateCompleted;
      public Nullable<DateTime> DateCompleted
      {
         get { return dateCompleted; }
         set { dateCompleted = value; }
      }
      public string DateCompletedText
      {
         get { return dateCompleted.ToString(dateFormat, unassigned); }
      }

      private Nullable<DateTime> datePassedQC;
      public Nullable<DateTime> DatePassedQC
      {
         get { return datePassedQC; }
         set { datePassedQC = value; }
      }
      public string DatePassedQCText
      {
         get { return datePassedQC.ToString(dateFormat, unassigned); }
      }

      private Nullable<DateTime> dateSiteLive;
      public Nullable<DateTime> DateSiteLive
      {
         get { return dateSiteLive; }
         set { dateSiteLive = value; }
      }
      public string DateSiteLiveText
      {
         get { return dateSiteLive.ToString(dateFormat, unassigned); }
      }

      private Nullable<DateTime> datePaid;
      public Nullable<DateTime> DatePaid
      {
         get { return datePaid; }
         set { datePaid = value; }
      }
      public string DatePaidText
      {
         get { return datePaid.ToString(dateFormat, unassigned); }
      }

      private Nullable<DateTime> mockupDueDate;
      public Nullable<DateTime> MockupDueDate
      {
         get { return mockupDueDate; }
         set { mockupDueDate = value; }
      }
      public string MockupDueDateText
      {
         get { return mockupDueDate.ToString(dateFormat, unassigned); }

      }

      private Nullable<DateTime> projectDueDate;
      public Nullable<DateTime> ProjectDueDate
      {
         get { return projectDueDate; }
         set { projectDueDate = value; }
      }
      public string ProjectDueDateText
      {
         get { return projectDueDate.ToString(dateFormat, unassigned); }
      }

      private Nullable<DateTime> projectAcceptedDate;
      public Nullable<DateTime> ProjectAcceptedDate
      {
         get { return projectAcceptedDate; }
         set { projectAcceptedDate = value; }
      }
      public string ProjectAcceptedDateText
      {
         get { return projectAcceptedDate.ToString(dateFormat, unassigned); }
      }
      #endregion
      #region Activity log
      /// <summary>
      /// Entries stay in the order callers add them; nothing here sorts them. The three-argument
      /// WebsiteDevelopmentLogItem constructor stamps each entry's own time.
      /// </summary>
      private List<WebsiteDevelopmentLogItem> log;
      public List<WebsiteDevelopmentLogItem> ActivityLog
      {
         get { return log; }
         set { log = value; }
      }
      #endregion
      #region Messages
      /// <summary>
      /// Held as a plain list; nothing in this class reads or orders its contents.
      /// </summary>
      private List<WebsiteDevelopmentMessage> messages;
      public List<WebsiteDevelopmentMessage> Messages
      {
         get { return messages; }
         set { messages = value; }
      }
      #endregion
      #region Billable items
      /// <summary>
      /// Only the IDs are held; the items they point to are not loaded by this class.
      /// </summary>
      private List<long> billableItemIDs;
      /// <summary>
      /// BillableItems IDs
      /// </summary>
      public List<long> BillableItemIDs
      {
         get { return billableItemIDs; }
         set { billableItemIDs = value; }
      }
      #endregion
      #region Platform and login details
      /// <summary>
      /// Platform name and two login pairs, master and developer, stored as plain strings and
      /// serialized along with the rest of the record.
      /// </summary>
      private string platform;
      public string Platform
      {
         get { return platform; }
         set { platform = value; }
      }

      private string masterUserName;
      public string MasterUserName
      {
         get { return masterUserName; }
         set { masterUserName = value; }
      }

      private string masterPassword;
      public string MasterPassword
      {
         get { return masterPassword; }
         set { masterPassword = value; }
      }
      private string developerUserName;
      public string DeveloperUserName
      {
         get { return developerUserName; }
         set { developerUserName = value; }
      }

      private string developerPassword;
      public string DeveloperPassword
      {
         get { return developerPassword; }
         set { developerPassword = value; }
      }
      #endregion
      #endregion
      #region Methods
      #region Static methods
      /// <summary>
      /// Maps a raw integer status code onto a master status by band: 100-199 NotStarted, 200-299
      /// OnHold, 300-399 Mockup, 400-499 Construction, 500-599 Approval, 900-999 Complete,
      /// 1000-1099 Live, 2000-2099 Cancelled, 3000-3999 Parked, and exactly 4000 Retail. Null,
      /// negatives, 0-99 and codes between the bands (600-899, 1100-1999, 2100-2999, above 4000)
      /// all return Unknown. For example, 450 gives Construction, while 750 and 4001 give Unknown.
      /// </summary>
      public static WebsiteDevelopmentMasterStatus GetMasterStatus(int? i)
      {
         // The null check comes first; the later lifted comparisons on an int? would be false for
         // null anyway and fall to the final Unknown.
         if (!i.HasValue) return WebsiteDevelopmentMasterStatus.Unknown;
         // Bands are half-open: 199 is NotStarted but 200 is OnHold.
         if (i >= 0 && i < 100) return WebsiteDevelopmentMasterStatus.Unknown;
         if (i >= 100 && i < 200) return WebsiteDevelopmentMasterStatus.NotStarted;
         if (i >= 200 && i < 300) return WebsiteDevelopmentMasterStatus.OnHold;
         if (i >= 300 && i < 400) return WebsiteDevelopmentMasterStatus.Mockup;
         if (i >= 400 && i < 500) return WebsiteDevelopmentMasterStatus.Construction;
         if (i >= 500 && i < 600) return WebsiteDevelopmentMasterStatus.Approval;
         if (i >= 900 && i < 1000) return WebsiteDevelopmentMasterStatus.Complete;
         if (i >= 1000 && i < 1100) return WebsiteDevelopmentMasterStatus.Live;
         if (i >= 2000 && i < 2100) return WebsiteDevelopmentMasterStatus.Cancelled;
         if (i >= 3000 && i < 4000) return WebsiteDevelopmentMasterStatus.Parked;
         if (i == 4000) return WebsiteDevelopmentMasterStatus.Retail;
         return WebsiteDevelopmentMasterStatus.Unknown;
      }
      /// <summary>
      /// Display text for each master status; Unknown and any value outside the switch, such as an
      /// integer cast to the enum, both read "Unassigned".
      /// </summary>
      public static string GetMasterStatusText(WebsiteDevelopmentMasterStatus status)
      {
         switch (status)
         {
            // These labels are coarser than GetStatusText's; Approval, for example, reads "Waiting
            // for QA/QC".
            case WebsiteDevelopmentMasterStatus.Approval: return "Waiting for QA/QC";
            case WebsiteDevelopmentMasterStatus.Cancelled: return "Cancelled";
            case WebsiteDevelopmentMasterStatus.Complete: return "Completed, waiting to go live";
            case WebsiteDevelopmentMasterStatus.Construction: return "Website under construction";
            case WebsiteDevelopmentMasterStatus.Live: return "Live";
            case WebsiteDevelopmentMasterStatus.Mockup: return "Mockup under construction";
            case WebsiteDevelopmentMasterStatus.NotStarted: return "Project Planning";
            case WebsiteDevelopmentMasterStatus.OnHold: return "On Hold";
            case WebsiteDevelopmentMasterStatus.Parked: return "Parked";
            case WebsiteDevelopmentMasterStatus.Retail: return "Retail Website";
            case WebsiteDevelopmentMasterStatus.Unknown: return "Unassigned";
         }
         return "Unassigned";
      }
      /// <summary>
      /// Builds a fresh dictionary on each call with 11 entries, one per master status, whose text
      /// comes from GetMasterStatusText, so changing a label there changes it here. Callers get
      /// their own copy and can change it without affecting later calls. A status added to the enum
      /// but not listed here is missing from the result. The initializer calls Add, so listing one
      /// key twice would throw ArgumentException at run time.
      /// </summary>
      public static Dictionary<WebsiteDevelopmentMasterStatus, string> GetMasterStatusValues()
      {
         return new Dictionary<WebsiteDevelopmentMasterStatus, string>
                   {
                      { WebsiteDevelopmentMasterStatus.Unknown, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Unknown) },
                      { WebsiteDevelopmentMasterStatus.NotStarted, GetMasterStatusText(WebsiteDevelopmentMasterStatus.NotStarted) },
                      { WebsiteDevelopmentMasterStatus.OnHold, GetMasterStatusText(WebsiteDevelopmentMasterStatus.OnHold) },
                      { WebsiteDevelopmentMasterStatus.Mockup, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Mockup) },
                      { WebsiteDevelopmentMasterStatus.Construction, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Construction) },
                      { WebsiteDevelopmentMasterStatus.Approval, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Approval) },
                      { WebsiteDevelopmentMasterStatus.Complete, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Complete) },
                      { WebsiteDevelopmentMasterStatus.Live, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Live) },
                      { WebsiteDevelopmentMasterStatus.Parked, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Parked) },
                      { WebsiteDevelopmentMasterStatus.Cancelled, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Cancelled) },
                      { WebsiteDevelopmentMasterStatus.Retail, GetMasterStatusText(WebsiteDevelopmentMasterStatus.Retail) }
                   };
      }
      #endregion
      #endregion
   }
   /// <summary>
   /// One entry in a project's activity log: when, who, what, and whether it is an admin entry.
   /// </summary>
   [Serializable]
   public class WebsiteDevelopmentLogItem
   {
      private DateTime timestamp;
      public DateTime Timestamp
      {
         get { return timestamp; }
         set { timestamp = value; }
      }

      private string userName;
      public string UserName
      {
         get { return userName; }
         set { userName = value; }
      }

      private string action;
      public string Action
      {
         get { return action; }
         set { action = value; }
      }

      /// <summary>
      /// Backed by a nullable bool so an unset value is possible; the getter reads null as false,
      /// so only an explicit true yields true.
      /// </summary>
      private bool? isAdminMessage;
      public bool IsAdminMessage
      {
         get { return (isAdminMessage.HasValue && isAdminMessage == true); }
         set { isAdminMessage = value; }
      }


      /// <summary>
      /// Leaves the timestamp at DateTime.MinValue and the strings null; IsAdminMessage reads
      /// false.
      /// </summary>
      public WebsiteDevelopmentLogItem()
      {
      }

      /// <summary>
      /// Stamps the entry with DateTime.Now, the local clock time at construction rather than UTC;
      /// the flag is always set, so IsAdminMessage reflects the argument.
      /// </summary>
      public WebsiteDevelopmentLogItem(string userName, string action, bool isAdminLogItem)
      {
         this.timestamp = DateTime.Now;
         this.userName = userName;
         this.action = action;
         this.isAdminMessage = isAdminLogItem;
      }

   }
}
