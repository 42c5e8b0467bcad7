/*
 * Details record pairing an int count with a gameBonusStatus string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGameBonusesDetailsRecord : TBaseTransportObject
	{
		public int    count;
		public string gameBonusStatus;
	}
}
