/*
 * Shared base for tournament game-speed editors. It takes the tourney type and read-only flag from
 * the bean and keeps the setting object given by SetTournamentSettings. It moves the player time
 * bank and additional time bank between whole seconds and the setting's TimeSpans. The subclasses
 * shown here override these steps and call the base first.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game
{
    internal abstract class GameSpeedTournamentViewModel : GameSpeedViewModel
    {
        /// <summary>
        /// Null until SetTournamentSettings runs, and Save dereferences it.
        /// </summary>
        protected BLBaseTournamentSetting tournamentSetting;
        TourneyTypes tourneyType;

        public TourneyTypes TourneyType
        {
            get => tourneyType;
            set => SetPropertyValue(ref tourneyType, value, nameof(TourneyType));
        }

        public virtual void Load(TournamentSettingsBean bean)
        {
            IsReadOnly = bean.IsGeneralSettingsReadOnly;
            TourneyType = bean.TourneyType;
        }

        public virtual void SetTournamentSettings(BLBaseTournamentSetting tournamentSetting)
        {
            this.tournamentSetting = tournamentSetting;
        }

        public virtual void SetDefault()
        {
            TimeBankInSeconds = 60;
            AdditionalTimeBankInSeconds = 10;
        }

        /// <summary>
        /// Reads from its argument without storing it, so Init does not take the place of
        /// SetTournamentSettings.
        /// </summary>
        public virtual void Init(BLBaseTournamentSetting tournamentSetting)
        {
            TimeBankInSeconds = (int)tournamentSetting.PlayerTimeBank.TotalSeconds;
            AdditionalTimeBankInSeconds = (int)tournamentSetting.AdditionalTimeBank.TotalSeconds;
        }

        public virtual void Save()
        {
            // For example, the defaults 60 and 10 are saved as 00:01:00 and 00:00:10.
            tournamentSetting.PlayerTimeBank = new TimeSpan(0, 0, TimeBankInSeconds);
            tournamentSetting.AdditionalTimeBank = new TimeSpan(0, 0, AdditionalTimeBankInSeconds);
        }
    }
}
