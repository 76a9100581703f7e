/*
 * Serializable response for one name-based search, extending ServiceResponse with the searched
 * first and last name, the result list, surname info, counters for results and WHOIS lookups, and
 * related mail, hosting and package lists. One constructor marks success and the other records an
 * error message and detail. SortResults runs after Results is filled; it reorders the list and
 * recomputes TotalResults and AvailableResults.
 */
using System;
using System.Collections.Generic;

namespace Zalnorex.Database {
	[Serializable]
	public class SearchResults : ServiceResponse {

		private string firstName;
		private string lastName;
		private SearchType searchType;
		/// <summary>
		/// No constructor creates this list, so Results must be assigned before SortResults
		/// iterates over it.
		/// </summary>
		private List<SearchResult> searchResults;
		private Surname surname;
		private int totalResults = 0;
		private int availableResultsCount = 0;
		private long searchTime = 0;
		private int whoisLookups = 0;
		private int failedWhoisLookups = 0;
		private string website;
		private string referrer;
		private string currencyCode;
		private List<MailProvider> mailProviders;
		private List<HostingPackage> hostingPackages;
		private List<PackagePrice> packagePrices;

		public SearchResults() {

		}
		public SearchResults(string firstName, string lastName, SearchType searchType) {
			this.HadErrors = false;
			// The success constructor still fills ErrorMessage, with the text OK, so on this path
			// it is never left unset.
			this.ErrorMessage = "OK";
			this.firstName = firstName;
			this.lastName = lastName;
			this.searchType = searchType;
		}

		public SearchResults(string firstName, string lastName, SearchType searchType, string error, string description) {

			this.HadErrors = true;
			this.firstName = firstName;
			this.lastName = lastName;
			this.ErrorMessage = error;
			this.ErrorDetail = description;
			this.searchType = searchType;
		}
		
		public string FirstName {
			get { return firstName; }
			set { firstName = value; }
		}

		public string LastName {
			get { return lastName; }
			set { lastName = value; }
		}

		public List<SearchResult> Results {
			get { return searchResults; }
			set { searchResults = value; }
		}

		public Surname SurnameInfo {
			get { return surname; }
			set { surname = value; }
		}

		public SearchType SearchType {
			get { return searchType; }
			set { searchType = value; }
		}

		public int TotalResults {
			get { return totalResults; }
			set { totalResults = value; }
		}

		public int AvailableResults {
			get { return availableResultsCount; }
			set { availableResultsCount = value; }
		}

		public long SearchTime {
			get { return searchTime; }
			set { searchTime = value; }
		}

		public int TotalWhoisLookups {
			get { return whoisLookups; }
			set { whoisLookups = value; }
		}

		public int FailedWhoisLookups {
			get { return failedWhoisLookups; }
			set { failedWhoisLookups = value; }
		}

		public string Website {
			get { return website; }
			set { website = value; }
		}

		public string Referrer {
			get { return referrer; }
			set { referrer = value; }
		}

		public string CurrencyCode {
			get { return currencyCode; }
			set { currencyCode = value; }
		}

		public List<MailProvider> MailProviders {
			get { return mailProviders; }
			set { mailProviders = value; }
		}

		public List<HostingPackage> HostingPackages {
			get { return hostingPackages; }
			set { hostingPackages = value; }
		}

		public List<PackagePrice> PackagePrices {
			get { return packagePrices; }
			set { packagePrices = value; }
		}

		/// <summary>
		/// Splits the results into available ones and all others, keeping each group's original
		/// relative order, then rewrites the same list with the available ones first. Example: A
		/// unavailable, B available, C unavailable, D available becomes B, D, A, C, with
		/// TotalResults 4 and AvailableResults 2.
		/// </summary>
		public void SortResults(List<DurationDiscount> durationDiscounts) {

			List<SearchResult> availableResults = new List<SearchResult>();
			List<SearchResult> otherResults = new List<SearchResult>();

			foreach (SearchResult result in this.searchResults) {
				if (result.IsAvailable) {
					availableResults.Add(result);
					// Each available result receives the same durationDiscounts reference passed
					// in; unavailable results are left unchanged.
					result.DurationDiscounts = durationDiscounts;
				}else{
					otherResults.Add(result);
				}
			}

			this.totalResults = otherResults.Count + availableResults.Count;
			this.availableResultsCount = availableResults.Count;
			// Clearing and refilling, instead of assigning a new list, keeps any outside reference
			// to Results pointing at the sorted contents.
			this.searchResults.Clear();
			this.searchResults.AddRange(availableResults);
			this.searchResults.AddRange(otherResults);

		}

	}

}
