namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Promotion.Log.PromoEvent
{
	/// <summary>
	/// Reports imports this namespace by name only; the enum keeps the namespace present.
	/// </summary>
	public enum PromoEventType
	{
	}
}

namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Promotion.Log.PromoErrorEvent
{
	/// <summary>
	/// Reports imports this namespace by name only; the enum keeps the namespace present.
	/// </summary>
	public enum PromoErrorEventType
	{
	}
}
