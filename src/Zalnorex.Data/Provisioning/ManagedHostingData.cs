using System;

namespace Zalnorex.Data.Provisioning
{
    /// <summary>
    /// Managed hosting provisioning data, version 1 (Website.ProvisioningDataXml)
    /// </summary>
    [Serializable]
    public class ManagedHostingData
    {
        public string WebServer { get; set; }
        public string PathOnPublishingServer { get; set; }
        public string TemporaryDomain { get; set; }
    }

    /// <summary>
    /// Managed hosting provisioning data, version 2: version 1 and the website's mailbox
    /// </summary>
    [Serializable]
    public class ManagedHostingData2 : ManagedHostingData
    {
        public string WebsiteEmailServer { get; set; }
        public string WebsiteEmailAddress { get; set; }
        public string WebsiteEmailPassword { get; set; }
    }

    /// <summary>
    /// Sitebuilder provisioning data (Website.ProvisioningDataXml)
    /// </summary>
    [Serializable]
    public class SitebuilderWebsite
    {
        public string WebServer { get; set; }
        public string PathOnPublishingServer { get; set; }
        public string TemporaryDomain { get; set; }
    }
}
