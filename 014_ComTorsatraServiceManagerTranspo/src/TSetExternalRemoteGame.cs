namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Identifiable arguments for an external remote game: active flag, external id, name, system
	/// id and image bytes.
	/// </summary>
	public class TSetExternalRemoteGame : TIdentifiableTransportObject
	{
		public bool     active;
		public string   externalGameId;
		//wkt-md-remoteGameImg.wkt
		public byte[]   image;
		public string   name;
		public TGuid    remoteSystemId;
	}
}
