/*
 * View model for the boost tournament option. It listens on the messenger for multi-entry,
 * shootout and poker-game changes and broadcasts its own state as a BoostCheckedMessage. Whether
 * the option may be enabled depends on IsBoostEnabled, which uses the bean's operation type and
 * satellite flag, together with whether the selected game supports boost. The checked state is
 * read from and written to BoostPoker on the poker setting.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost
{
    internal class BoostViewModel : BasePokerTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;
        /// <summary>
        /// Set only from PokeGameChangedMessage.Boost, and false until the first such message
        /// arrives.
        /// </summary>
        private bool isBoostGame;

        public BoostViewModel(IMessenger messenger) : base(TounamentSettingOptionType.Boost)
        {
            this.messenger = messenger;

            // Multi-entry and shootout checks share one handler, registered in the constructor.
            messenger.Register<MultiEntryCheckedMessage>(this, OnBoostOptionCheckedMessage);
            messenger.Register<ShootoutCheckedMessage>(this, OnBoostOptionCheckedMessage);
            messenger.Register<PokeGameChangedMessage>(this, OnPokeGameChangedMessage);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_BOOST_START;

        /// <summary>
        /// Forwards to the base handler only when boost is allowed and the game supports it. When
        /// boost is not allowed the option is disabled; when the game lacks boost the message is
        /// ignored.
        /// </summary>
        private void OnBoostOptionCheckedMessage(BaseOptionCheckedMessage message)
        {
            if (this.IsBoostEnabled())
            {
                if (this.isBoostGame)
                    this.OnOptionCheckedMessage(message);
            }
            else
                this.OptionEnabled = false;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // Broadcasts the new state to any recipient registered for BoostCheckedMessage.
            this.messenger.Send(new BoostCheckedMessage(optionChecked));
        }

        private void OnPokeGameChangedMessage(PokeGameChangedMessage message)
        {
            this.isBoostGame = message.Boost;

            if (this.IsBoostEnabled())
                this.EnableOption(this.isBoostGame);
            else
                this.OptionEnabled = false;
        }

        /// <summary>
        /// Edit or Clone always allows boost. Otherwise only a satellite whose setting is null or
        /// has no Guid allows it, so any other non-satellite operation returns false.
        /// </summary>
        private bool IsBoostEnabled()
        {
            if (OperationType.Edit == this.bean.OperationType || this.bean.OperationType == OperationType.Clone)
                return true;
            
            if (this.bean.IsSatellite)
                return this.tournamentSetting?.Guid == null; 
            
            return false;
        }
        
        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            this.Show(bean.BoostTournamentFeatureEnabled);
        }
        
        public override void SetDefault()
        {
            this.OptionChecked = false;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return this.PokerTournamentSetting.BoostPoker;
        }

        protected override void SaveInternal()
        {
            this.PokerTournamentSetting.BoostPoker = this.OptionChecked;
        }

        protected override void Reset()
        {
            this.PokerTournamentSetting.BoostPoker = false;
        }
    }
}
