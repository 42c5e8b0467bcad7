namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Identifiable update holding a nullable active flag and image bytes.
	/// </summary>
	public class TSetRemoteGame : TIdentifiableTransportObject
	{
		public bool? 	 active;
		public byte[]  image;
	}
}
