/*
 * Carries the result of committing a cart: either the cart's ID on success, or an error flag with
 * a message and detail set through the inherited response members.
 */
using System;

namespace Zalnorex.Database
{
	/// <summary>
	/// Summary description for CommitCartResponse.
	/// </summary>
	[Serializable()]
	public class CommitCartResponse:ServiceResponse
	{
		private string cartID;

		public CommitCartResponse(){}
		public CommitCartResponse(string cartID)
		{
			this.cartID = cartID;
		}
		/// <summary>
		/// Only this constructor sets HadErrors; the other constructors leave it untouched.
		/// </summary>
		public CommitCartResponse(string errorMessage, string errorDetail)
		{
			this.HadErrors = true;
			this.ErrorMessage =  errorMessage;
			this.ErrorDetail = errorDetail;
		}
		public string CartID
		{
			get
			{
				return cartID;
			}
			set
			{
				cartID = value;
			}
		}
	}
}
