-- The Zalnorex database (SQL Server): one table for each table that ZalnorexDataContext lists, with the
-- keys, identities and cascading foreign keys that the mapping attributes give, and the stored procedure
-- that ZalnorexDataContext.CleanupWhoisCache calls. Run it on an empty database.

CREATE TABLE [dbo].[Account] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [MemberID] NVarChar(100) NOT NULL,
    [WebsiteName] NVarChar(50) NULL,
    [InvoiceMethod] Int NOT NULL,
    [CompanyName] NVarChar(100) NULL,
    [FirstName] NVarChar(50) NULL,
    [LastName] NVarChar(50) NULL,
    [Address1] NVarChar(200) NULL,
    [Address2] NVarChar(200) NULL,
    [CityTown] NVarChar(50) NULL,
    [StateProvince] NVarChar(50) NULL,
    [Country] NVarChar(50) NULL,
    [PostalCode] NVarChar(50) NULL,
    [ContactMobile] NVarChar(50) NULL,
    [ContactPhone] NVarChar(50) NULL,
    [PrimaryEmail] NVarChar(100) NOT NULL,
    [SecondaryEmail] NVarChar(100) NULL,
    [ContactFax] NVarChar(50) NULL,
    [Notes] NText NULL,
    [AccountStatus] Int NOT NULL,
    [TotalInvoiced] Money NOT NULL,
    [TotalPaid] Money NOT NULL,
    [SupportCreditPaid] Money NOT NULL,
    [SupportCreditUsed] Money NOT NULL,
    [BillingCurrencyCode] NVarChar(3) NOT NULL,
    [PaymentMethod] NVarChar(50) NULL,
    [PaymentMethodVersion] Float NULL,
    [PaymentMethodData] NText NULL,
    CONSTRAINT [PK_Account] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Agencies] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [AccountID] BigInt NOT NULL,
    [PricingLevelID] Int NOT NULL,
    [BusinessName] NVarChar(100) NOT NULL,
    [BusinessRegistrationType] NVarChar(50) NOT NULL,
    [BusinessRegistrationNumber] NVarChar(50) NOT NULL,
    [BusinessAddress] NVarChar(200) NOT NULL,
    [PaysGST] Bit NOT NULL,
    [IncludeGST] Bit NOT NULL,
    [LogoImageLink] NVarChar(200) NULL,
    [DateCreated] DateTime NOT NULL,
    [CreatedByID] BigInt NOT NULL,
    [DateEdited] DateTime NULL,
    [EditedByID] BigInt NULL,
    [IsDisabled] Bit NOT NULL,
    [Notes] NText NULL,
    CONSTRAINT [PK_Agencies] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Blacklists] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_Blacklists] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CountryInfo] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CountryName] NVarChar(100) NOT NULL,
    [IsDisabled] Bit NOT NULL,
    CONSTRAINT [PK_CountryInfo] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CountryRegionInfo] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_CountryRegionInfo] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CouponHistories] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_CouponHistories] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Coupons] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CouponCode] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_Coupons] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CustomOrders] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [Code] NVarChar(50) NOT NULL,
    [Affiliate] NVarChar(50) NULL,
    [CompanyName] NVarChar(100) NULL,
    [DomainName] NVarChar(100) NOT NULL,
    [Salesperson] NVarChar(100) NULL,
    [Deposit] Money NOT NULL,
    [SetupFee] Money NOT NULL,
    [DesignMaintenance] Money NOT NULL,
    [ServiceMaintenance] Money NOT NULL,
    [CreatedDate] DateTime NOT NULL,
    [UsedDate] DateTime NULL,
    CONSTRAINT [PK_CustomOrders] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DissallowedWords] (
    [Word] NVarChar(100) NOT NULL,
    CONSTRAINT [PK_DissallowedWords] PRIMARY KEY ([Word])
)
GO

