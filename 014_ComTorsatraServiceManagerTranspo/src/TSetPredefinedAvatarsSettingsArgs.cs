namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Arguments carrying the TGuid ids of avatar packs to set.
	/// </summary>
	public class TSetPredefinedAvatarsSettingsArgs : TBaseTransportObject
	{
		public TGuid[]  packIds;
	}
}
