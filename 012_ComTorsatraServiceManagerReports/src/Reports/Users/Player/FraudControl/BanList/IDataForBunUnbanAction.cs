/*
 * Data a ban or unban action reads: the server, session and start flags, player and entity ids,
 * environment name, player login, and ban info.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    public interface IDataForBunUnbanAction
    {
        IServer Server { get; }
        bool IsSessionClosed { get; }
        bool IsStarted { get; }
        BLBaseGUID PlayerId { get; }
        BLBaseGUID EntityId { get; }
        string EnvironmentName { get; }
        string PlayerLogin { get; }
        Global.Ban.BLBanInfo BanInfo { get; }
    }
}
