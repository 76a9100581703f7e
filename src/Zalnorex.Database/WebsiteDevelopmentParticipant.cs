/*
 * Parties in a website development; Unknown (0) is the default for unset values.
 */
using System.ComponentModel;
using  Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
	public enum WebsiteDevelopmentParticipant
	{
		#region Properties

		Unknown = 0,

		Vendor = 1,

		Designer = 2,

		Client = 3,

		#endregion
	}
}
