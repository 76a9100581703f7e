/*
 * Serializable record of one sale: its date, website, salesman, the client's domain, and decimal
 * amounts for a setup fee, service and design maintenance, and the amount collected. A new
 * instance starts with DateTime.MinValue and all amounts at zero.
 */
using System;

namespace Zalnorex.Database
{
    [Serializable]
    public class SalesData
    {
        private DateTime date;
        private string website;
        private string salesman;
        private decimal setupFee;
        private decimal serviceMaint;
        private decimal designMaint;
        private decimal amountCollected;
        private string clientDomain;

        public SalesData()
        {
        }

        public DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        public string Website
        {
            get { return this.website; }
            set { this.website = value; }
        }

        public string Salesman
        {
            get { return this.salesman; }
            set { this.salesman = value; }
        }

        public decimal SetupFee
        {
            get { return this.setupFee; }
            set { this.setupFee = value; }
        }

        public decimal ServiceMaint
        {
            get { return this.serviceMaint; }
            set { this.serviceMaint = value; }
        }

        public decimal DesignMaint
        {
            get { return this.designMaint; }
            set { this.designMaint = value; }
        }

        public decimal AmountCollected
        {
            get { return this.amountCollected; }
            set { this.amountCollected = value; }
        }

        /// <summary>
        /// Backed by the clientDomain field. AmountCollected is set on its own and is not derived
        /// from the three fees, so a total or balance has to be worked out by the caller.
        /// </summary>
        public string DomainName
        {
            get { return this.clientDomain; }
            set { this.clientDomain = value; }
        }
    }
}
