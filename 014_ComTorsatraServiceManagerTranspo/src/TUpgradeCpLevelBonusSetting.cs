using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Bonus setting with an upgradeCpLevel TGuid and a changeForcibly Boolean flag.
	/// </summary>
	public class TUpgradeCpLevelBonusSetting : TAbstractBonusSetting
	{
		public Boolean  changeForcibly;
		public TGuid    upgradeCpLevel;
	}
}
