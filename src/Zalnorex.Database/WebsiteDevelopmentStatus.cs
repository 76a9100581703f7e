/*
 * Detailed website development statuses grouped in hundreds, with each stage having a base code
 * (100, 200, 300, 400, 500, 900, 1000) and sub-statuses above it; integer-dividing by 100 and
 * multiplying back gives the stage, e.g. 1045 gives 1000.
 */
using  Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
	public enum WebsiteDevelopmentStatus
	{
		#region Properties

		Unknown = 0,

		NotStarted = 100,
		
		NotStarted_WaitingContact = 110,

        NotStarted_WaitingContent = 120,

		NotStarted_CustomerAway = 130,

        NotStarted_ContractDispute = 140,

		NotStarted_WaitingPayment = 150,

		NotStarted_WaitingDesignerAcceptance = 160,

		NotStarted_DesignerDeclinedProject = 170,

		/// <summary>
		/// The on-hold group has no plain entry, so this first sub-status holds the 200 base code.
		/// </summary>
		OnHold_WaitingContact = 200,
		
		OnHold_WaitingContent = 210,

		OnHold_CustomerAway = 220,

        OnHold_ContractDispute = 230,

		OnHold_WaitingPayment = 240,

		WaitingForDesignerMockup = 300,

		WaitingForUBSMockupApproval = 310,

		WaitingForMockupRevisions = 320,

		WaitingForMockupCustomerApproval = 330,

		MockupApprovedWaitingForContent = 340,

        MockupApprovedWaitingForPayment = 350,

		SiteUnderConstruction = 400,

		SiteUnderContruction_WaitingFeedback = 410,

		SiteUnderConstructionWaitingCustomerContent = 420,

		SiteUnderConstructionDesignerPaidWaitingOnContent = 430,

		WaitingForUBSFinalApproval = 500,

		WaitingForFinalRevisions = 510,

		WaitingForFinalCustomerApproval = 520,

		/// <summary>
		/// Numbered 970 though declared before the 900–960 entries, so sorting by value puts it
		/// after 960.
		/// </summary>
		CompletedUpdatesRequired = 970,

        CompletedDesignerPaidUpdatesRequired = 975,

		CompletedWaitingForFinalPayment = 900,

		CompletedWaitingForDomainTransfer = 910,

		CompletedWaitingForDomainTransferAndPayment = 920,

		CompletedDesignerPaidWaitingToGoLive = 930,

		CompletedDesignerPaidWaitingForDomainTransfer = 940,

		CompletedDesignerPaidWaitingForDomainTransferAndPayment = 950,

		CompletedDesignerPaidWaitingForFinalPayment = 960,

		Live = 1000,

		/// <summary>
		/// Steps of 5 place 1005 between 1000 and 1010 while it stays in the 1000 group.
		/// </summary>
		LiveWaitingOnDomain = 1005,

		LiveAndDesignerPaid = 1010,

		LiveButHostingCancelled = 1020,

		LiveAndDesignerPaidButHostingCancelled = 1030,

		LiveUpdatesRequired = 1040,

        LiveDesignerPaidUpdatesRequired = 1045,

		/// <summary>
		/// Cancelled, Parked and Retail have no sub-statuses.
		/// </summary>
		Cancelled = 2000,

		Parked = 3000,

		Retail = 4000,

		#endregion
	}
}
