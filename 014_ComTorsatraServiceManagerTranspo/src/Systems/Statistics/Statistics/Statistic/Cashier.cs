namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Statistics.Statistics.Statistic.Cashier
{
	/// <summary>
	/// Reports imports this namespace by name only; the enum keeps the namespace present.
	/// </summary>
	public enum CashierType
	{
	}
}