CREATE TABLE [dbo].[DNSRecords] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DomainName] NVarChar(100) NOT NULL,
    [NameServer] NVarChar(100) NULL,
    [RecordType] Int NOT NULL,
    [Status] Int NOT NULL,
    [CreatedTimestamp] DateTime NOT NULL,
    [EditedTimestamp] DateTime NULL,
    CONSTRAINT [PK_DNSRecords] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DomainLookups] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CountryCode] NVarChar(2) NULL,
    [IsDisabled] Bit NOT NULL,
    CONSTRAINT [PK_DomainLookups] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DomainPrices] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [AppliesToWebsiteName] NVarChar(50) NULL,
    [Extension] NVarChar(50) NULL,
    [CurrencyCode] NVarChar(3) NOT NULL,
    [DurationType] Int NOT NULL,
    [Price] Money NOT NULL,
    [IsDisabled] Bit NOT NULL,
    CONSTRAINT [PK_DomainPrices] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DomainPrices2] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_DomainPrices2] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Domains] (
    [DomainName] NVarChar(100) NOT NULL,
    [LookupName] NVarChar(100) NOT NULL,
    [ParentDomainName] NVarChar(100) NULL,
    [CountryCode] NVarChar(2) NULL,
    [IsOwnedByMember] Bit NOT NULL,
    [OwnedByMemberID] NVarChar(200) NULL,
    [MaximumMailboxes] Int NOT NULL,
    [IsAvailableForSale] Bit NOT NULL,
    [DomainType] Int NULL,
    [IsSubDomain] Bit NOT NULL,
    [IsSubDomainable] Bit NOT NULL,
    [RenewalDate] DateTime NULL,
    [MailProvider] NVarChar(100) NULL,
    [IsMailProviderActive] Bit NULL,
    [CreatedTimestamp] DateTime NOT NULL,
    [FailedReason] NText NULL,
    [FailedNotificationSent] Bit NOT NULL,
    [ProcessedManually] Bit NOT NULL,
    [Notes] NText NULL,
    [XmlData] NText NULL,
    [XmlVersion] Float NULL,
    [RegsitrantInfoVersion] Float NULL,
    [RegistrantInfoXml] NText NULL,
    [ProvisioningDataType] NVarChar(50) NULL,
    [ProvisioningDataVersion] Float NULL,
    [ProvisioningDataXml] NText NULL,
    [ProvisioningStatus] Int NULL,
    [ProvisioningETA] DateTime NULL,
    [DelayProvisioningUntil] DateTime NULL,
    CONSTRAINT [PK_Domains] PRIMARY KEY ([DomainName])
)
GO

CREATE TABLE [dbo].[DomainSuggests] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SearchType] Int NOT NULL,
    [CountryCode] NVarChar(2) NULL,
    [IsDisabled] Bit NOT NULL,
    CONSTRAINT [PK_DomainSuggests] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DurationDiscounts] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [AppliesToWebsiteName] NVarChar(50) NULL,
    [CurrencyCode] NVarChar(3) NOT NULL,
    [Duration] Int NOT NULL,
    [IsDisabled] Bit NOT NULL,
    CONSTRAINT [PK_DurationDiscounts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Members] (
    [MemberID] NVarChar(200) NOT NULL,
    [Password] NVarChar(50) NOT NULL,
    [FirstName] NVarChar(50) NULL,
    [LastName] NVarChar(50) NULL,
    [CompanyName] NVarChar(100) NULL,
    [LanguageCode] NVarChar(10) NULL,
    [JoinedDate] DateTime NOT NULL,
    CONSTRAINT [PK_Members] PRIMARY KEY ([MemberID])
)
GO

