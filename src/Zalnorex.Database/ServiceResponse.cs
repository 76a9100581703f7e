/*
 * Carries the outcome of a service call as an error flag, a short message and a fuller detail.
 * CommitCartResponse3 adds the resulting shopping cart.
 */
using System;

namespace Zalnorex.Database
{
    /// <summary>
    /// Serializable, so every field, including the subclass's cart, must itself be serializable.
    /// </summary>
    [Serializable]
    public class ServiceResponse
    {
        private bool hadErrors;
        private string errorMessage;
        private string errorDetail;

        public ServiceResponse()
        {
        }

        public ServiceResponse(bool errors, string message, string detail)
        {
            hadErrors     = errors;
            errorMessage  = message;   
            errorDetail   = detail;
        }

        /// <summary>
        /// Message supplies the short text, and ToString adds the type, stack trace and inner
        /// exceptions. A null ex throws here.
        /// </summary>
        public ServiceResponse(Exception ex)
        {
            hadErrors    = true;
            errorMessage = ex.Message;
            errorDetail  = ex.ToString();
        }

        public bool HadErrors    { get { return hadErrors; }    set { hadErrors = value; } }
        public string ErrorMessage { get { return errorMessage; } set { errorMessage = value; } }
        public string ErrorDetail { get { return errorDetail; } set { errorDetail = value; } }
    }

    [Serializable]
    public class CommitCartResponse3 : ServiceResponse
    {
        private ShoppingCartInfo cart;

        public CommitCartResponse3()
        { 
        }

        public CommitCartResponse3(ShoppingCartInfo cart)
        {
            this.cart = cart;
        }

        /// <summary>
        /// Failure form: Cart stays null, so check HadErrors before reading it.
        /// </summary>
        public CommitCartResponse3(string errorMessage, string errorDetail):base()
        {
            this.HadErrors = true;
            this.ErrorMessage = errorMessage;
            this.ErrorDetail = errorDetail;
        }


        public ShoppingCartInfo Cart { get { return cart; } set { cart = value; } }
    }

}
