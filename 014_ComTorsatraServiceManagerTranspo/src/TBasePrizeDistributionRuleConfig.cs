namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Base prize distribution rule parameters
    /// </summary>
    public class TBasePrizeDistributionRuleConfig : TBaseTransportObject
    {
    }
}
