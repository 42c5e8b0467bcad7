namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Random prize setting: a name, localized names and a TRandomPrizeOption array.
	/// </summary>
	public class TRandomPrizeBonusSetting : TAbstractBonusSetting
	{
		public string               name;
		public TLocalizedString[]   names;
		public TRandomPrizeOption[] options;
	}
}
