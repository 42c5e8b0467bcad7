/*
 * Base for one section view model of the tournament setting window. Load takes the bean's general
 * read-only flag and tourney type, and SetTournamentSetting stores the setting that Save later
 * writes into. Derived classes implement the defaults, initialisation and saving.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View
{
    internal abstract class BaseTournamentSettingViewModel : BaseValidateViewModel
    {
        protected TournamentSettingsBean bean;
        protected BLBaseTournamentSetting tournamentSetting;

        private TourneyTypes tourneyType;

        public TourneyTypes TourneyType
        {
            get => tourneyType;
            set => SetPropertyValue(ref tourneyType, value);
        }


        public abstract void SetDefault();
        public abstract void Init(BLBaseTournamentSetting tournamentSetting);
        public abstract void Save();

        /// <summary>
        /// Keeps the bean in the protected field so derived sections can read it after loading;
        /// NotifyPlayersViewModel calls this before it reads IsReadOnly.
        /// </summary>
        public virtual void Load(TournamentSettingsBean bean)
        {
            this.bean = bean;
            IsReadOnly = bean.IsGeneralSettingsReadOnly;
            TourneyType = bean.TourneyType;
        }

        public virtual void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            this.tournamentSetting = tournamentSetting;
        }

    }
}
