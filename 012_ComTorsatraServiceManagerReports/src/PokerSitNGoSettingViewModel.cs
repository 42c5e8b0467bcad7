/*
 * Top-level view model for the poker sit'n'go setting editor. The constructor builds a
 * PokerSitNGoSettingGeneralViewModel from the messenger, navigation services, dialog services and
 * format provider. It then hands that model and the settings bean to BaseStiNGoSettingViewModel;
 * the general model itself does not receive the bean. The other overrides only pick the window
 * caption from resources. Satellite settings get the poker satellite captions for create, view and
 * edit, and all other settings get the plain sit'n'go captions.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.
    LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.
    PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.
    Tournament.Settings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.
    Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.
    JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.
    TemplatesList;
using DevExpress.Mvvm;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.
    Poker.Settings.Sit_N_Go.View
{
    class PokerSitNGoSettingViewModel : BaseStiNGoSettingViewModel
    {
        /// <summary>
        /// Every service except the bean is passed to the general view model. The
        /// per-tournament-type level structure services go on to its PokerSitNGoGameViewModel, and
        /// the e-mail template service goes on to its notify-players section.
        /// </summary>
        public PokerSitNGoSettingViewModel(
            IMessenger messenger,
            TournamentSettingsBean bean,
            IDictionary<TournamentType, PokerLevelsStructureNavigationService>
            levelStructureNavigationServices,
            AccessRuleNavigationService accessRuleNavigationService,
            PokerPayoutTableNavigationService pokerPayoutTableNavigationService,
            BountyJackpotService bountyJackpotService,
            MessageTemplateNavigationService emailTemplateNavigationService,
            EditTextDialogService editTextDialogService, PasswordService passwordService,
            ServerFormatProvider provider)
            : base(new PokerSitNGoSettingGeneralViewModel(messenger,
                    levelStructureNavigationServices, accessRuleNavigationService,
                    pokerPayoutTableNavigationService, bountyJackpotService,
                    emailTemplateNavigationService, editTextDialogService,
                    passwordService, provider), bean)
        {
        }
        protected override string GetCreateCaption(bool isSatellite)
        {
            return isSatellite
                ? Resources.CREATE_POKER_SATELLITE_SIT_N_GO
                : Resources.CREATE_SIT_N_GO;
        }

        protected override string GetViewCaption(bool isSatellite)
        {
            return isSatellite
                ? Resources.VIEW_POKER_SATELLITE_SIT_N_GO
                : Resources.VIEW_SIT_N_GO;
        }

        protected override string GetEditCaption(bool isSatellite)
        {
            return isSatellite
                ? Resources.EDIT_POKER_SATELLITE_SIT_N_GO
                : Resources.EDIT_SIT_N_GO;
        }

        /// <summary>
        /// This method has no satellite flag, so cloning a satellite sit'n'go shows the same
        /// caption as cloning a regular one.
        /// </summary>
        protected override string GetCloneCaption()
        {
            return Resources.CLONE_SIT_N_GO;
        }
    }
}
