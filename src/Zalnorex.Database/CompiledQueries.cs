using System;
using System.Linq;

using System.Data.Linq;

namespace Zalnorex.Database
{

	public static class CompiledQueries {

		public static readonly System.Func<
			ZalnorexDataContext, System.Linq.IQueryable<Website>> 
			GetAllWebsites = System.Data.Linq.CompiledQuery.Compile(
				(ZalnorexDataContext db) =>
					from c in db.Websites
					where (c.HostingPackage != "DomainRedirect")
					select c);

		
		public static readonly System.Func<
			ZalnorexDataContext, System.String, Website> 
			GetWebsiteByDomain = System.Data.Linq.CompiledQuery.Compile(
				(ZalnorexDataContext db, System.String domainName) =>
					(from c in db.Websites
					 where ((c.DomainName == domainName))
					 select c).FirstOrDefault());

		
		public static readonly System.Func<
			ZalnorexDataContext, System.Int64, Website> 
			GetWebsiteByID = System.Data.Linq.CompiledQuery.Compile(
				(ZalnorexDataContext db, long id) =>
					(from c in db.Websites
					 where (c.ID == id)
					 select c).FirstOrDefault());
	}

}
