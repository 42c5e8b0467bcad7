using System.Data.SqlClient;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.SystemObject;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.Exceptions;
using Com.Torsatra.ServiceManager.CommManagers.Tournaments;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Reports.BaseUI.Common.Tables;
using Com.Torsatra.ServiceManager.Reports.BaseUI.DataGrid;
using Com.Torsatra.ServiceManager.Reports.BaseUI.GridControl;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dialogs;
using Com.Torsatra.ServiceManager.Reports.Common.Periods;
using Com.Torsatra.ServiceManager.Reports.Common.Tools;
using Com.Torsatra.ServiceManager.Reports.Common.Validation;
using Com.Torsatra.ServiceManager.Reports.Common.ViewModels;
using Com.Torsatra.ServiceManager.Reports.CommTransform;
using Com.Torsatra.ServiceManager.Reports.MessageHandler;
using Com.Torsatra.ServiceManager.Reports.MessageHandler.Dialogs;
using Com.Torsatra.ServiceManager.Reports.MessageHandler.ErrorsResources;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GridPager;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.More;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.CreateTournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Tournament.TournamentDetails.SummaryInfo.TournamentParams.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits.Services;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket.CreditedTickets.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.View;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services
{
    /// <summary>
    /// Тип опций над бонусами
    /// </summary>
    public enum WindfallOptionType
    {
        [EnumDescription("WindfallOptionType_RecentWinners")]
        RecentWinners,
        [EnumDescription("Windfall Option_Dealmaking")]
        Dealmaking,
        /// <summary>
        /// The resource key names a 24-hour jackpot while the member is just TournamentJackpot;
        /// labels follow the key.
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
