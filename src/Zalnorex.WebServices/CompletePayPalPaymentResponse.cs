/*
 * Returns the outcome of completing a PayPal payment: a success flag, a separate payment-received
 * flag, a message, and the member and shopping cart involved. The string constructor builds a
 * failure reply, with both flags false and the message set to the error. The parameterless one
 * leaves the flags false and the message null until they are set.
 */
using System;
namespace Zalnorex.WebServices
{
    [Serializable]
    public class CompletePayPalPaymentResponse
    {
        private bool successful;
        private string message;
        private bool paymentReceived;
        /// <summary>
        /// Member and cart start at their defaults until assigned; the ShoppingCart property reads
        /// and writes the cart field.
        /// </summary>
        private Zalnorex.Database.Member member;
        private Zalnorex.Database.ShoppingCart cart;
        public CompletePayPalPaymentResponse()
        {
        }
        public CompletePayPalPaymentResponse(string error)
        {
            successful = false;
            paymentReceived = false;
            message = error;
        }
        public bool Successful
        {
            get
            {
                return successful;
            }
            set
            {
                successful = value;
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
        public bool PaymentReceived
        {
            get
            {
                return paymentReceived;
            }
            set
            {
                paymentReceived = value;
            }
        }
        public Zalnorex.Database.ShoppingCart ShoppingCart
        {
            get
            {
                return cart;
            }
            set
            {
                cart = value;
            }
        }
        public Zalnorex.Database.Member Member
        {
            get
            {
                return member;
            }
            set
            {
                member = value;
            }
        }
    }
}
