namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Statistics.Statistics.Coplementary
{
	/// <summary>
	/// Reports imports this namespace by name only; the enum keeps the namespace present.
	/// </summary>
	public enum CoplementaryType
	{
	}
}
