/*
 * Serializable holder for one price option: a mailbox count, a duration whose unit is given by
 * DurationType, a decimal Price with a separate display string, and a ProductType. Each property
 * just reads or writes its field, so nothing keeps PriceString in step with Price or checks that
 * Duration and Mailboxes are positive. A new instance has zero numbers, null text and default
 * values for the two type-valued fields.
 */
using System;

namespace Zalnorex.Database
{
    [Serializable]
    public class DomainPriceInfo
    {
        private int mailboxes;
        private DurationType durationType;
        private int duration;
        private decimal price;
        private string priceString;
        private ProductType productType;

        public DomainPriceInfo()
        {
        }

        public int Mailboxes
        {
            get { return this.mailboxes; }
            set { this.mailboxes = value; }
        }

        public DurationType DurationType
        {
            get { return this.durationType; }
            set { this.durationType = value; }
        }

        public int Duration
        {
            get { return this.duration; }
            set { this.duration = value; }
        }

        public decimal Price
        {
            get { return this.price; }
            set { this.price = value; }
        }

        public string PriceString
        {
            get { return this.priceString; }
            set { this.priceString = value; }
        }

        public ProductType ProductType
        {
            get { return this.productType; }
            set { this.productType = value; }
        }
    }
}
