/*
 * Shared enumerations for billing, provisioning, domain search, DNS records, tasks and registrant
 * details, plus a small struct for mailbox cleanup results. Values are set explicitly, so any data
 * kept as these numbers depends on them staying fixed.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Zalnorex.Database {
    /// <summary>
    /// Values count days in the period, e.g. Monthly is 30 and Yearly 365, while OnceOnly is 0.
    /// </summary>
    public enum BillingFrequency : int {
        OnceOnly = 0,
        Weekly = 7,
        Fortnightly = 14,
        Monthly = 30,
        BiMonthly = 60,
        Quarterly = 90,
        HalfYearly = 180,
        Yearly = 365,
    }

    /// <summary>
    /// Numeric order does not follow a lifecycle: Deleting (30) is below Error (100) and Active
    /// (200), so compare statuses by name, not with &lt; or &gt;.
    /// </summary>
    public enum ConfigurationStatus : int {
        Waiting = 0,
        Provisioning = 10,
        Deleting = 30,
        Error = 100,
        Active = 200,
        Deleted = 300,
        Suspended = 500
    }

    public enum SearchType : int {
        Personal = 0,
        Business = 1,
        Custom = 2,
        BYO = 3,
        Alias = 4,
        Alias_BYO = 5
    }

    /// <summary>
    /// Related kinds share a band of tens, such as shared and exclusive domains at 10 and 20 and
    /// subdomains at 30 and 40.
    /// </summary>
    public enum DomainType : int {
        None = 0,

        SharedDomain = 10,
        ExclusiveDomain = 20,

        SharedSubDomain = 30,
        ExclusiveSubDomain = 40,

        NoveltyDomain = 50,

        Alias = 60,
        Alias_BYO = 70,

        WebForward = 80,

        BYO = 100,
        BYO_NoTransfer = 110,

        Private = 200
    }

	/// <summary>
	/// As a struct, a default MailboxCleanupInfo has both lists null; they must be created before
	/// any names are added.
	/// </summary>
	public struct MailboxCleanupInfo
	{
		public List<string> Deleted;
		public List<string> NotDeleted;
	}

	/// <summary>
	/// Each value equals that unit's count in a 365-day year, e.g. Hours is 365 × 24 = 8760.
	/// </summary>
	public enum DurationType : int
	{
		Unspecified = 0,
		Years = 1,
		Months = 12,
		Weeks = 52,
		Days = 365,
		Hours = 8760
	}

	public enum ProductType : int
	{
		Registration = 10,
		Renewal = 20,
		Reservation = 30
	}

	public enum DNSRecordType : int
	{
		ARecord = 0,
		AAAA = 10,
		CName = 20,
		TXTRecord = 30,
		MXRecord = 40,
		SRVRecord = 50,
		NSRecord = 100
	}

	/// <summary>
	/// Each completed state is its pending state plus 100: PendingEdit 10 becomes EditCompleted
	/// 110.
	/// </summary>
	public enum DNSRecordStatus : int
	{
		PendingCreate = 0,
		PendingEdit = 10,
		PendingDelete = 20,
		CreateCompleted = 100,
		EditCompleted = 110,
		DeleteCompleted = 120,
		FatalError = 200
	}

	public enum SubDomainMode : int
	{
		Default = 0,
		Redirect = 1
	}

	public enum ShoppingCartAction : int
	{
		AddItem = 0,
		RemoveItem = 1,
		Recalculate = 2
	}

	public enum TaskType : int {
		Todo = 0,
		Appointment = 10,
		Contact = 20,
		Anniversary = 30,
		Milestone = 40
	}

	public enum TaskStatus : int {
		Open = 0,
		InProgress = 100,
		Closed = 200,
		Cancelled = 500
	}

	/// <summary>
	/// Low is negative so priorities sort numerically from Low (-10) through Normal (0) to Critical
	/// (30).
	/// </summary>
	public enum TaskPriority : int {
		Low = -10,
		Normal = 0,
		High = 10,
		Urgent = 20,
		Critical = 30
	}

	// AU Business Name Registrations.
	public enum AuRegistrantIDType : int {
        /// <summary>
        /// DescriptionAttribute attaches display text to each value, read through reflection on the
        /// enum field; Unassigned is 0, the enum default, so an unset value maps to the prompt
        /// text.
        /// </summary>
        [DescriptionAttribute("[Select an option]")]
		Unassigned = 0,
        [DescriptionAttribute("ABN - Partnership")]
		ABN_Partnership = 1,
        [DescriptionAttribute("ABN - Sole Trader")]
		ABN_Sole_Trader = 2,
        [DescriptionAttribute("ABN - Foreign Entity")]
		ABN_Foreign_Entity = 3,
        [DescriptionAttribute("ACN")]
		ACN = 4,
        [DescriptionAttribute("ACT BN")]
		ACT_BN = 5,
        [DescriptionAttribute("NSW BN")]
		NSW_BN = 6,
        [DescriptionAttribute("VIC BN")]
		VIC_BN = 7,
        [DescriptionAttribute("QLD BN")]
		QLD_BN = 8,
        [DescriptionAttribute("SA BN")]
		SA_BN = 9,
        [DescriptionAttribute("NT BN")]
		NT_BN = 10,
        [DescriptionAttribute("Tas BN")]
		Tas_BN = 11,
        [DescriptionAttribute("WA BN")]
		WA_BN = 12
	}

	public enum AuRegistrantReason : int {
		[Description("[Select an option]")]
		Unassigned = 0,
		[Description("Acronym or Abbreviation of the name of the registrant's company or trading name, organisation or association name or trademark")]
		ExactMatch = 1,
		[Description("Product that registrant manufactures or sells")]
		Product = 2,
		[Description("Service that registrant provides")]
		Service = 3,
		[Description("Program that registrant administers")]
		Program = 4,
		[Description("Event that registrant organises or sponsors")]
		Event = 5,
		[Description("Activity that registrant facilitates, teaches or trains")]
		Activity = 6,
		[Description("Venue that registrant operates")]
		Venue = 7,
		[Description("Profession that registrant's members practise")]
		Profession = 8
	}

	// US Domain Registrations.
	public enum UsDomainIntendedUse : int {
		[Description("[Select an option]")]
		Unassigned = 0,
		[Description("Business use for profit")]
		P1 = 1,
		[Description("Non-profit business, club, association, religious organization")]
		P2 = 2,
		[Description("Personal use")]
		P3 = 3,
		[Description("Educational purpose")]
		P4 = 4,
		[Description("Government purpose")]
		P5 = 5
	}

}
