using System;



namespace Zalnorex.Database
{
	/// <summary>
	/// This class is used to store the credit card info that the customer submits during checkout.
	/// </summary>
	[Serializable()]
	public class CreditCardInfo
	{
	    /// <summary>
	    /// Title is a public field rather than a property, unlike the other members.
	    /// </summary>
	    public string Title;

        public CreditCardInfo() { }

        public string CardholderName { get; set; }
        public string CardType { get; set; }
        public string IssuingBank { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Expiry month and year are plain ints and read as zero until assigned.
        /// </summary>
        public int ExpiresMonth { get; set; }
        public int ExpiresYear { get; set; }
        public string CVN { get; set; }
        public bool CardOnFile { get; set; }
	}
}
