/*
 * Lists the five kinds of target a news link can point to.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Tools.News
{
	public enum LinkType
	{
		Web,
		Game,
		Setting,
		Tournament,
		SettingDesktop,
	}
}
