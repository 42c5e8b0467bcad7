namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Publish arguments: pack guids, an archive TLocalDateTime and a TTimezone.
	/// </summary>
	public class TPublishAvatarsPacksArgs : TBaseTransportObject
	{
		public TLocalDateTime   archiveDate;
		public TGuid[]          guids;
		public TTimezone        timezone;
	}
}
