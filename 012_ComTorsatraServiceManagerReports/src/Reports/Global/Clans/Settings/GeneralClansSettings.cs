/*
 * Editable values of the general clan settings, passed between the view model, service and
 * transport converter.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings
{
    class GeneralClansSettings
    {
        public bool EnableClans { get; set; }

        public bool NewClanMembersApproval { get; set; }

        public bool GamesEnabled { get; set; }

        public decimal InitialClanBalance { get; set; }
    }
}
