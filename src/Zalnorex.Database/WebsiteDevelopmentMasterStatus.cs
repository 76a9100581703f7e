/*
 * Coarse website development stages whose values equal the base codes of the stage groups in
 * WebsiteDevelopmentStatus, such as OnHold 200.
 */
using  Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
	public enum WebsiteDevelopmentMasterStatus
	{
		#region Implementation

		Unknown = 0,
		NotStarted = 100,
		OnHold = 200,
		Mockup = 300,
		Construction = 400,
		Approval = 500,
		Complete = 900,
		Live = 1000,
		Cancelled = 2000,
		Parked = 3000,
		Retail = 4000,

		#endregion
	}
}