CREATE TABLE [dbo].[EmailMessages] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [MemberID] NVarChar(200) NOT NULL,
    [Description] NVarChar(200) NOT NULL,
    [DateCreated] DateTime NOT NULL,
    [DateSent] DateTime NULL,
    [To] NVarChar(200) NOT NULL,
    [CCTo] NVarChar(200) NULL,
    [BCCTo] NText NULL,
    [From] NVarChar(200) NOT NULL,
    [ReplyTo] NVarChar(200) NOT NULL,
    [Subject] NVarChar(200) NOT NULL,
    [Body] NText NOT NULL,
    [SendAsHtml] Bit NOT NULL,
    [HasBeenSent] Bit NOT NULL,
    [Retries] Int NOT NULL,
    [SendFailed] Bit NOT NULL,
    [FailedReason] NText NULL,
    [DelayRetryUntilTimestamp] DateTime NULL,
    [ShowInMembersAnnouncements] Bit NOT NULL,
    [HasBeenReadByMember] Bit NOT NULL,
    [HasBeenDeletedByMember] Bit NOT NULL,
    [HasBounced] Bit NOT NULL,
    [BouncedTimestamp] DateTime NULL,
    [BouncedMessage] NText NULL,
    [SmtpData] NText NULL,
    CONSTRAINT [PK_EmailMessages] PRIMARY KEY ([ID]),
    CONSTRAINT [FK_EmailMessages_Members] FOREIGN KEY ([MemberID]) REFERENCES [dbo].[Members] ([MemberID]) ON DELETE CASCADE
)
GO

CREATE TABLE [dbo].[EmailTemplateFields] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_EmailTemplateFields] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EmailTemplates] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Title] NVarChar(100) NOT NULL,
    CONSTRAINT [PK_EmailTemplates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[HostingPackages] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_HostingPackages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[HostingPrices] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [AppliesToWebsiteName] NVarChar(50) NULL,
    [HostingPackage] NVarChar(50) NOT NULL,
    [CurrencyCode] NVarChar(3) NOT NULL,
    [SetupFee] Money NOT NULL,
    [AnnualMaintenance] Money NOT NULL,
    [DurationType] Int NOT NULL,
    [Price] Money NOT NULL,
    [IsDisabled] Bit NOT NULL,
    CONSTRAINT [PK_HostingPrices] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[IndustryClassifications] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [IsDisabled] Bit NOT NULL,
    CONSTRAINT [PK_IndustryClassifications] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[IndustryVerticals] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IndustryID] Int NOT NULL,
    CONSTRAINT [PK_IndustryVerticals] PRIMARY KEY ([ID]),
    CONSTRAINT [FK_IndustryVerticals_IndustryClassifications] FOREIGN KEY ([IndustryID]) REFERENCES [dbo].[IndustryClassifications] ([ID]) ON DELETE CASCADE
)
GO

CREATE TABLE [dbo].[KnownEmailDomains] (
    [Domain] NVarChar(100) NOT NULL,
    CONSTRAINT [PK_KnownEmailDomains] PRIMARY KEY ([Domain])
)
GO

CREATE TABLE [dbo].[Mailboxes] (
    [EmailAddress] NVarChar(200) NOT NULL,
    [DomainName] NVarChar(100) NOT NULL,
    [OwnedByMemberID] NVarChar(200) NOT NULL,
    [OwnedByMemberName] NVarChar(200) NOT NULL,
    [FirstName] NVarChar(50) NULL,
    [LastName] NVarChar(50) NULL,
    [MultiboxID] BigInt NULL,
    [IsPaidAccount] Bit NOT NULL,
    [CreatedTimestamp] DateTime NOT NULL,
    [RegisteredDate] DateTime NULL,
    [ProcessedManually] Bit NOT NULL,
    [ProvisioningStatus] Int NOT NULL,
    [DelayProvisioningUntil] DateTime NULL,
    CONSTRAINT [PK_Mailboxes] PRIMARY KEY ([EmailAddress]),
    CONSTRAINT [FK_Mailboxes_Domains] FOREIGN KEY ([DomainName]) REFERENCES [dbo].[Domains] ([DomainName]),
    CONSTRAINT [FK_Mailboxes_Members] FOREIGN KEY ([OwnedByMemberID]) REFERENCES [dbo].[Members] ([MemberID]) ON DELETE CASCADE
)
GO

