/*
 * Result object carrying a payment gateway's reply together with the request XML and, for token
 * requests, the processing URL. It is filled in by setting properties one at a time; the
 * two-argument constructor sets only the overall Successful flag and Message. Successful and
 * Status are separate flags, and the amount is held in whole cents behind two views,
 * ReturnAmountCents and the decimal ReturnAmount.
 */
using System;
using System.Xml.Serialization;

namespace Zalnorex.WebServices
{
    /// <summary>
    /// ProcessPaymentResponse contains the response from eWAY as well as the 
    /// original request created(the XML) when calling the ProcessPayment method.
    /// </summary>
    [Serializable]
    public class ProcessPaymentResponse
    {
        private bool successful;
        private string message;
        private string xmlData;
        private string processingUrl;
        /// <summary>
        /// Stores the returned amount as an integer number of cents; both ReturnAmount and
        /// ReturnAmountCents read and write this one field.
        /// </summary>
        private int ewayReturnAmount = 0;
        /// <summary>
        /// The gateway text fields start as empty strings, not null, so reading them before they
        /// are set gives "".
        /// </summary>
        private string ewayTrxnNumber = String.Empty;
        private string ewayTrxnReference = String.Empty;
        private string ewayTrxnOption1 = String.Empty;
        private string ewayTrxnOption2 = String.Empty;
        private string ewayTrxnOption3 = String.Empty;
        private bool ewayTrxnStatus = false;
        private string ewayAuthCode = String.Empty;
        private string ewayTrxnError = String.Empty;

        public ProcessPaymentResponse()
        {

        }

        /// <summary>
        /// Leaves every gateway field at its default, Status included, so Status stays false even
        /// when success is true.
        /// </summary>
        public ProcessPaymentResponse(bool success, string msg)
        {
            this.successful = success;
            this.message = msg;
        }

        public bool Successful
        {
            set { successful = value; }
            get { return successful; }
        }

        public string Message
        {
            set { message = value; }
            get { return message; }
        }

        public string TransactionNumber
        {
            set { ewayTrxnNumber = value; }
            get { return ewayTrxnNumber; }
        }

        public string TransactionReference
        {
            set { ewayTrxnReference = value; }
            get { return ewayTrxnReference; }
        }

        public string Option1
        {
            set { ewayTrxnOption1 = value; }
            get { return ewayTrxnOption1; }
        }

        public string Option2
        {
            set { ewayTrxnOption2 = value; }
            get { return ewayTrxnOption2; }
        }

        public string Option3
        {
            set { ewayTrxnOption3 = value; }
            get { return ewayTrxnOption3; }
        }

        public string AuthorisationCode
        {
            set { ewayAuthCode = value; }
            get { return ewayAuthCode; }
        }

        public string Error
        {
            set { ewayTrxnError = value; }
            get { return ewayTrxnError; }
        }

        /// <summary>
        /// Internal, so XmlSerializer, which handles only public members, does not write it; the
        /// amount is serialized through ReturnAmount instead.
        /// </summary>
        internal int ReturnAmountCents
        {
            set { ewayReturnAmount = value; }
            get { return ewayReturnAmount; }
        }

        public decimal ReturnAmount
        {
            // Multiplies by 100 and casts to int, truncating toward zero: 12.345 gives 1234.5,
            // stored as 1234, and read back as 12.34. Amounts above about 21,474,836.47 make the
            // decimal-to-int cast throw OverflowException.
            set { ewayReturnAmount = (int)(value * 100m); }
            get { return ewayReturnAmount / 100m; }
        }

        /// <summary>
        /// Transaction status - true = success, false = failed.
        /// </summary>
        public bool Status
        {
            // Independent of Successful; the two flags are set separately and can disagree.
            set { ewayTrxnStatus = value; }
            get { return ewayTrxnStatus; }
        }

        /// <summary>
        /// The XML data that was originally sent when calling the ProcessPayment method.
        /// </summary>
        public string XmlData
        {
            set { xmlData = value; }
            get { return xmlData; }
        }

        /// <summary>
        /// Returns the URL to process the XML to if the PaymentMethod.ProcessPaymentAndCreateToken was called when
        /// creating the original request.
        /// </summary>
        public string ProcessingUrl
        {
            set { processingUrl = value; }
            get { return processingUrl; }
        }
    }
}
