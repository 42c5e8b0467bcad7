/*
 * Lists the windfall option kinds, each with a resource key. Values are implicit, from
 * RecentWinners 0 to BombPot 6, and the keys use two different prefixes.
 */
using System.Data.SqlClient;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services
{
    /// <summary>
    /// Тип опций над бонусами
    /// </summary>
    public enum WindfallOptionType
    {
        /// <summary>
        /// Several names here also appear in TounamentSettingOptionType, but the numbers differ.
        /// Flipout is 3 here and 18 there, and BombPot is 6 here and 21 there, so converting
        /// between the two must go by name, not by integer cast.
        /// </summary>
        [EnumDescription("WindfallOptionType_RecentWinners")]
        RecentWinners,
        /// <summary>
        /// Dealmaking uses a lowercase m here, unlike DealMaking in TounamentSettingOptionType, so
        /// a case-sensitive name match between the two would miss this pair.
        /// </summary>
        [EnumDescription("Windfall Option_Dealmaking")]
        Dealmaking,
        /// <summary>
        /// The key for TournamentJackpot names a 24-hour jackpot, though the member name does not.
        /// </summary>
        [EnumDescription("Windfall Option_TournamentJackpot24Hours")]
        TournamentJackpot,
        [EnumDescription("WindfallOptionType_Flipout")]
        Flipout,
        [EnumDescription("WindfallOptionType_AllInOrFold")]
        AllInOrFold,
        [EnumDescription("WindfallOptionType_BountyJackpot")]
        BountyJackpot,
        [EnumDescription("WindfallOptionType_BombPot")]
        BombPot,
    }
}