CREATE TABLE [dbo].[MailboxPrices] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [AppliesToWebsiteName] NVarChar(50) NULL,
    [MailProvider] NVarChar(50) NOT NULL,
    [Mailboxes] Int NOT NULL,
    [CurrencyCode] NVarChar(3) NOT NULL,
    [DurationType] Int NOT NULL,
    [IsDisabled] Bit NOT NULL,
    CONSTRAINT [PK_MailboxPrices] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MailboxReferrals] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_MailboxReferrals] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MailProviders] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_MailProviders] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberCreditCards] (
    [MemberID] NVarChar(200) NOT NULL,
    [CardHolderName] NVarChar(100) NULL,
    [CardType] NVarChar(20) NOT NULL,
    [CardNumber] NVarChar(20) NOT NULL,
    [CVV2] NVarChar(10) NULL,
    [ExpiryMonth] Int NOT NULL,
    [ExpiryYear] Int NOT NULL,
    [IsDisabled] Bit NOT NULL,
    [IsBlacklisted] Bit NOT NULL,
    [Notes] NText NULL,
    CONSTRAINT [PK_MemberCreditCards] PRIMARY KEY ([MemberID]),
    CONSTRAINT [FK_MemberCreditCards_Members] FOREIGN KEY ([MemberID]) REFERENCES [dbo].[Members] ([MemberID]) ON DELETE CASCADE
)
GO

CREATE TABLE [dbo].[Multiboxes] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [DomainName] NVarChar(100) NOT NULL,
    [MemberID] NVarChar(200) NOT NULL,
    CONSTRAINT [PK_Multiboxes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Nicknames] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_Nicknames] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PackagePrices] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [PackageName] NVarChar(50) NOT NULL,
    [Description] NText NOT NULL,
    [AppliesToWebsiteName] NVarChar(50) NULL,
    [DomainExtension] NVarChar(50) NULL,
    [Mailboxes] Int NOT NULL,
    [MailProvider] NVarChar(50) NOT NULL,
    [HostingPackage] NVarChar(50) NOT NULL,
    [CurrencyCode] NVarChar(3) NOT NULL,
    [SetupFee] Money NOT NULL,
    [AnnualMaintenance] Money NOT NULL,
    [DurationType] Int NOT NULL,
    [Price] Money NOT NULL,
    [IsDisabled] Bit NOT NULL,
    [AppliesToPersonal] Bit NOT NULL,
    [AppliesToBusiness] Bit NOT NULL,
    [AppliesToCustom] Bit NOT NULL,
    [AppliesToBYO] Bit NOT NULL,
    [IncludesDomainPrice] Bit NOT NULL,
    CONSTRAINT [PK_PackagePrices] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PayPalIPNLog] (
    [ShoppingCartID] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_PayPalIPNLog] PRIMARY KEY ([ShoppingCartID])
)
GO

