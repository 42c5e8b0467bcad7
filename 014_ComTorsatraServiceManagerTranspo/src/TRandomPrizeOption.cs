namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Option pairing a nested TAbstractBonusSetting with its probabilityPercent TDecimal.
	/// </summary>
	public class TRandomPrizeOption : TBaseTransportObject
	{
		public TAbstractBonusSetting        bonus;
		public TDecimal                     probabilityPercent;
	}
}
