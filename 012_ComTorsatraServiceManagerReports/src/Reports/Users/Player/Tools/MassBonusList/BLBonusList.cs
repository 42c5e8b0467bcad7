using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
    /// <summary>
    ///     Business Logic Mass Player Emailing List, used to select list of players to send emails to
    ///     It is a list of players that are suggested to get certain bonus
    /// </summary>
    internal class BLBonusList : BLMailingListBase
    {
        public BLBonusList() { }

        /// <summary>
        /// The filter is cast to BLBonusListFilter, so any other filter type throws
        /// InvalidCastException before the list is sent.
        /// </summary>
        protected override void SendList(BLMailingBaseFilter filter, BizLogic.IServer server)
        {
            MassBonusListActionLogic actionLogic = new MassBonusListActionLogic((BLBonusListFilter)filter, server);
            actionLogic.Call();
        }
    }
}
