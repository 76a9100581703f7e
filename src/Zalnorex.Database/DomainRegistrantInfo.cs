/*
 * Holds a domain registrant's contact, login and registrar details, plus country-specific fields
 * for .au and .us registrations, as a serializable set of settable properties.
 */
using System;
using System.Collections.Generic;


namespace Zalnorex.Database
{
	/// <summary>
	/// Summary description for DomainRegistrantInfo.
	/// </summary>
	[Serializable()]
	public class DomainRegistrantInfo
	{
        public DomainRegistrantInfo()
        {
            // Creating the list here makes AuCompanyNames start empty rather than null, though the
            // public setter can still replace it, null included.
            AuCompanyNames = new List<string>();
        }

        // registrant's contact info:
        public string CompanyName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string StateProvince { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public PhoneNumber Phone { get; set; }
        public string Email { get; set; }

        // .au registrant ID type
        public AuRegistrantIDType AuIDType { get; set; }
        public string AuIDNumber { get; set; }
        public AuRegistrantReason AuReason { get; set; }

        // registrant's login info:
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SecurityQuestion { get; set; }
        public string SecurityAnswer { get; set; }

        // misc registrar info
        public string RegistrantID { get; set; }
        public string Registrar { get; set; }

        /// <summary>
        /// Both .us fields are nullable, so they stay null until a value is set; no other member
        /// here reads them.
        /// </summary>
        public UsDomainIntendedUse? UsDomainIntendedUse { get; set; }
        public UsDomainNexusCategory? UsDomainNexusCategory { get; set; }

        /// <summary>
        /// PrivateRegistration and IsAuCompanyVerified are plain flags that default to false;
        /// nothing in this class sets or checks them.
        /// </summary>
        public bool PrivateRegistration { get; set; }
        public bool IsAuCompanyVerified { get; set; }
        public List<string> AuCompanyNames { get; set; }
    }
}
