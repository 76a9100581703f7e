using System;
using Zalnorex.Database;

namespace Zalnorex.Data.Provisioning.Domains
{
    /// <summary>
    /// The registrant of a domain registration: the registrant's details of DomainRegistrantInfo
    /// </summary>
    [Serializable]
    public class DomainRegistrationInfo : DomainRegistrantInfo
    {
    }
}
