/*
 * Combines a call's direction and the other party into one value, with outgoing calls in 0–7 and
 * incoming calls in 8–15.
 */
namespace Zalnorex.Database
{
	public enum WebsiteDevelopmentPhoneCallType
	{
		#region Properties

		OutgoingOther = 0,

		OutgoingClient = 1,

		OutgoingDesigner = 2,

		OutgoingConstructor = 3,

		OutgoingCoordinator = 4,

		OutgoingSales = 5,

		OutgoingProgramming = 6,

		OutgoingSupport = 7,
		
		/// <summary>
		/// Incoming values repeat the outgoing order offset by 8, e.g. IncomingClient 9 =
		/// OutgoingClient 1 + 8.
		/// </summary>
		IncomingOther = 8,

		IncomingClient = 9,

		IncomingDesigner = 10,

		IncomingConstructor = 11,

		IncomingCoordinator = 12,

		IncomingSales = 13,

		IncomingProgramming = 14,

		IncomingSupport = 15,

		#endregion
	}
}
