namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Identifiable remote game configuration: enabled flag, external game id, name, type, remote
	/// system, wallet type and raw image bytes.
	/// </summary>
	public class TRemoteGameSettings : TIdentifiableTransportObject
	{
		public bool   enabled;
		public string externalGameId;
		//wkt-md-remoteGameImg.wkt
		public byte[] image;
		public string name;
		public TGuid  remoteGameType;
		//wkt-md-remoteSystems.wkt
		public TGuid  remoteSystemId;
		//wkt-md-walletSelect.wkt
		public TGuid walletType;
	}
}
