namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Cashier.LinkedPaycashSetting
{
	/// <summary>
	/// Reports imports this namespace by name only; the enum keeps the namespace present.
	/// </summary>
	public enum LinkedPaycashSettingType
	{
	}
}
