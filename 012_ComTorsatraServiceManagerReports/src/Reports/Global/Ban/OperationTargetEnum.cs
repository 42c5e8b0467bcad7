using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    /// <summary>
    /// Тип обьекта бана/анбана.
    /// </summary>
    public enum OperationTargetEnum
    {
        /// <summary>
        /// Игровой стол.
        /// </summary>
        [EnumDescription("OperationTargetEnum_SingleTable")]
        SingleTable = 0,

        /// <summary>
        /// Игрок.
        /// </summary>
        [EnumDescription("OperationTargetEnum_SingleUser")]
        SingleUser = 1,

        /// <summary>
        /// Несколько игроков.
        /// </summary>
        [EnumDescription("OperationTargetEnum_MultipleUser")]
        MultipleUser = 2,

    }
}
