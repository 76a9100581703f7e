/*
 * Reports the outcome of a password recovery as an error flag and a message, keeping its own
 * fields instead of deriving from ServiceResponse.
 */
using System;

namespace Zalnorex.Database
{
	/// <summary>
	/// Summary description for RecoverPasswordResponse.
	/// </summary>
	[Serializable()]
	public class RecoverPasswordResponse
	{
		private bool hadErrors;
		private string message;

		public RecoverPasswordResponse() { }

		public RecoverPasswordResponse(bool error, string msg)
		{
			hadErrors = error;
			message = msg;
		}

		public bool HadErrors
		{
			get
			{
				return hadErrors;
			}
			set
			{
				hadErrors = value;
			}
		}

		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
			}
		}
	}
}
