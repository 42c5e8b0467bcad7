namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Promotion.PromoInstance
{
	/// <summary>
	/// Reports names this namespace in an alias only; the enum keeps the namespace present.
	/// </summary>
	public enum PromoInstanceType
	{
	}
}
