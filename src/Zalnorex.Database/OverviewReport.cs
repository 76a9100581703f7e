/*
 * Serializable containers for an overview report: OverviewReport holds domain and mailbox totals
 * plus a list of OverviewReportItem rows, and each row carries a description with search,
 * free-order, paid-order and sales counts. Nothing here computes these values; callers fill them
 * through the property setters.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Linq;
using Zalnorex.Data;

namespace Zalnorex.Database {
	[Serializable]
	public class OverviewReport {
		private int totalDomains = 0;
		private int totalMailboxes = 0;
		/// <summary>
		/// The constructor creates this list empty, so Items is non-null unless a caller assigns
		/// null through the setter.
		/// </summary>
		private List<OverviewReportItem> items;

		public int TotalDomains {
			get { return totalDomains; }
			set { totalDomains = value; }
		}

		public int TotalMailboxes {
			get { return totalMailboxes; }
			set { totalMailboxes = value; }
		}

		public List<OverviewReportItem> Items {
			get { return items; }
			set { items = value; }
		}

		public OverviewReport() {
			this.items = new List<OverviewReportItem>();
		}
	}

	[Serializable]
	public class OverviewReportItem {

		private string description;
		private int searches = 0;
		private int free = 0;
		private int paid = 0;
		/// <summary>
		/// Held as a decimal starting at zero, so amounts that callers add together keep exact
		/// decimal fractions.
		/// </summary>
		private decimal sales = 0.0m;

		/// <summary>
		/// (Department, Campaign or Search type)
		/// </summary>
		public string Description {
			get { return description; }
			set { description = value; }
		}

		/// <summary>
		/// Number of times the search was performed
		/// </summary>
		public int Searches {
			get { return searches; }
			set { searches = value; }
		}

		public int FreeOrders {
			get { return free; }
			set { free = value; }
		}

		public int PaidOrders {
			get { return paid; }
			set { paid = value; }
		}

		public decimal TotalSales {
			get { return sales; }
			set { sales = value; }
		}

	}
	
}
