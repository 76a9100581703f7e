/*
 * Carries a full domain search response: four input name parts, the search type, the SearchResult2
 * list, counters and request context, plus error fields inherited from ServiceResponse. Callers
 * fill Results, then call SortResults, which drops repeated email addresses within each group,
 * puts available priced results ahead of the rest, sets TotalResults and AvailableResults, and
 * attaches duration discounts to kept priced results.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Web;

using System.Data.Linq;

using NLog;

using EasySales;


namespace Zalnorex.Database
{
	[Serializable]
    public class SearchResults2 : ServiceResponse
    {

		/// <summary>
		/// Input name parts exposed as N1 to N4, stored as given without validation.
		/// </summary>
		string n1, n2, n3, n4;
		SearchType searchType;
		/// <summary>
		/// No constructor creates this list; Results must be assigned before SortResults, whose
		/// foreach would otherwise throw NullReferenceException.
		/// </summary>
		List<SearchResult2> searchResults;

		Surname surname;

		int totalResults, availableResultsCount;
		long searchTime;

		int whoisLookups, failedWhoisLookups;

		string website, referrer, currencyCode;

		public SearchResults2()
        {
        }

		public SearchResults2(string n1, string n2, string n3, string n4, SearchType searchType)
        {
			HadErrors = false;
			ErrorMessage = "OK";

			this.n1 = n1;
			this.n2 = n2;
			this.n3 = n3;
			this.n4 = n4;

			this.searchType = searchType;
        }

		public SearchResults2(string n1, string n2, string n3, string n4, SearchType searchType, string error, string description)
        {
			HadErrors = true;

			this.n1 = n1;
			this.n2 = n2;
			this.n3 = n3;
			this.n4 = n4;

			ErrorMessage = error;
			ErrorDetail = description;

			this.searchType = searchType;
        }

		public string N1
		{
			get { return n1; }
			set { n1 = value; }
		}

		public string N2
		{
			get { return n2; }
			set { n2 = value; }
		}

		public string N3
		{
			get { return n3; }
			set { n3 = value; }
		}

		public string N4
		{
			get { return n4; }
			set { n4 = value; }
		}

		public List<SearchResult2> Results
		{
			get { return searchResults; }
			set { searchResults = value; }
		}

		public Surname SurnameInfo
		{
			get { return surname; }
			set { surname = value; }
		}


		public SearchType SearchType
		{
			get { return searchType; }
			set { searchType = value; }
		}

		public int TotalResults
		{
			get { return totalResults; }
			set { totalResults = value; }
		}

		public int AvailableResults
		{
			get { return availableResultsCount; }
			set { availableResultsCount = value; }
		}

		public long SearchTime
		{
			get { return searchTime; }
			set { searchTime = value; }
		}

		public int TotalWhoisLookups
		{
			get { return whoisLookups; }
			set { whoisLookups = value; }
		}

		public int FailedWhoisLookups
		{
			get { return failedWhoisLookups; }
			set { failedWhoisLookups = value; }
		}


		public string Website
		{
			get { return website; }
			set { website = value; }
		}

		public string Referrer
		{
			get { return referrer; }
			set { referrer = value; }
		}


		public string CurrencyCode
		{
			get { return currencyCode; }
			set { currencyCode = value; }
		}



		/// <summary>
		/// Example: results A (available, first price 0), B (available, price 10), C (unavailable)
		/// and a second A give compiled [A, B] and alternates [C]; TotalResults is 3 and
		/// AvailableResults 2. durationDiscounts needs at least one entry whenever a zero-priced
		/// result is kept, or indexing [0] throws ArgumentOutOfRangeException.
		/// </summary>
		public void SortResults(List<DurationDiscount> durationDiscounts)
		{
            // Add regular results first, then alternate results.
            List<SearchResult2> compiledResults = new List<SearchResult2>();
            List<SearchResult2> alternateResults = new List<SearchResult2>();

            foreach (SearchResult2 sr in searchResults)
            {
                if (sr.IsAvailable && sr.Prices != null && sr.Prices.Count > 0)
                {
                    // Duplicates are checked only within each group, so one address can appear
                    // once among available results and once among alternates.
                    if (!ResultExists(compiledResults, sr.EmailAddress))
                    {
                        compiledResults.Add(sr);

                        // Zero-priced results get only the first discount, in a new one-item list.
                        if (sr.Prices[0].Price == 0)
                        {
                            sr.DurationDiscounts = new List<DurationDiscount>() { durationDiscounts[0] };
                            sr.ExistingMailProvider = "StandardMail";
                        }
                        else
                            sr.DurationDiscounts = durationDiscounts;
                    }
                }
                else  // Search result was either unavailable or had no pricing data.
                {
                    if (!ResultExists(alternateResults, sr.EmailAddress))
                    {
                        alternateResults.Add(sr);
                    }
                }
            }

            // Counts are taken after duplicates are dropped, so TotalResults can be smaller than
            // the original list size.
            this.totalResults = alternateResults.Count + compiledResults.Count;
            this.availableResultsCount = compiledResults.Count;

            // The same list is cleared and refilled in place, so anyone holding the Results
            // reference sees the new order.
            searchResults.Clear();

            // Add compiled results (results that are available and have pricing data) first.
            searchResults.AddRange(compiledResults);

            // Now add the unavailable results.
            searchResults.AddRange(alternateResults);
        }

        /// <summary>
        /// Linear scan per call, so sorting n results costs up to n² comparisons; addresses are
        /// compared with ==, so two null addresses count as a match.
        /// </summary>
        bool ResultExists(List<SearchResult2> list, string address)
        {
            return (list.Where(r => r.EmailAddress == address).FirstOrDefault() != null);
        }


    }
}
