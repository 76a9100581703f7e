/*
 * Serializable record of a sales agent's business details: GST settings, business name,
 * registration type and number, address, logo link and commission. Properties only pass values to
 * and from private fields.
 */
using System;

using System.Web;

using System.Data.Linq;

using NLog;

namespace Zalnorex.Database
{
    [Serializable]
    public class SalesAgent
    {

        /// <summary>
        /// PaysGST and IncludeGST are separate flags; nothing here keeps one consistent with the
        /// other.
        /// </summary>
        bool paysGST;
        bool includeGST;
        string businessName;
        string businessRegistrationType;
        string businessRegistrationNumber;
        string logoImageLink;
        string businessAddress;
        /// <summary>
        /// Decimal keeps commission values as exact decimal fractions; no unit or range is
        /// enforced.
        /// </summary>
        decimal salesCommission;

        public SalesAgent()
        {
        }

        public bool PaysGST
        {
            get { return paysGST; }
            set { paysGST = value; }
        }

        public bool IncludeGST
        {
            get { return includeGST; }
            set { includeGST = value; }
        }

        public string BusinessName
        {
            get { return businessName; }
            set { businessName = value; }
        }

        /// <summary>
        /// Exposed as BusinessRegsitrationType over the field businessRegistrationType; callers and
        /// property-based serializers see the property spelling.
        /// </summary>
        public string BusinessRegsitrationType
        {
            get { return businessRegistrationType; }
            set { businessRegistrationType = value; }
        }

        public string BusinessRegsitrationNumber
        {
            get { return businessRegistrationNumber; }
            set { businessRegistrationNumber = value; }
        }

        public string BusinessAddress
        {
            get { return businessAddress; }
            set { businessAddress = value; }
        }

        public decimal SalesCommission
        {
            get { return salesCommission; }
            set { salesCommission = value; }
        }


        public string LogoImageLink
        {
            get { return logoImageLink; }
            set { logoImageLink = value; }
        }
    }
}
