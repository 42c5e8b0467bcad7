/*
 * Links a bot to "BotExplorer", labelled with its nickname, always requesting the link.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class BotExplorerLink : ExplorerLink
	{
		public BotExplorerLink(BLBotPerson bot) : 
			base("BotExplorer", bot.Guid, bot.NickName)
		{
		}
	}
}
