namespace Zalnorex.Data.Provisioning
{
    /// <summary>
    /// The provisioning state of a domain, mailbox or website: below 100 it waits in the queue,
    /// 100 is provisioned, 300 is to be deleted, 500 and over has failed.
    /// </summary>
    public enum ProvisioningStatus : int
    {
        Queued = 0,
        Provisioned = 100,
        Delete = 300,
        Failed = 500
    }
}
