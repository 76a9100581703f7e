/*
 * Holds plain data carriers with no shared state. A generic result wrapper pairs a value with an
 * error flag and message. Serializable subdomain settings have a subclass that adds the subdomain
 * name. A serializable record holds a design contractor's business details.
 */
using System;

namespace Zalnorex.Database
{
    /// <summary>
    /// It is read-only after construction, since every property has only a getter. The constructor
    /// chosen decides whether HadErrors is set.
    /// </summary>
    public class UpdateDatabaseInfo<T>
    {
        private T data;
        private bool hadErrors;
        private string message;

        /// <summary>
        /// This leaves HadErrors false, Message null and Data at default(T).
        /// </summary>
        public UpdateDatabaseInfo() { }

        public UpdateDatabaseInfo(T responseData)
        {
            this.data = responseData;
        }

        /// <summary>
        /// This marks a failure. Data carries the current version passed in rather than an updated
        /// value.
        /// </summary>
        public UpdateDatabaseInfo(string error, T currentVersion)
        {
            this.hadErrors = true;
            this.message = error;
            this.data = currentVersion;
        }

        public bool HadErrors { get { return this.hadErrors; } }
        public string Message { get { return this.message; } }
        public T Data { get { return this.data; } }
    }

    [Serializable]
    public class SubDomainSettingsV1
    {
        private SubDomainMode mode;
        private string redirectUrl;

        /// <summary>
        /// Any instance, including a SubDomainInfo built through its parameterless constructor,
        /// starts in SubDomainMode.Default with a null RedirectUrl.
        /// </summary>
        public SubDomainSettingsV1()
        {
            this.mode = SubDomainMode.Default;
        }

        public SubDomainMode Mode { get { return this.mode; } set { this.mode = value; } }

        public string RedirectUrl { get { return this.redirectUrl; } set { this.redirectUrl = value; } }
    }

    [Serializable]
    public class SubDomainInfo : SubDomainSettingsV1
    {
        private string subDomain;

        public SubDomainInfo() { }

        public SubDomainInfo(string subDomain)
        {
            this.subDomain = subDomain;
            this.Mode = SubDomainMode.Default;
        }

        /// <summary>
        /// This copies Mode and RedirectUrl out of settings, so a null settings argument throws
        /// NullReferenceException before any copying.
        /// </summary>
        public SubDomainInfo(string subDomain, SubDomainSettingsV1 settings)
        {
            this.subDomain = subDomain;
            this.Mode = settings.Mode;
            this.RedirectUrl = settings.RedirectUrl;
        }

        public string SubDomain { get { return this.subDomain; } set { this.subDomain = value; } }
    }

    [Serializable]
    public class DesignContractor
    {
        private bool paysGST = false;
        private bool includeGST = false;
        private string businessName = null;
        private string businessRegistrationType = null;
        private string businessRegistrationNumber = null;
        private string logoImageLink = null;
        private string businessAddress = null;
        /// <summary>
        /// Every field starts as false, null or zero, so a deserialized or freshly built contractor
        /// has no business details until its setters are called.
        /// </summary>
        private decimal salesCommission = decimal.Zero;

        public DesignContractor()
        {
        }

        public bool PaysGST {
            get { return paysGST; }
            set { paysGST = value; }
        }
        public bool IncludeGST
        {
            get { return includeGST; }
            set { includeGST = value; }
        }

        public string BusinessName
        {
            get { return businessName; }
            set { businessName = value; }
        }

        public string BusinessRegsitrationType
        {
            get { return businessRegistrationType; }
            set { businessRegistrationType = value; }
        }

        public string BusinessRegsitrationNumber
        {
            get { return businessRegistrationNumber; }
            set { businessRegistrationNumber = value; }
        }

        public string BusinessAddress
        {
            get { return businessAddress; }
            set { businessAddress = value; }
        }

        public decimal SalesCommission
        {
            get { return salesCommission; }
            set { salesCommission = value; }
        }

        public string LogoImageLink
        {
            get { return logoImageLink; }
            set { logoImageLink = value; }
        }
    }
}
