/*
 * Lists six initiator kinds; Agent is value 0 and so is the default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    public enum InitiatorType
    {
        Agent,
        Player,
        Affiliate,
        Admin,
        RemoteSystem,
        System
    }
}
