/*
 * Precompiled LINQ to SQL queries over the Websites table; each is compiled once when the static
 * class initialises, then called with a data context plus its arguments.
 */
using System;
using System.Linq;

using System.Data.Linq;

namespace Zalnorex.Database
{

	public static class CompiledQueries {

		/// <summary>
		/// Leaves out websites whose HostingPackage is "DomainRedirect".
		/// </summary>
		public static readonly Func<
			ZalnorexDataContext, IQueryable<Website>> 
			GetAllWebsites = CompiledQuery.Compile(
				(ZalnorexDataContext db) =>
					from c in db.Websites
					where (c.HostingPackage != "DomainRedirect")
					select c);

		
		/// <summary>
		/// FirstOrDefault yields null when no website has the domain name; with several matches
		/// only the first comes back.
		/// </summary>
		public static readonly Func<
			ZalnorexDataContext, string, Website> 
			GetWebsiteByDomain = CompiledQuery.Compile(
				(ZalnorexDataContext db, string domainName) =>
					(from c in db.Websites
					 where ((c.DomainName == domainName))
					 select c).FirstOrDefault());

		
		/// <summary>
		/// Yields null when no row has the ID.
		/// </summary>
		public static readonly Func<
			ZalnorexDataContext, long, Website> 
			GetWebsiteByID = CompiledQuery.Compile(
				(ZalnorexDataContext db, long id) =>
					(from c in db.Websites
					 where (c.ID == id)
					 select c).FirstOrDefault());
	}

}
