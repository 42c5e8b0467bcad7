/*
 * Empty base for usage rewards; subclasses add the reward arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromoUsageBonusRewards : TBaseTransportObject
	{
	}
}
