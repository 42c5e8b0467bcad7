/*
 * Tree action whose caption and permission are both "Add advertisement". It opens the
 * advertisement editor in create mode for the chosen server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    class AddAdvertisementsAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Add advertisement";
        }

        override protected string Permission => "Add advertisement";

        override protected void Execute(IServer server)
        {
            new AdvertisementsActionLogic(server).Call();
        }
    }
}
