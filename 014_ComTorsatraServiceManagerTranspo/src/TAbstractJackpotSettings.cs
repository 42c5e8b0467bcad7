/*
 * Empty base type that the bad beat, bounty and contest jackpot settings extend.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractJackpotSettings : TBaseTransportObject
    {
    }
}
