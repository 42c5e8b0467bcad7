/*
 * Drives the late-registration-protection check option and keeps it in step with related options
 * through the messenger. It listens for late registration being unchecked, for the late
 * registration type changing, and for shootout being checked. It broadcasts its own checked state
 * to other listeners. Its initial state is read from the tournament setting's
 * LateRegistrationProtection flag, and saving or resetting writes that flag back.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game.Break;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistration;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistrationProtection
{
    internal class LateRegistrationProtectionViewModel : BaseTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;

        public LateRegistrationProtectionViewModel(IMessenger messenger): base(TounamentSettingOptionType.LateRegistrationProtection)
        {
            this.messenger = messenger;
            // The subscriptions are made in the constructor, so the handlers below run for
            // matching messages sent after this view model is created.
            messenger.Register<LateRegistrationCheckedMessage>(this, OnLateRegistrationCheckedMessage);
            messenger.Register<LateRegistrationTypeChangedMessage>(this, OnLateRegistrationTypeChangedMessage);
            messenger.Register<ShootoutCheckedMessage>(this, OnOptionCheckedMessage);
        }

        private void OnLateRegistrationCheckedMessage(LateRegistrationCheckedMessage message)
        {
            // Unchecking late registration forces protection off, but checking it leaves
            // protection as it was, so protection is never switched on implicitly.
            if (!message.OptionChecked)
            {
                OptionChecked = false;
            }
        }
        private void OnLateRegistrationTypeChangedMessage(LateRegistrationTypeChangedMessage message)
        {
            // For FirstElimination the option is enabled only while the message reports unchecked,
            // so OptionChecked true gives EnableOption(false); any other type re-enables it.
            if (Equals(message.LateRegistrationType,bean.LateRegistrationType.FirstElimination))
            {
                EnableOption(!message.OptionChecked);
            }
            else
            {
                EnableOption(true);
            }
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_LATE_REGISTRATION_PROTECTION;

        protected override void SaveInternal()
        {
            // Saving writes true here, and Reset below writes false.
            tournamentSetting.LateRegistrationProtection = true;
        }

        protected override void Reset()
        {
            tournamentSetting.LateRegistrationProtection = false;
        }

        public override void SetDefault()
        {
            OptionChecked = false;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.LateRegistrationProtection;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // Announces the new state so that other view models registered for this message can
            // react to it.
            messenger.Send(new LateRegistrationProtectionCheckedMessage(optionChecked));
        }
    }
}
