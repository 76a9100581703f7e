/*
 * Loads the rows of the Settings table into a static dictionary when the type is first touched,
 * and exposes each setting as a static property that looks its key up in that dictionary on every
 * read. Most string properties return the stored Value as is, while numeric and boolean ones parse
 * it on each call and one builds an object from the stored text. LoadSettings can be called again
 * to rebuild the cache from the database. A key missing from the table only shows up when its
 * property is read, as a KeyNotFoundException; DomainRegistrant is the one property that catches
 * failures and returns a default object instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using NLog;

namespace Zalnorex.Database 
{
    public static class ServiceSettings
    {

        #region Fields

        /// <summary>
        /// Assigned as the first step of the static constructor, before LoadSettings runs, because
        /// LoadSettings writes to it; reversing the two lines would cause a NullReferenceException
        /// during type initialization.
        /// </summary>
        private static Logger log;
        /// <summary>
        /// Keyed by each row's Key with the default ordinal comparer, so lookups are
        /// case-sensitive: a row stored as 'smtpport' would not satisfy the 'SMTPPort' lookup. Each
        /// LoadSettings call replaces the whole dictionary.
        /// </summary>
        static Dictionary<string, Settings> settingsCache;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once, before the first access to any member of the class. If loading throws, for
        /// example because the database cannot be reached, the runtime records the failure and
        /// every later access to ServiceSettings throws TypeInitializationException for the life of
        /// the application domain.
        /// </summary>
        static ServiceSettings()
        {
            log = LogManager.GetCurrentClassLogger();
            LoadSettings();
        }

        #endregion

        #region Settings

        /// <summary>
        /// Caches the settings for the service to use.
        /// </summary>
        public static void LoadSettings()
        {
            log.Debug("Initializing service settings..");

            // A fresh dictionary is built on each call, so a reload drops keys that have been
            // deleted from the table instead of keeping their old values.
            settingsCache = new Dictionary<string, Settings>();

            // The context is disposed when the loop ends; the cache keeps the entity objects
            // themselves, and every property later reads their Value member.
            using (ZalnorexDataContext db = DataHelper.GetDbContext())
            {
                // The identity projection reads the whole table in one query, which runs when the
                // foreach starts enumerating.
                foreach (var o in db.Settings.Select(s => s))
                {
                    try
                    {
                        log.Debug("Adding setting: " + o.Key);
                        // Dictionary.Add throws ArgumentException on a duplicate key and
                        // ArgumentNullException on a null key. Both are caught below, so when two
                        // rows share a key the first one returned is kept and the second is logged
                        // and skipped.
                        settingsCache.Add(o.Key, o);
                    }
                    catch (Exception ex)
                    {
                        // Failures are logged at Info level and not rethrown, so one bad row does
                        // not stop the remaining rows from loading.
                        log.Info("Error adding setting: " + o.Key);
                        log.Info(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns a value from the settings table based on a setting key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValue(string key)
        {
            // The indexer throws KeyNotFoundException for an absent key and there is no default
            // value, so a caller reading an optional setting has to catch that exception.
            return settingsCache[key].Value;
        }

        #endregion

        #region SmartyHost

        public static string SmartyHostResellerUserName
        {
            // Each property looks its key up at the moment it is read, so a value changed by a
            // later LoadSettings call is seen on the next read without restarting.
            get { return settingsCache["SmartyHostResellerUserName"].Value; }
        }

        public static string SmartyHostResellerPassword
        {
            get { return settingsCache["SmartyHostResellerPassword"].Value; }
        }

        /// <summary>
        /// 600 seconds is quick, 2000 seconds is longer but more effective.
        /// Default is 900 seconds.
        /// </summary>
        public static int SmartyHostWhoisTimeout
        {
            // Parsed with int.Parse on every read: '900' gives 900, while a non-numeric value
            // throws FormatException and one beyond the int range throws OverflowException, each
            // surfacing to the caller.
            get { return int.Parse(settingsCache["SmartyHostWhoisTimeout"].Value); }
        }

        public static int SmartyHostWhoisThreads
        {
            // Parsed the same way as the timeout; the count is not checked for being positive.
            get { return int.Parse(settingsCache["SmartyHostWhoisThreads"].Value); }
        }

        #endregion

        #region WebService

        /// <summary>
        /// A username used to authenticate users that access the web service.
        /// </summary>
        public static string WebServiceUserName
        {
            get { return settingsCache["WebServiceUserName"].Value; }
        }

        /// <summary>
        /// A password used to authenticate users that access the web service.
        /// </summary>
        public static string WebServicePassword
        {
            get { return settingsCache["WebServicePassword"].Value; }
        }

        #endregion

        #region Localization

        /// <summary>
        /// Value used to automatically convert prices and currencies provided by the web service.
        /// e.g. au or us.
        /// </summary>
        public static string CountryCode
        {
            // Returned as stored; the casing of the stored value carries through unchanged into
            // CultureCode.
            get { return settingsCache["CountryCode"].Value; }
        }

        /// <summary>
        /// Value used to automatically convert prices and currencies provided by the web service.
        /// e.g. en or hu
        /// </summary>
        public static string LanguageCode
        {
            get { return settingsCache["LanguageCode"].Value; }
        }

        public static string CultureCode
        {
            // Joins the two codes with a hyphen, language first: 'en' and 'au' give 'en-au'. Both
            // keys must exist, and the result is not checked against any known culture.
            get { return string.Format("{0}-{1}", LanguageCode, CountryCode); }
        }

        #endregion

        #region Formats

        /// <summary>
        /// 'Automatic renewal on '
        /// </summary>
        public static string RenewalText
        {
            get { return settingsCache["RenewalText"].Value; }
        }

        /// <summary>
        /// 'Pay by '
        /// </summary>
        public static string RegistrationText
        {
            get { return settingsCache["RegistrationText"].Value; }
        }

        /// <summary>
        /// 'C {0}' - Enter '{0}' in place of the number.
        /// </summary>
        public static string CurrencyFormatString
        {
            // Returned as a raw template; the number to insert is substituted by the code that
            // formats it, not here.
            get { return settingsCache["CurrencyFormatString"].Value; }
        }

        /// <summary>
        /// <![CDATA[
        /// <strong>Domain Registration (six pack)</strong><br />
        /// 14th June 2010 12:00AM - 14th June 2011 12:00AM<br />
        /// {0} / Year (GST Free)<br />
        /// 6 Mailboxes<br />
        /// Automatic renewal on {2}<br />
        /// ]]>
        /// </summary>
        public static string ItemDescriptionNoDiscount
        {
            // A string.Format template: the caller has to supply at least as many arguments as the
            // highest placeholder index plus one, or formatting throws FormatException.
            get { return settingsCache["ItemDescriptionNoDiscount"].Value; }
        }

        /// <summary>
        /// <![CDATA[
        /// <strong>Domain Registration (six pack)</strong><br />
        /// 14th June 2010 12:00AM - 14th June 2011 12:00AM<br />  
        /// {1} <s>{0}</s> / Year (GST Free)<br />
        /// 6 Mailboxes<br />
        /// Automatic renewal on {2}<br />
        /// ]]>
        /// </summary>
        public static string ItemDescriptionWithDiscount
        {
            // Uses {1} as well as {0}, so callers formatting this template must pass at least one
            // argument more than the highest index used by the no-discount form needs.
            get { return settingsCache["ItemDescriptionWithDiscount"].Value; }
        }

        /// <summary>
        /// 'You have no items in your cart.'
        /// </summary>
        public static string EmptyCartText
        {
            get { return settingsCache["EmptyCartText"].Value; }
        }

        /// <summary>
        /// 'TOTAL (inc. GST):'
        /// </summary>
        public static string CartTotalText
        {
            get { return settingsCache["CartTotalText"].Value; }
        }

        /// <summary>
        /// 'SUBTOTAL (ex. GST):'
        /// </summary>
        public static string CartSubTotalText
        {
            get { return settingsCache["CartSubTotalText"].Value; }
        }

        /// <summary>
        /// 'SPECIAL OFFER DISCOUNT:'
        /// </summary>
        public static string CartDiscountText
        {
            get { return settingsCache["CartDiscountText"].Value; }
        }

        /// <summary>
        /// 'GST CHARGE (10%):'
        /// </summary>
        public static string CartTaxText
        {
            get { return settingsCache["CartTaxText"].Value; }
        }
        /// <summary>
        /// <![CDATA[
        /// '<strong>{0}</strong><br />{1} - {2}<br />{3} / {4} ({5})<br />Automatic renewal on {6}'
        /// ]]>
        /// </summary>
        public static string ItemDescriptionNoPricing
        {
            // The sample in the summary uses placeholders {0} to {6}, which would require seven
            // formatting arguments.
            get { return settingsCache["ItemDescriptionNoPricing"].Value; }
        }

        /// <summary>
        /// 'Domain Registration (one item)'
        /// </summary>
        public static string MultiItemDescription
        {
            get { return settingsCache["MultiItemDescription"].Value; }
        }

        /// <summary>
        /// 'Domain Registration ({0} items)'
        /// Substitute the number of items in.
        /// </summary>
        public static string MultiItemDescriptionPlural
        {
            // Takes the item count as {0}; the caller chooses between this and the singular
            // MultiItemDescription.
            get { return settingsCache["MultiItemDescriptionPlural"].Value; }
        }

        /// <summary>
        /// 'Year'
        /// </summary>
        public static string DurationYears
        {
            // The duration labels are returned singular as stored; nothing in this class adds a
            // plural form.
            get { return settingsCache["DurationYears"].Value; }
        }

        /// <summary>
        /// 'Month'
        /// </summary>
        public static string DurationMonths
        {
            get { return settingsCache["DurationMonths"].Value; }
        }

        /// <summary>
        /// 'Week'
        /// </summary>
        public static string DurationWeeks
        {
            get { return settingsCache["DurationWeeks"].Value; }
        }

        /// <summary>
        /// 'Day'
        /// </summary>
        public static string DurationDays
        {
            get { return settingsCache["DurationDays"].Value; }
        }

        /// <summary>
        /// 'Hour'
        /// </summary>
        public static string DurationHours
        {
            get { return settingsCache["DurationHours"].Value; }
        }

        #endregion

        #region PayPal

        public static string PayPalAPIUserName
        {
            get { return settingsCache["PayPalAPIUserName"].Value; }
        }

        public static string PayPalAPIPassword
        {
            get { return settingsCache["PayPalAPIPassword"].Value; }
        }

        public static string PayPalAPISignature
        {
            get { return settingsCache["PayPalAPISignature"].Value; }
        }

        public static string PayPalNotificationUrl
        {
            // The URL settings are plain strings; no Uri parsing or validation happens here, so a
            // malformed value reaches the caller unchanged.
            get { return settingsCache["PayPalNotificationUrl"].Value; }
        }

        public static string PayPalImageUrl
        {
            get { return settingsCache["PayPalImageUrl"].Value; }
        }

        public static string PayPalEmailAddress
        {
            get { return settingsCache["PayPalEmailAddress"].Value; }
        }

        public static string PayPalSuccessUrl
        {
            get { return settingsCache["PayPalSuccessUrl"].Value; }
        }

        public static string PayPalCancelledUrl
        {
            get { return settingsCache["PayPalCancelledUrl"].Value; }
        }

        public static string PayPalIPNPostbackUrl
        {
            get { return settingsCache["PayPalIPNPostbackUrl"].Value; }
        }

        /// <summary>
        /// primary
        /// </summary>
        public static string PayPalPageStyle
        {
            // Returned as stored and used as an identifier, not parsed.
            get { return settingsCache["PayPalPageStyle"].Value; }
        }

        #endregion

        #region General

        public static string AllowedEmailAddressCharacaters
        {
            // The property name and the dictionary key are spelled differently; the row read is
            // 'AllowedEmailAddressCharacters', so renaming the property does not change which
            // setting it returns.
            get { return settingsCache["AllowedEmailAddressCharacters"].Value; }
        }

        public static decimal MinimumTransactionAmount
        {
            // decimal.Parse uses the current thread culture, so a value such as '10.50' may be
            // rejected or read differently under a culture whose decimal separator is a comma.
            get { return decimal.Parse(settingsCache["MinimumTransactionAmount"].Value); }
        }

        #endregion

        #region SuperCool

        /// <summary>
        /// 100
        /// </summary>
        public static int MaxSuperCoolResults
        {
            // Parsed on every read; a value that is not an integer throws FormatException to the
            // caller.
            get { return int.Parse(settingsCache["MaxSuperCoolResults"].Value); }
        }

        /// <summary>
        /// 100
        /// </summary>
        public static int MaxExistingDomainResults
        {
            get { return int.Parse(settingsCache["MaxExistingDomainResults"].Value); }
        }

        /// <summary>
        /// 50
        /// </summary>
        public static int MaxSubDomainResults
        {
            get { return int.Parse(settingsCache["MaxSubDomainResults"].Value); }
        }

        /// <summary>
        /// 250
        /// </summary>
        public static int MaxTotalResults
        {
            // Held separately from the three per-category limits; this class does not check that
            // it equals or exceeds their sum.
            get { return int.Parse(settingsCache["MaxTotalResults"].Value); }
        }

        /// <summary>
        /// false
        /// </summary>
        public static bool OnlyCacheNegativeWhois
        {
            // bool.Parse accepts only 'True' or 'False', ignoring case and surrounding whitespace;
            // values such as '1' or 'yes' throw FormatException.
            get { return bool.Parse(settingsCache["OnlyCacheNegativeWhois"].Value); }
        }

        /// <summary>
        /// true
        /// </summary>
        public static bool DisplayItemPricingInDescription
        {
            get { return bool.Parse(settingsCache["DisplayItemPricingInDescription"].Value); }
        }

        /// <summary>
        /// 24
        /// </summary>
        public static int WhoisCacheExpiryHours
        {
            // An integer count of hours; zero or negative values are not rejected here.
            get { return int.Parse(settingsCache["WhoisCacheExpiryHours"].Value); }
        }

        #endregion
        
        #region Notifications

        public static string MailProvider
        {
            get { return settingsCache["MailProvider"].Value; }
        }

        /// <summary>
        /// A semi-colon delimited list of email addresses that get copied in on customer
        /// email communications.
        /// For debugging purposes only.
        /// </summary>
        public static string EmailBCCAddresses
        {
            // Returned as one semicolon-delimited string; splitting it into separate addresses is
            // left to the caller.
            get { return settingsCache["EmailBCCAddresses"].Value; }
        }

        public static string FreeRegistrationEmailTemplate
        {
            get { return settingsCache["FreeRegistrationEmailTemplate"].Value; }
        }

        public static string WindowsLiveRegistrationEmailTemplate
        {
            // The property name does not match its key: it reads the row keyed
            // 'RegistrationEmailTemplate'.
            get { return settingsCache["RegistrationEmailTemplate"].Value; }
        }

        public static string BusinessMailRegistrationEmailTemplate
        {
            get { return settingsCache["BusinessMailRegistrationEmailTemplate"].Value; }
        }

        public static string BusinessMailWelcomeEmailTemplate
        {
            get { return settingsCache["BusinessMailWelcomeEmailTemplate"].Value; }
        }

        public static string SitebuilderWelcomeEmailTemplate
        {
            get { return settingsCache["SitebuilderWelcomeEmailTemplate"].Value; }
        }

        public static string DomainAliasAddedEmailTemplate
        {
            get { return settingsCache["DomainAliasAddedEmailTemplate"].Value; }
        }

        public static string BYODomainAliasAddedEmailTemplate
        {
            get { return settingsCache["BYODomainAliasAddedEmailTemplate"].Value; }
        }

        public static string DesignTeamWebsiteTemplate
        {
            get { return settingsCache["DesignTeamWebsiteTemplate"].Value; }
        }

        public static string FreeWelcomeEmailTemplate
        {
            get { return settingsCache["FreeWelcomeEmailTemplate"].Value; }
        }

        public static string WelcomeEmailTemplate
        {
            get { return settingsCache["WelcomeEmailTemplate"].Value; }
        }

        public static string PasswordReminderEmailTemplate
        {
            get { return settingsCache["PasswordReminderEmailTemplate"].Value; }
        }

        public static string FreeReferAFriendEmailTemplate
        {
            get { return settingsCache["FreeReferAFriendEmailTemplate"].Value; }
        }

        public static string ReferAFriendEmailTemplate
        {
            get { return settingsCache["ReferAFriendEmailTemplate"].Value; }
        }

        public static string FreeOrderEmailTemplate
        {
            get { return settingsCache["FreeOrderEmailTemplate"].Value; }
        }

        public static string OrderEmailTemplate
        {
            get { return settingsCache["OrderEmailTemplate"].Value; }
        }

        public static string SalesTeamEmailTemplate
        {
            get { return settingsCache["SalesTeamEmailTemplate"].Value; }
        }

        public static string UnBlackListWindowsLiveDomainEmailTemplate
        {
            get { return settingsCache["UnBlackListWindowsLiveDomainEmailTemplate"].Value; }
        }

        public static string DomainProvisioningFailedEmailTemplate
        {
            get { return settingsCache["DomainProvisioningFailedEmailTemplate"].Value; }
        }

        public static string MailboxProvisioningFailedEmailTemplate
        {
            get { return settingsCache["MailboxProvisioningFailedEmailTemplate"].Value; }
        }

        public static string ReferralEmailsBouncedEmailTemplate
        {
            get { return settingsCache["ReferralEmailsBouncedEmailTemplate"].Value; }
        }

        public static string MultiboxCreatedEmailTemplate
        {
            get { return settingsCache["MultiboxCreatedEmailTemplate"].Value; }
        }

        public static string MultiboxCreatedNoAdminEmailTemplate
        {
            get { return settingsCache["MultiboxCreatedNoAdminEmailTemplate"].Value; }
        }

        public static string MultiboxDeletedEmailTemplate
        {
            get { return settingsCache["MultiboxDeletedEmailTemplate"].Value; }
        }

        public static string InvoicePaymentSuccessfulEmailTemplate
        {
            get { return settingsCache["InvoicePaymentSuccessfulEmailTemplate"].Value; }
        }

        public static string InvoicePaymentFailedEmailTemplate
        {
            get { return settingsCache["InvoicePaymentFailedEmailTemplate"].Value; }
        }

        public static string InvoicePaymentDueEmailTemplate
        {
            get { return settingsCache["InvoicePaymentDueEmailTemplate"].Value; }
        }

        public static string RetailInvoiceEmailTemplate
        {
            get { return settingsCache["RetailInvoiceEmailTemplate"].Value; }
        }

        public static string SMEInvoiceEmailTemplate
        {
            get { return settingsCache["SMEInvoiceEmailTemplate"].Value; }
        }

        public static string InvoiceToBeAutoBilledEmailTemplate
        {
            get { return settingsCache["InvoiceToBeAutoBilledEmailTemplate"].Value; }
        }

        public static string InvoiceCreditCardExpiredEmailTemplate
        {
            get { return settingsCache["InvoiceCreditCardExpiredEmailTemplate"].Value; }
        }

        public static string InvoiceWithPaymentInstructionsEmailTemplate
        {
            get { return settingsCache["InvoiceWithPaymentInstructionsEmailTemplate"].Value; }
        }

        public static string InvoiceOverdueEmailTemplate
        {
            get { return settingsCache["InvoiceOverdueEmailTemplate"].Value; }
        }

        public static string AccountSuspendedEmailTemplate
        {
            get { return settingsCache["AccountSuspendedEmailTemplate"].Value; }
        }

        public static string AccountCancelledEmailTemplate
        {
            get { return settingsCache["AccountCancelledEmailTemplate"].Value; }
        }

        public static string AccounReinstatedEmailTemplate
        {
            // The property and the key are both spelled 'AccounReinstated', and because lookups
            // are case-sensitive the table row has to use exactly this spelling.
            get { return settingsCache["AccounReinstatedEmailTemplate"].Value; }
        }
        
        #endregion

        #region SMTP

        public static string SMTPServer
        {
            get { return settingsCache["SMTPServer"].Value; }
        }

        public static string SMTPUserName
        {
            get { return settingsCache["SMTPUserName"].Value; }
        }

        public static string SMTPPassword
        {
            get { return settingsCache["SMTPPassword"].Value; }
        }

        public static string SystemMemberID
        {
            get { return settingsCache["SystemMemberID"].Value; }
        }

        /// <summary>
        /// The port used for email transmission, default is 25.
        /// </summary>
        public static int SMTPPort
        {
            // Parsed with int.Parse on every read, so '25' gives 25; the value is not checked
            // against the valid port range of 1 to 65535.
            get { return int.Parse(settingsCache["SMTPPort"].Value); }
        }
        
        #endregion

        #region RegEx

        public static string RegexEmailAddress
        {
            // Returned as a pattern string; no Regex object is built or cached here, so an invalid
            // pattern only fails where it is compiled.
            get { return settingsCache["RegexEmailAddress"].Value; }
        }

        #endregion

        #region Provisioning Times

        public static int AverageDomainProvisioningTime
        {
            // Parsed as an integer on each read; this class does not fix the unit of time.
            get { return int.Parse(settingsCache["AverageDomainProvisioningTime"].Value); }
        }

        public static int AverageMailboxProvisioningTime
        {
            get { return int.Parse(settingsCache["AverageMailboxProvisioningTime"].Value); }
        }

        #endregion

        #region CentralNic

        public static Data.Provisioning.Domains.DomainRegistrationInfo DomainRegistrant
        {
            get
            {
                // Unlike the other properties, any exception here is caught, including a missing
                // key or unreadable stored text. The error is logged and a new default-constructed
                // object is returned, so callers get an empty registrant instead of an exception.
                // A new object is produced on every read, so changes made to one returned instance
                // are not seen by the next read.
                try { return Melvimex.ExtensionMethods.StringExtenders.ToObjectFromXml<Data.Provisioning.Domains.DomainRegistrationInfo>(settingsCache["DomainRegistrant"].Value); }
                catch (Exception ex) { log.Error("Error reading the DomainRegistrant setting: " + ex); return new Data.Provisioning.Domains.DomainRegistrationInfo(); }
            }
        }

        #endregion

        #region WindowsLive

        public static string WindowsLiveUserName
        {
            get { return settingsCache["WindowsLiveUserName"].Value; }
        }

        public static string WindowsLivePassword
        {
            get { return settingsCache["WindowsLivePassword"].Value; }
        }

        public static string WindowsLiveSecretQuestions
        {
            get { return settingsCache["WindowsLiveSecretQuestions"].Value; }
        }

        #endregion

        #region SmarterMail

        public static string SmarterMailDomainAdministratorName
        {
            get { return settingsCache["SmarterMailDomainAdministratorName"].Value; }
        }

        public static string SmarterMailDomainAdministratorPassword
        {
            get { return settingsCache["SmarterMailDomainAdministratorPassword"].Value; }
        }

        public static int SmarterMailPOPPort
        {
            // The three port settings are parsed on every read, with the same FormatException and
            // OverflowException behaviour as SMTPPort.
            get { return int.Parse(settingsCache["SmarterMailPOPPort"].Value); }
        }

        public static int SmarterMailSMTPPort
        {
            get { return int.Parse(settingsCache["SmarterMailSMTPPort"].Value); }
        }

        public static int SmarterMailIMAPPort
        {
            get { return int.Parse(settingsCache["SmarterMailIMAPPort"].Value); }
        }

        public static string SmarterMailListAddress
        {
            get { return settingsCache["SmarterMailListAddress"].Value; }
        }

        public static string SmarterMailDefaultMailServer
        {
            get { return settingsCache["SmarterMailDefaultMailServer"].Value; }
        }

        public static int SmarterMailMaxMailboxAliases
        {
            // The limit settings below are parsed as integers on each read; a blank or non-numeric
            // value throws at the point of use instead of during loading.
            get { return int.Parse(settingsCache["SmarterMailMaxMailboxAliases"].Value); }
        }

        public static int SmarterMailMaxDomainAliases
        {
            get { return int.Parse(settingsCache["SmarterMailMaxDomainAliases"].Value); }
        }

        public static int SmarterMailMaxDomainSizeInMB
        {
            // Size limits are whole megabytes held as int, so fractional sizes cannot be stored.
            get { return int.Parse(settingsCache["SmarterMailMaxDomainSizeInMB"].Value); }
        }

        public static int SmarterMailMaxMailboxSizeInMB
        {
            get { return int.Parse(settingsCache["SmarterMailMaxMailboxSizeInMB"].Value); }
        }

        public static int SmarterMailMaxMessageSizeInMB
        {
            get { return int.Parse(settingsCache["SmarterMailMaxMessageSizeInMB"].Value); }
        }

        public static int SmarterMailMaxLists
        {
            get { return int.Parse(settingsCache["SmarterMailMaxLists"].Value); }
        }

        public static int SmarterMailMaxRecipients
        {
            get { return int.Parse(settingsCache["SmarterMailMaxRecipients"].Value); }
        }

        public static int SmarterMailMaxUsers
        {
            get { return int.Parse(settingsCache["SmarterMailMaxUsers"].Value); }
        }

        public static bool SmarterMailRequireSMTPAuthentication
        {
            // The flag settings below are parsed with bool.Parse, which accepts only 'True' or
            // 'False', ignoring case.
            get { return bool.Parse(settingsCache["SmarterMailRequireSMTPAuthentication"].Value); }
        }

        public static bool SmarterMailShowContentFilteringMenu
        {
            get { return bool.Parse(settingsCache["SmarterMailShowContentFilteringMenu"].Value); }
        }

        public static bool SmarterMailShowDomainAliasMenu
        {
            get { return bool.Parse(settingsCache["SmarterMailShowDomainAliasMenu"].Value); }
        }

        public static bool SmarterMailShowListMenu
        {
            get { return bool.Parse(settingsCache["SmarterMailShowListMenu"].Value); }
        }

        public static bool SmarterMailShowSpamMenu
        {
            get { return bool.Parse(settingsCache["SmarterMailShowSpamMenu"].Value); }
        }

        public static bool SmarterMailShowStatsMenu
        {
            get { return bool.Parse(settingsCache["SmarterMailShowStatsMenu"].Value); }
        }

        public static string SmarterMailServerIP
        {
            get { return settingsCache["SmarterMailServerIP"].Value; }
        }

        public static string SmarterMailMXRecord
        {
            // DNS record text is returned exactly as stored, with no syntax checks.
            get { return settingsCache["SmarterMailMXRecord"].Value; }
        }

        public static string SmarterMailSPFRecord
        {
            get { return settingsCache["SmarterMailSPFRecord"].Value; }
        }
        #endregion

        #region Sitebuilder

        public static string SitebuilderServerName
        {
            get { return settingsCache["SitebuilderServerName"].Value; }
        }

        public static string SitebuilderPublishServerName
        {
            get { return settingsCache["SitebuilderPublishServerName"].Value; }
        }

        public static string SitebuilderPublishServerIP
        {
            get { return settingsCache["SitebuilderPublishServerIP"].Value; }
        }

        public static string SitebuilderRetailPlanID
        {
            // The plan IDs are kept as strings and never parsed, so any format stored in the table
            // is passed through unchanged.
            get { return settingsCache["SitebuilderRetailPlanID"].Value; }
        }

        public static string SitebuilderWebListingPlanID
        {
            get { return settingsCache["SitebuilderWebListingPlanID"].Value; }
        }

        public static string SitebuilderWebStarterPlanID
        {
            get { return settingsCache["SitebuilderWebStarterPlanID"].Value; }
        }

        public static string SitebuilderWebTraderPlanID
        {
            get { return settingsCache["SitebuilderWebTraderPlanID"].Value; }
        }

        public static string SitebuilderWebSuccessPlanID
        {
            get { return settingsCache["SitebuilderWebSuccessPlanID"].Value; }
        }

        public static string SitebuilderTemporaryDomainMask
        {
            // The domain masks are returned raw; any substitution into them is done by the caller.
            get { return settingsCache["SitebuilderTemporaryDomainMask"].Value; }
        }

        public static string ManagedHostingTemporaryDomainMask
        {
            get { return settingsCache["ManagedHostingTemporaryDomainMask"].Value; }
        }
        
        public static string DefaultNameserver
        {
            get { return settingsCache["DefaultNameserver"].Value; }
        }

        public static string DefaultWebsiteIP
        {
            get { return settingsCache["DefaultWebsiteIP"].Value; }
        }
        #endregion

        #region ManagedHosting

        public static string ManagedHostingServerName
        {
            get { return settingsCache["ManagedHostingServerName"].Value; }
        }

        public static string ManagedHostingServerIP
        {
            get { return settingsCache["ManagedHostingServerIP"].Value; }
        }

        public static string DefaultRedirectUrl
        {
            get { return settingsCache["DefaultRedirectUrl"].Value; }
        }

        public static int DefaultMXPriority
        {
            // MX priority and TTL are parsed as int on each read, with no range checks on either
            // value.
            get { return int.Parse(settingsCache["DefaultMXPriority"].Value); }
        }

        public static int DefaultDNSTTL
        {
            get { return int.Parse(settingsCache["DefaultDNSTTL"].Value); }
        }

        #endregion
        
        #region WebExpressEvo

        public static string WebExpressEvoServerName
        {
            get { return settingsCache["WebExpressEvoServerName"].Value; }
        }

        public static string WebExpressEvoTemporaryDomainMask
        {
            // Read with the same case-sensitive lookup as the other settings; a missing row throws
            // KeyNotFoundException when this is read.
            get { return settingsCache["WebExpressEvoTemporaryDomainMask"].Value; }
        }        

        public static string WebExpressEvoServerIP
        {
            get { return settingsCache["WebExpressEvoServerIP"].Value; }
        }        

        #endregion
    }
}
