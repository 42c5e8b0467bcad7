/*
 * Settings view model for live poker tournaments. It passes every dependency, including the
 * messenger, settings bean, navigation services, password service and timeline repository, to the
 * regular tournament base unchanged. It only supplies live-specific window captions for creating,
 * viewing and editing, choosing a satellite or non-satellite text in each case. GetCloneCaption is
 * not overridden here, so the base class's version applies.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;
using System.Collections.Generic;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.View
{
    internal class PokerLiveTournamentSettingViewModel : BaseRegularTournamentSettingViewModel
    {
        /// <summary>
        /// All arguments go to the base in the same order, so the live screen behaves like the
        /// standard regular one apart from captions.
        /// </summary>
        public PokerLiveTournamentSettingViewModel(
            IMessenger messenger, TournamentSettingsBean bean,
            IDictionary<TournamentType, PokerLevelsStructureNavigationService> levelStructureNavigationServices,
            AccessRuleNavigationService accessRuleNavigationService,
            PokerPayoutTableNavigationService pokerPayoutTableNavigationService,
            BountyJackpotService bountyJackpotService,
            EditTextDialogService editTextDialogService,
            PasswordService passwordService,
            MessageTemplateNavigationService messageTemplateNavigationService,
            ScheduleTimelineRepository timelineRepository,
            ServerFormatProvider provider) : base(
            messenger, bean,
            levelStructureNavigationServices,
            accessRuleNavigationService,
            pokerPayoutTableNavigationService,
            bountyJackpotService,
            editTextDialogService,
            passwordService,
            messageTemplateNavigationService,
            timelineRepository,
            provider)
        {
        }

        /// <summary>
        /// Satellite tournaments get the live satellite text; all others get the plain live text.
        /// </summary>
        protected override string GetCreateCaption(bool isSatellite)
        {
            return isSatellite ? Resources.CREATE_LIVE_SATELLITE_TOURNAMENT : Resources.CREATE_LIVE_TOURNAMENT;
        }

        /// <summary>
        /// Same satellite split as the create caption, applied to the read-only view.
        /// </summary>
        protected override string GetViewCaption(bool isSatellite)
        {
            return isSatellite ? Resources.VIEW_LIVE_SATELLITE_TOURNAMENT : Resources.VIEW_LIVE_TOURNAMENT;
        }

        /// <summary>
        /// Same satellite split, applied when an existing live setting is opened for editing.
        /// </summary>
        protected override string GetEditCaption(bool isSatellite)
        {
            return isSatellite ? Resources.EDIT_LIVE_SATELLITE_TOURNAMENT : Resources.EDIT_LIVE_TOURNAMENT;
        }

    }
}
