/*
 * Opens a LINQ to SQL session on the database named by the DatabaseAttribute and exposes one
 * Table<T> property per mapped entity type, plus one stored-procedure wrapper. Each table property
 * calls GetTable<T>. Queries built from it run on this context's connection, and the entities they
 * return are tracked for change detection until SubmitChanges. Apart from the overloads that
 * accept a mapping source, all constructors share one static AttributeMappingSource. It reads the
 * Table, Column and Association attributes on the entity classes.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Reflection;

namespace Zalnorex.Database
{
    /// <summary>
    /// Name is the database name LINQ to SQL uses where the connection does not name one.
    /// </summary>
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Zalnorex")]
    public class ZalnorexDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Static, so the mapping metadata built from the entity attributes is created once and
        /// reused by every context instance.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
        /// <summary>
        /// Reads the connection string from the project settings. The global::-qualified path keeps
        /// it apart from the Settings entity type mapped in this namespace.
        /// </summary>
        public ZalnorexDataContext() : 
                base(global::Zalnorex.Database.Properties.Settings.Default.ZalnorexConnectionString, mappingSource)
        {
        }
        
        /// <summary>
        /// Accepts a connection string or database file path; the mapping still comes from the
        /// shared attribute source.
        /// </summary>
        public ZalnorexDataContext(string connection) : 
                base(connection, mappingSource)
        {
        }
        
        /// <summary>
        /// Runs over a connection object the caller already created, instead of building one from a
        /// string.
        /// </summary>
        public ZalnorexDataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource)
        {
        }
        
        /// <summary>
        /// The parameter shadows the static field, so these two overloads pass the caller's mapping
        /// source to the base in place of the attribute-based one.
        /// </summary>
        public ZalnorexDataContext(string connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
        }
        
        public ZalnorexDataContext(System.Data.IDbConnection connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// GetTable returns this context's table for the type, and nothing reaches the database
        /// until a query over it is enumerated. A type that the mapping source does not know as a
        /// table makes GetTable throw.
        /// </summary>
        public System.Data.Linq.Table<WhoisLookup> WhoisLookups {
            get {
                return this.GetTable<WhoisLookup>();
            }
        }

        public System.Data.Linq.Table<CountryRegionInfo> CountryRegionInfos {
            get {
                return this.GetTable<CountryRegionInfo>();
            }
        }

        public System.Data.Linq.Table<CouponHistory> CouponHistories {
            get {
                return this.GetTable<CouponHistory>();
            }
        }

        public System.Data.Linq.Table<DissallowedWord> DissallowedWords {
            get {
                return this.GetTable<DissallowedWord>();
            }
        }

		public System.Data.Linq.Table<DomainPrices2> DomainPrices2s {
			get {
				return this.GetTable<DomainPrices2>();
            }
		}

		public System.Data.Linq.Table<EmailTemplateField> EmailTemplateFields {
			get {
				return this.GetTable<EmailTemplateField>();
			}
        }

		public System.Data.Linq.Table<EmailTemplate> EmailTemplates {
			get {
				return this.GetTable<EmailTemplate>();
            }
		}

		public System.Data.Linq.Table<KnownEmailDomain> KnownEmailDomains {
			get {
				return this.GetTable<KnownEmailDomain>();
			}
        }

		public System.Data.Linq.Table<MailboxReferral> MailboxReferrals {
			get {
				return this.GetTable<MailboxReferral>();
			}
        }

		public System.Data.Linq.Table<Nickname> Nicknames {
			get {
				return this.GetTable<Nickname>();
			}
        }

		public System.Data.Linq.Table<PayPalIPNLog> PayPalIPNLogs {
			get {
				return this.GetTable<PayPalIPNLog>();
            }
		}

		public System.Data.Linq.Table<Settings> Settings {
			get {
				return this.GetTable<Settings>();
            }
		}

		public System.Data.Linq.Table<Surname> Surnames {
			get {
				return this.GetTable<Surname>();
            }
		}

		public System.Data.Linq.Table<WebServiceUser> WebServiceUsers {
			get {
				return this.GetTable<WebServiceUser>();
			}
        }

		public System.Data.Linq.Table<WhoisCache> WhoisCaches {
			get {
				return this.GetTable<WhoisCache>();
            }
		}

		public System.Data.Linq.Table<WhoisLookupError> WhoisLookupErrors {
			get {
				return this.GetTable<WhoisLookupError>();
            }
		}

		public System.Data.Linq.Table<ShoppingCartPayment> ShoppingCartPayments {
			get {
				return this.GetTable<ShoppingCartPayment>();
            }
		}

		public System.Data.Linq.Table<Multibox> Multiboxes {
			get {
				return this.GetTable<Multibox>();
            }
		}
		
		public System.Data.Linq.Table<SearchLog> SearchLogs {
			get {
				return this.GetTable<SearchLog>();
            }
		}

		public System.Data.Linq.Table<Coupon> Coupons {
			get {
				return this.GetTable<Coupon>();
            }
        }

        public System.Data.Linq.Table<Blacklist> Blacklists
        {
            get {
                return this.GetTable<Blacklist>();
            }
        }

		/// <summary>
		/// Maps to the dbo.CleanupWhoisCache stored procedure. ExecuteMethodCall finds this
		/// method's FunctionAttribute through GetCurrentMethod, so the attribute and the empty
		/// parameter list must match the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.CleanupWhoisCache")]
		public int CleanupWhoisCache() {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			// ReturnValue holds the procedure's integer return code, so the cast to int relies on
			// the procedure returning one.
			return ((int)(result.ReturnValue));
        }

		/// <summary>
		/// Members and EmailMessages are joined through MemberID, so a message's Member is resolved
		/// from this table when the association is read.
		/// </summary>
		public System.Data.Linq.Table<Member> Members {
			get {
				return this.GetTable<Member>();
			}
		}

		public System.Data.Linq.Table<MailProvider> MailProviders {
			get {
				return this.GetTable<MailProvider>();
            }
        }

		public System.Data.Linq.Table<MailboxPrice> MailboxPrices {
			get {
				return this.GetTable<MailboxPrice>();
            }
		}

		public System.Data.Linq.Table<HostingPackage> HostingPackages {
			get {
				return this.GetTable<HostingPackage>();
            }
		}

		public System.Data.Linq.Table<DomainPrice> DomainPrices {
			get {
				return this.GetTable<DomainPrice>();
            }
		}

		public System.Data.Linq.Table<DurationDiscount> DurationDiscounts {
			get {
				return this.GetTable<DurationDiscount>();
            }
		}

		public System.Data.Linq.Table<HostingPrice> HostingPrices {
			get {
				return this.GetTable<HostingPrice>();
            }
		}

		public System.Data.Linq.Table<PackagePrice> PackagePrices {
			get {
				return this.GetTable<PackagePrice>();
            }
        }

		public System.Data.Linq.Table<ShoppingCart> ShoppingCarts {
			get {
				return this.GetTable<ShoppingCart>();
            }
		}

		public System.Data.Linq.Table<ShoppingCartItem> ShoppingCartItems {
			get {
				return this.GetTable<ShoppingCartItem>();
            }
        }

		public System.Data.Linq.Table<DNSRecord> DNSRecords {
			get {
				return this.GetTable<DNSRecord>();
            }
		}

		public System.Data.Linq.Table<CountryInfo> CountryInfos {
			get {
				return this.GetTable<CountryInfo>();
            }
		}

		public System.Data.Linq.Table<Domain> Domains {
			get {
				return this.GetTable<Domain>();
            }
		}

		public System.Data.Linq.Table<Mailbox> Mailboxes {
			get {
				return this.GetTable<Mailbox>();
			}
        }

		public System.Data.Linq.Table<MemberCreditCard> MemberCreditCards {
			get {
				return this.GetTable<MemberCreditCard>();
			}
		}
		
		public System.Data.Linq.Table<Account> Accounts {
			get {
				return this.GetTable<Account>();
            }
        }

		public System.Data.Linq.Table<IndustryClassification> IndustryClassifications {
			get {
				return this.GetTable<IndustryClassification>();
            }
		}

		public System.Data.Linq.Table<IndustryVertical> IndustryVerticals {
			get {
				return this.GetTable<IndustryVertical>();
            }
		}

		/// <summary>
		/// Queries here can filter or group on MemberID without loading the related Member rows.
		/// </summary>
		public System.Data.Linq.Table<EmailMessage> EmailMessages {
			get {
				return this.GetTable<EmailMessage>();
            }
        }

		public System.Data.Linq.Table<CustomOrder> CustomOrders {
			get {
				return this.GetTable<CustomOrder>();
            }
		}
		
		public System.Data.Linq.Table<Task> Tasks {
			get {
				return this.GetTable<Task>();
            }
		}
		
		public System.Data.Linq.Table<Agency> Agencies {
			get {
				return this.GetTable<Agency>();
            }
        }
		public System.Data.Linq.Table<DomainLookup> DomainLookups {
			get {
				return this.GetTable<DomainLookup>();
            }
        }

		public System.Data.Linq.Table<DomainSuggest> DomainSuggests {
			get {
				return this.GetTable<DomainSuggest>();
            }
        }

		/// <summary>
		/// Each table property follows the same pattern, so a newly mapped entity needs a property
		/// like this and a TableAttribute on its class.
		/// </summary>
		public System.Data.Linq.Table<Website> Websites {
			get {
				return this.GetTable<Website>();
			}
        }
    }
}
