/*
 * Lists the nexus categories a US domain can take, each paired with display text through a
 * Description attribute; Unassigned (0) is the unselected default.
 */
using System.ComponentModel;
using  Melvimex.ExtensionMethods;

namespace Zalnorex.Database
{
	public enum UsDomainNexusCategory
	{
		#region Properties

		[Description("[Select an option]")]
		Unassigned = 0,

		[Description("US Citizen")]
		C11 = 1,

		[Description("US Resident")]
		C12 = 2,

		[Description("US Organization")]
		C21 = 3,

		[Description("Foreign Organization")]
		C31 = 4,

		[Description("US Office or other facility")]
		C32 = 5

		#endregion
	}
}
