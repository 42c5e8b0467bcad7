/*
 * Service behind the player notification editor. It exposes the server, the default language and
 * the language list, flags for resending, SMS and SMS template ids, and find services for players,
 * tournaments and tournament settings. Found tournament and setting rows are held in dictionaries
 * keyed by id, and two arrays list tournament and setting statuses. Load and Save are paired with
 * write-only OnLoad and OnSave setters, while access rules come back as a Task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;
using Action = System.Action;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    interface IPlayerNotificationService
    {
        IServer Server { get; }
        LanguageCode DefaultLanguageCode { get; }
        IDictionary<LanguageCode, string> GetLanguages();
        bool ResendEnabled { get; }
        IFindMultiUsersService FindPlayersService { get; }
        AccessRuleNavigationService AccessRuleNavigationService { get; }
        IFindSingleObjectService<FoundTournamentRow> FindTournamentService { get; }
        IFindSingleObjectService<FoundTournamentSettingRow> FindTournamentSettingService { get; }
        BLPlayerNotification PlayerNotification { get; }
        /// <summary>
        /// Keyed by BLBaseGUID, so each tournament id maps to at most one found row;
        /// TournamentSettings works the same way.
        /// </summary>
        IDictionary<BLBaseGUID, FoundTournamentRow> Tournaments { get; }
        IDictionary<BLBaseGUID, FoundTournamentSettingRow> TournamentSettings { get; }
        bool SmsNotificationEnabled { get; }
        bool SmsTemplateIdFeatureEnabled { get; }
        TournamentStatus[] TournamentStatuses { get; }
        TourneySettingStatus[] TourneySettingsStatusIds { get; }
        void Load();
        /// <summary>
        /// The setter takes a callback with one bool argument, the same shape as the view's
        /// OnLoad(bool isLoaded). It is write-only, so a caller cannot read back the callback it
        /// assigned.
        /// </summary>
        Action<bool> OnLoad { set; }

        /// <summary>
        /// Unlike Load and Save, this returns its result directly as a Task rather than through a
        /// callback.
        /// </summary>
        Task<DictionaryServiceResult<BLAccessRuleItem>> GetAccessRules();
        void Save();
        /// <summary>
        /// The bool callback has the same shape as the view's OnSave(bool success).
        /// </summary>
        Action<bool> OnSave { set; }
        WebDocPageUrl WebDocPageUrl { get; }
    }
}
