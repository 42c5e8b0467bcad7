/*
 * Mailing list whose send step opens PlayersMailingListActionLogic for the given filter and
 * server; the filter must be a BLMailingListFilter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
	class BLMailingList : BLMailingListBase
	{
		protected override void SendList(BLMailingBaseFilter filter, IServer server)
		{
			new PlayersMailingListActionLogic((BLMailingListFilter)filter, server).Call();
		}
	}
}