CREATE TABLE [dbo].[SearchLogs] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Timestamp] DateTime NOT NULL,
    CONSTRAINT [PK_SearchLogs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Settings] (
    [Key] NVarChar(100) NOT NULL,
    [Value] NVarChar(MAX) NULL,
    CONSTRAINT [PK_Settings] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[ShoppingCarts] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [CartID] NVarChar(50) NOT NULL,
    [MemberID] NVarChar(100) NULL,
    [ReferrerID] NVarChar(50) NULL,
    [Website] NVarChar(50) NULL,
    [ConsultantID] NVarChar(100) NULL,
    [ProcessManually] Bit NULL,
    [SearchType] Int NULL,
    [IPAddress] NVarChar(50) NULL,
    [UserAgent] NVarChar(255) NULL,
    [CultureCode] NVarChar(10) NULL,
    [CurrencyCode] NVarChar(3) NOT NULL,
    [CouponCode] NVarChar(50) NULL,
    [Description] NVarChar(255) NULL,
    [SubTotal] Money NOT NULL,
    [SetupFee] Money NULL,
    [MaintenanceFee] Money NULL,
    [Discount] Money NOT NULL,
    [Tax] Money NOT NULL,
    [Total] Money NOT NULL,
    [CreatedDate] DateTime NOT NULL,
    [CommittedDate] DateTime NULL,
    [Token] NVarChar(50) NULL,
    [IsPaid] Bit NOT NULL,
    [MemberEmail] NVarChar(100) NULL,
    [MemberFirstName] NVarChar(50) NULL,
    [MemberLastName] NVarChar(50) NULL,
    [MemberPassword] NVarChar(50) NULL,
    [MemberContactEmail] NVarChar(100) NULL,
    CONSTRAINT [PK_ShoppingCarts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShoppingCartItems] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [ShoppingCartID] BigInt NOT NULL,
    [ProductTypeID] Int NOT NULL,
    [EmailAddress] NVarChar(200) NOT NULL,
    [WebAddress] NVarChar(200) NULL,
    [LookupName] NVarChar(200) NULL,
    [DnsZoneName] NVarChar(200) NULL,
    [SubDomainName] NVarChar(200) NULL,
    [SubscriptionDuration] Int NOT NULL,
    [DurationType] Int NOT NULL,
    [Description] NVarChar(255) NOT NULL,
    [SubTotal] Money NOT NULL,
    [Discount] Money NOT NULL,
    [SetupFee] Money NULL,
    [Total] Money NOT NULL,
    [MailBoxes] Int NOT NULL,
    [MailProvider] NVarChar(50) NULL,
    [HostingPackage] NVarChar(50) NULL,
    [DomainName] NVarChar(100) NOT NULL,
    [DomainType] Int NOT NULL,
    [ParentDomain] NVarChar(100) NULL,
    [ItemStatus] Int NOT NULL,
    [Password] NVarChar(50) NOT NULL,
    [ContactFirstName] NVarChar(50) NOT NULL,
    [ContactLastName] NVarChar(50) NOT NULL,
    [ContactEmail] NVarChar(100) NULL,
    [XmlDataType] NVarChar(50) NULL,
    [XmlDataVersion] Float NULL,
    [XmlData] NText NULL,
    CONSTRAINT [PK_ShoppingCartItems] PRIMARY KEY ([ID]),
    CONSTRAINT [FK_ShoppingCartItems_ShoppingCarts] FOREIGN KEY ([ShoppingCartID]) REFERENCES [dbo].[ShoppingCarts] ([ID]) ON DELETE CASCADE
)
GO

