namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.PromotionControl.ResourceId
{
	/// <summary>
	/// Reports imports this namespace by name only; the enum keeps the namespace present.
	/// </summary>
	public enum ResourceIdType
	{
	}
}
