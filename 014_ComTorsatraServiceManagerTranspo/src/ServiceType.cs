/*
 * Enumerates three service kinds, numbered from zero as the enum's default values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public enum ServiceType
	{
		Connection,
		Dictionary,
		Report,
	}
}
