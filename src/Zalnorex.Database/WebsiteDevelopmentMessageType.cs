/*
 * Types a website development message can have, with PhoneCall last at 4.
 */
namespace Zalnorex.Database
{
	public enum WebsiteDevelopmentMessageType
	{
		#region Properties

		GeneralMessage = 0,

		DesignerMessage = 1,

		ConstructorMessage = 2,

		AdminMessage = 3,

		PhoneCall = 4

		#endregion
	}
}
