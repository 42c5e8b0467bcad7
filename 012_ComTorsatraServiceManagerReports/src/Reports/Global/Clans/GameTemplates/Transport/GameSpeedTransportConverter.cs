/*
 * Copies the three game speed timings between the transport record and the business object, one
 * field each way. The transport field names carry a Seconds suffix, but the values are copied
 * unchanged.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Transport
{
	internal static class GameSpeedTransportConverter
	{
		/// <summary>
		/// The transport object is dereferenced directly, so callers filter out null entries before
		/// calling.
		/// </summary>
		public static GameSpeed Create(this TGameSpeed transport) => new GameSpeed
		                                                             {
			                                                             ActionTimeout = transport.actionTimeoutSeconds,
			                                                             AdditionalTimeBank = transport.additionalTimeBankSeconds,
			                                                             InitialTimeBank = transport.initialTimeBankSeconds,
		                                                             };

		/// <summary>
		/// This is the reverse of Create, with the same pairing of fields.
		/// </summary>
		public static TGameSpeed CreateTransport(this GameSpeed speed) => new TGameSpeed
		                                                                  {
			                                                                  actionTimeoutSeconds = speed.ActionTimeout,
			                                                                  additionalTimeBankSeconds = speed.AdditionalTimeBank,
			                                                                  initialTimeBankSeconds = speed.InitialTimeBank,
		                                                                  };
	}
}
