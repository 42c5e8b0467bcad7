/*
 * One selected row for the ban dialogs: the entity and the player it targets, caption texts, and
 * whether it has started. BaseBanViewModel groups these rows by EntityId and PlayerId.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    public class DataForBanUnbanAction
    {
        public bool IsStarted { get; set; }

        public BLBaseGUID EntityId { get; set; }

        public BLBaseGUID PlayerId { get; set; }

        public string PlayerLogin { get; set; }

        public string EnvironmentName { get; set; }
    }
}
