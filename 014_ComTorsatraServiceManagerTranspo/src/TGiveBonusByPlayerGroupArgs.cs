namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Arguments for giving bonuses to every player in one player group.
	/// </summary>
	public class TGiveBonusByPlayerGroupArgs : TBaseTransportObject
	{
		public TAbstractBonusSetting[]  bonusesSettings;
		// Optional. Should be set to null if not provided.
		public string                   comment;
		public TGuid                    playerGroupId;
	}
}
