/*
 * Holds the results of a name-based domain search: the first and last name searched, an optional
 * Surname record, the list of DomainInfo results and two counts. The constructors set the
 * inherited error fields, marking success with "OK" or failure with a message and detail.
 * SortResults needs SearchResults assigned first; it reorders that list in place and fills both
 * counts.
 */
using System;
using System.Collections.Generic;
using Sm = System.Data.Linq.SqlClient.SqlMethods;

using Zalnorex.Data;

namespace Zalnorex.Database
{
	/// <summary>
	/// Summary description for SearchResponse.
	/// </summary>
	[Serializable()]
	public class SearchResponse : ServiceResponse
	{
		private string firstName;
		private string lastName;
		private List<DomainInfo> searchResults;
		private Surname surname;

		private int totalResults;
		private int availableResultsCount;
		
		public SearchResponse(){}

		public SearchResponse(string firstName, string lastName)
		{
			HadErrors = false;
			ErrorMessage = "OK";

			this.firstName = firstName;
			this.lastName = lastName;
		}

		public SearchResponse(string firstName, string lastName, Surname surname)
		{
			HadErrors = false;
			ErrorMessage = "OK";

			this.firstName = firstName;
			this.lastName = lastName;
			this.surname = surname;
		}

		public SearchResponse(string firstName, string lastName, string error, string description)
		{
			HadErrors = true;
			this.firstName = firstName;
			this.lastName = lastName;
			ErrorMessage = error;
			ErrorDetail = description;
		}


		public string FirstName
		{
			get{return firstName;}
			set{firstName = value;}
		}
		public string LastName
		{
			get{return lastName;}
			set{lastName = value;}
		}
		public List<DomainInfo> SearchResults
		{
			get{return searchResults;}
			set{searchResults = value;}
		}
		public Surname SurnameInfo
		{
			get{return surname;}
			set{surname = value;}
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

        /// <summary>
        /// SearchResults must be non-null or the foreach throws. Example: [a (available), b
        /// (taken), c (available)] becomes [a, c, b] with TotalResults 3 and AvailableResults 2;
        /// each group keeps its original order.
        /// </summary>
        public void SortResults()
        {
            List<DomainInfo> avail = new List<DomainInfo>();
            List<DomainInfo> unavail = new List<DomainInfo>();
            
            foreach (DomainInfo di in searchResults)
            {
                if (di.IsAvailable)
                {
                    avail.Add(di);
                }
                else
                {
                    unavail.Add(di);
                }
            }

            totalResults = unavail.Count + avail.Count;
            availableResultsCount = avail.Count;

            // Clearing and refilling the same list instead of assigning a new one means any caller
            // already holding a reference to it sees the sorted order.
            searchResults.Clear();
            searchResults.AddRange(avail);
            searchResults.AddRange(unavail);
        }
	}
}