CREATE TABLE [dbo].[ShoppingCartPayments] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [PaymentStatus] NVarChar(50) NULL,
    [PaymentGross] Money NOT NULL,
    [IsRefunded] Bit NULL,
    CONSTRAINT [PK_ShoppingCartPayments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Surnames] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(100) NOT NULL,
    CONSTRAINT [PK_Surnames] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Tasks] (
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [ParentTaskID] BigInt NULL,
    [LookupType] NVarChar(100) NOT NULL,
    [LookupValue] NVarChar(100) NOT NULL,
    [Title] NVarChar(200) NOT NULL,
    [Location] NVarChar(200) NULL,
    [Attendees] NVarChar(500) NULL,
    [CreatedBy] NVarChar(100) NOT NULL,
    [AssignedTo] NVarChar(100) NULL,
    [CreatedDate] DateTime NOT NULL,
    [AssignedDate] DateTime NULL,
    [StartDate] DateTime NULL,
    [EndDate] DateTime NULL,
    [CompletedDate] DateTime NULL,
    [ReminderDate] DateTime NULL,
    [TaskStatusID] Int NOT NULL,
    [TaskPriorityID] Int NOT NULL,
    [TaskTypeID] Int NOT NULL,
    [PercentComplete] Float NOT NULL,
    [Comments] NText NULL,
    [AdminComments] NText NULL,
    [Tags] NVarChar(250) NULL,
    [ReviewBeforeClose] Bit NOT NULL,
    [ReviewedBy] NVarChar(100) NULL,
    [ReviewedDate] DateTime NULL,
    [XmlDataType] NVarChar(50) NULL,
    [XmlDataVersion] Float NULL,
    [XmlData] NText NULL,
    CONSTRAINT [PK_Tasks] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[WebServiceUsers] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Username] NVarChar(50) NOT NULL,
    [Password] NVarChar(50) NOT NULL,
    [UserGroup] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_WebServiceUsers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Websites] (
    [DomainName] NVarChar(200) NOT NULL,
    [ID] BigInt IDENTITY(1,1) NOT NULL,
    [VendorID] BigInt NULL,
    [HostingPackage] NVarChar(50) NOT NULL,
    [WebsiteType] NVarChar(50) NULL,
    [WebsitePlatform] NVarChar(200) NULL,
    [QuoteID] NVarChar(50) NULL,
    [RegisteredDate] DateTime NOT NULL,
    [MockupTimestamp] DateTime NULL,
    [CompletedTimestamp] DateTime NULL,
    [LiveTimestamp] DateTime NULL,
    [LastUpdateTimestamp] DateTime NULL,
    [LastUpdateBy] NVarChar(100) NULL,
    [MasterStatusText] NVarChar(100) NULL,
    [MasterStatusValue] Int NULL,
    [StatusText] NVarChar(100) NULL,
    [StatusValue] Int NULL,
    [MockupDueDate] Date NULL,
    [WebsiteDueDate] Date NULL,
    [DesignerID] BigInt NULL,
    [DesignerName] NVarChar(100) NULL,
    [RegistrationExpires] DateTime NOT NULL,
    [MemberID] NVarChar(200) NOT NULL,
    [ShoppingCartItemID] BigInt NOT NULL,
    [ProvisioningDataType] NVarChar(50) NOT NULL,
    [ProvisioningDataVersion] Float NOT NULL,
    [ProvisioningDataXml] NText NOT NULL,
    [ProvisioningStatus] Int NOT NULL,
    [ProvisioningETA] DateTime NULL,
    [HasOutstandingDNSChanges] Bit NOT NULL,
    [IsConfigured] Bit NOT NULL,
    [ConfigurationFailed] Bit NOT NULL,
    [FailedReason] NText NULL,
    [FailedNotificationSent] Bit NOT NULL,
    [DelayProvisioningUntil] DateTime NULL,
    [Notes] NText NULL,
    [XmlData] NText NULL,
    [XmlVersion] Float NULL,
    CONSTRAINT [PK_Websites] PRIMARY KEY ([DomainName]),
    CONSTRAINT [FK_Websites_Members] FOREIGN KEY ([MemberID]) REFERENCES [dbo].[Members] ([MemberID]) ON DELETE CASCADE
)
GO

CREATE TABLE [dbo].[WhoisCache] (
    [DomainName] NVarChar(100) NOT NULL,
    [CacheCreationTime] DateTime NOT NULL,
    [CacheExpiryTime] DateTime NOT NULL,
    [LookupSuccessful] Bit NOT NULL,
    [IsRegistered] Bit NOT NULL,
    [Message] NVarChar(500) NULL,
    [WhoisDetails] NVarChar(MAX) NULL,
    CONSTRAINT [PK_WhoisCache] PRIMARY KEY ([DomainName])
)
GO

CREATE TABLE [dbo].[WhoisLookupErrors] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_WhoisLookupErrors] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[WhoisLookups] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CountryCode] NVarChar(2) NULL,
    [TLD] NVarChar(50) NOT NULL,
    [Priority] Int NOT NULL,
    [Mask] NVarChar(50) NULL,
    [MinRegistrationDuration] Int NOT NULL,
    [IsMultiBoxMask] Bit NOT NULL,
    [IsEnabled] Bit NOT NULL,
    CONSTRAINT [PK_WhoisLookups] PRIMARY KEY ([ID])
)
GO

CREATE PROCEDURE [dbo].[CleanupWhoisCache]
AS
BEGIN
    DELETE FROM [dbo].[WhoisCache] WHERE [CacheExpiryTime] < GETDATE();
END
GO
