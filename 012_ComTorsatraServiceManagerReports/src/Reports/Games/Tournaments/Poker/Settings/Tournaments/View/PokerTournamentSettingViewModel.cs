/*
 * Settings view model for standard poker tournaments. It passes every dependency, including the
 * messenger, settings bean, level-structure and payout navigation, bounty jackpot service,
 * password service and timeline repository, to the regular tournament base unchanged. It supplies
 * the window captions for create, view, edit and clone. Satellite tournaments get poker-specific
 * satellite texts, while non-satellite tournaments use the general tournament captions.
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
    internal class PokerTournamentSettingViewModel : BaseRegularTournamentSettingViewModel
    {
        /// <summary>
        /// All arguments go to the base in the same order, so the only difference from the live
        /// screen is the caption set.
        /// </summary>
        public PokerTournamentSettingViewModel(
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

        protected override string GetCreateCaption(bool isSatellite)
        {
            // Satellite setups get the poker satellite text, and every other setup gets the
            // general create caption.
            return isSatellite ? Resources.CREATE_POKER_SATELLITE_TOURNAMENT : Resources.CREATE_TOURNAMENT;
        }

        protected override string GetViewCaption(bool isSatellite)
        {
            // Same satellite split, used when the setting is opened read-only.
            return isSatellite ? Resources.VIEW_POKER_SATELLITE_TOURNAMENT : Resources.VIEW_TOURNAMENT;
        }

        protected override string GetEditCaption(bool isSatellite)
        {
            // Same satellite split, used when an existing setting is opened for editing.
            return isSatellite ? Resources.EDIT_POKER_SATELLITE_TOURNAMENT : Resources.EDIT_TOURNAMENT;
        }

        protected override string GetCloneCaption()
        {
            // The clone caption takes no satellite flag, so the same text is shown whether or not
            // the source tournament is a satellite.
            return Resources.CLONE_TOURNAMENT;
        }

    }
}
