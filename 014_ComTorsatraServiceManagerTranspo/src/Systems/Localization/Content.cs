namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Localization.Content.User
{
	/// <summary>
	/// Reports imports this namespace by name only; the enum keeps the namespace present.
	/// </summary>
	public enum UserContentType
	{
	}
}

namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Localization.Content.Common
{
	/// <summary>
	/// Reports names this type in an alias only.
	/// </summary>
	public enum Action
	{
	}
}
