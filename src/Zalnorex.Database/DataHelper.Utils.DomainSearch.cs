/*
 * Static data-access helpers for domain search: they check email domains and disallowed words, log
 * searches, cache WHOIS results, find owned domains for sale and look up surnames. Each method
 * gets a context from GetDbContext and runs one LINQ query, insert or cleanup call. Most catch
 * every exception, log it and return false, null or nothing, so callers see failures only as those
 * values. IsDisallowed has no handler, so its exceptions reach the caller. GetWhoisCache runs
 * CleanupWhoisCache before every read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Data;
using NLog;
using Melvimex.ExtensionMethods;
using Melvimex;
using System.Diagnostics;
using EasySales.Accounts;

namespace Zalnorex.Database
{
    public static partial class DataHelper
    {
        #region Utilities

        public static partial class Utils
        {
            /// <summary>
            /// Returns true when at least one KnownEmailDomains row matches the domain exactly. A
            /// database error is logged and also returns false, so a failure reads the same as an
            /// unknown domain.
            /// </summary>
            public static bool IsKnownEmailDomain(string domain)
            {
                try
                {
                    ZalnorexDataContext db = GetDbContext();
                    var d = from knownDomain in db.KnownEmailDomains
                             where knownDomain.Domain == domain
                             select knownDomain;
                    return (d.Count() > 0);
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "IsKnownEmailDomain");
                    return false;
                }

            }

            /// <summary>
            /// Inserts and submits the given row and returns that same object. On any failure it
            /// returns null, so callers must check the result before using it.
            /// </summary>
            public static SearchLog InsertSearchLog(SearchLog slog)
            {
                try
                {
                    log.Debug("Inserting SearchLog item..");
                    ZalnorexDataContext db = GetDbContext();
                    db.SearchLogs.InsertOnSubmit(slog);
                    db.SubmitChanges();
                    log.Debug("Search Log inserted");
                    return slog;
                }
                catch (Exception ex)
                {
                    log.Debug(string.Format("Error inserting search log: {0}", ex.ToString())); ;
                    return null;
                }
            }

            public static WhoisCache GetWhoisCache(string domainName)
            {
                // Cleanup runs first so that expired entries are removed before the lookup can
                // return them.
                CleanupWhoisCache();
                try
                {
                    ZalnorexDataContext db = GetDbContext();
                    // Single throws when no row matches and when more than one does. Both cases
                    // end in the catch and return null, so a cache miss and a duplicate look the
                    // same to the caller.
                    return db.WhoisCaches.Single(c => c.DomainName == domainName);
                }
                catch (Exception ex)
                {
                    log.Debug(string.Format("Get WHOIS cache: {0}", ex.Message));
                    return null;
                }
            }

            /// <summary>
            /// Every row written here is marked as a successful lookup. IsRegistered is the inverse
            /// of isAvailable, and the registrar text is stored in WhoisDetails.
            /// </summary>
            public static void InsertWhoisCache(string domain, bool isAvailable, string registrar, string message)
            {
                try
                {
                    WhoisCache cache = new WhoisCache();
                    cache.DomainName = domain;
                    cache.CacheCreationTime = DateTime.Now;
                    // Expiry uses local time. With WhoisCacheExpiryHours set to 24, an entry
                    // created at 10:00 expires at 10:00 the next day.
                    cache.CacheExpiryTime = DateTime.Now.AddHours(ServiceSettings.WhoisCacheExpiryHours);
                    cache.LookupSuccessful = true;
                    cache.IsRegistered = !isAvailable;
                    cache.Message = message;
                    cache.WhoisDetails = registrar;

                    using (ZalnorexDataContext db = GetDbContext())
                    {
                        db.WhoisCaches.InsertOnSubmit(cache);
                        db.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("Insert WHOIS Cache: " + ex.ToString());
                }
            }

            /// <summary>
            /// Stores the error row as given. A failure is only logged and never rethrown.
            /// </summary>
            public static void InsertWhoisError(WhoisLookupError error)
            {
                try
                {
                    using (ZalnorexDataContext db = GetDbContext())
                    {
                        db.WhoisLookupErrors.InsertOnSubmit(error);
                        db.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("Insert WHOIS Error: " + ex.ToString());
                }
            }

            public static void CleanupWhoisCache()
            {
                try
                {
                    using (ZalnorexDataContext db = GetDbContext())
                    {
                        db.CleanupWhoisCache();
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("Cleanup WHOIS Cache: " + ex.ToString());
                }
            }

            /// <summary>
            /// Matches the exact lookup name among domains that are for sale and are not
            /// subdomains, not subdomainable and not owned by a member. It returns an empty list
            /// when nothing matches and null on error.
            /// </summary>
            public static List<Domain> GetAvailableOwnedDomains(string lookup, string countryCode)
            {
                try
                {
                    ZalnorexDataContext db = GetDbContext();
                    var d = from o in db.Domains
                            where o.IsAvailableForSale == true
                            && o.IsSubDomain == false
                            && o.IsSubDomainable == false
                            && o.IsOwnedByMember == false
                            && (o.CountryCode == null || o.CountryCode == countryCode)
                            && o.LookupName == lookup
                            select o;

                    return d.ToList();
                }
                catch (Exception ex)
                {
                    log.Debug(ex.ToString(), "GetDomainsByLookup");
                    return null;
                }

            }

            /// <summary>
            /// Exact match against DissallowedWords. No exception handling is present here.
            /// </summary>
            public static bool IsDisallowed(string name)
			{
                using (ZalnorexDataContext db = GetDbContext())
                {
                    var disallowed = from w in db.DissallowedWords where w.Word == name select w;
                    if (disallowed != null && disallowed.Count() > 0)
                    {
                        return true;
                    }

                    return false;
                }
			}

            /// <summary>
            /// The word is inserted without first checking for an existing entry. Errors are logged
            /// at Error level and not rethrown.
            /// </summary>
            public static void InsertDissallowedWord(string word)
            {
                try
                {
                    log.Debug("Adding dissallowed word: " + word);
                    using (ZalnorexDataContext db = GetDbContext())
                    {
                        DissallowedWord d = new DissallowedWord();
                        d.Word = word;
                        db.DissallowedWords.InsertOnSubmit(d);
                        db.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    log.Error("Error adding dissallowed word '" + word + "': " + ex.ToString());
                }
            }

            /// <summary>
            /// countryCode is not used in the query. Only the stored names are lowercased and
            /// trimmed, so the name argument must already be lowercase and trimmed to match.
            /// </summary>
            public static Surname GetSurname(string countryCode, string name)
            {
                try
                {
                    log.Debug($"Searching for surname: {name}");
                    ZalnorexDataContext db = GetDbContext();
                    var s = (from o in db.Surnames
                             where o.Name.ToLower().Trim() == name
                             select o).Single();

                    if (s != null)
                    {
                        log.Debug($"Found surname: {s.Name}");
                    }

                    return s;
                }
                catch (Exception ex)
                {
                    log.Debug($"Error getting surname '{name}': {ex.Message}");
                    return null;
                }
            }
        }

        #endregion




    }

}
