/*
 * Lists the nine icons that a news icon-text item can show.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Tools.News.Content.IconText
{
	public enum IconType
	{
		StandartInfo,
		TimeBonus,
		Construction,
		Info,
		Alert,
		LargeWin,
		SmallWin,
		Facebook,
		BreakingNews,
	}
}
