/*
 * Service response that carries a shopping cart on success, or an error message and detail when
 * the cart operation failed.
 */
using System;

using System.Web;

using System.Data.Linq;

using NLog;

using EasySales;


namespace Zalnorex.Database
{
    [Serializable]
    public class ShoppingCartResponse : ServiceResponse
    {

		ShoppingCartInfo cart;

        public ShoppingCartResponse() : base()
        {
        }

		public ShoppingCartResponse(string error, string description)
			: base()
        {
			HadErrors = true;
			ErrorMessage = error;
			ErrorDetail = description;
        }

		/// <summary>
		/// Sets no error fields, so they keep whatever base() left them as.
		/// </summary>
		public ShoppingCartResponse(ShoppingCartInfo cart)
			: base()
        {
			this.cart = cart;
        }

		public ShoppingCartInfo Cart 
		{
			get { return cart; }
			set { cart = value; }
		}

    }

}
