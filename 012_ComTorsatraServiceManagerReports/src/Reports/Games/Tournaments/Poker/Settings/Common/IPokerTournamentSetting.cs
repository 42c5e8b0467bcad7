/*
 * Exposes a few members of a poker tournament setting: a read-only series id and three flags that
 * callers can both read and set. Implementers hold the state behind them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    /// <summary>
    /// Настройка турнира.
    /// </summary>
    internal interface IPokerTournamentSetting
    {
        BLBaseGUID SeriesId { get; }
        bool BoostPoker { get; set; }
        /// <summary>
        /// FinishRoundForInactivePlayers and KickOutInactivePlayers are separate settable flags, so
        /// the interface lets either be on without the other.
        /// </summary>
        bool FinishRoundForInactivePlayers { get; set; }
        bool KickOutInactivePlayers { get; set; }
    }
}
