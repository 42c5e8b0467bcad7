/*
 * Timeout editor for Chinese poker tournaments. It holds first-street, next-street and fantasy
 * timeouts in whole seconds on top of its base's time banks. Init reads them from the setting's
 * TimeSpans and Save writes them back; both cast the setting to the Chinese poker type. The
 * fantasy timeout is checked by hand, must be non-zero only while IsEnabledFantasyTimeout is set,
 * and is revalidated whenever that flag flips.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game
{
    internal class GameSpeedChineseViewModel : GameSpeedTournamentViewModel, IGameSpeedChineseViewModel
    {
        int firstStreetTimeout;
        int nextStreetTimeout;
        int fantasyTimeout;
        bool isEnabledFantasyTimeout;

        /// <summary>
        /// Accepts 1 to 999 inclusive, so both 0 and values above 999 fail with this message.
        /// </summary>
        [Range(1, 999, ErrorMessage = "First street timeout must be greater than 0")]
        public int FirstStreetTimeout
        {
            get => firstStreetTimeout;
            set => SetPropertyValue(ref firstStreetTimeout, value, nameof(FirstStreetTimeout));
        }

        [Range(1, 999, ErrorMessage = "Next street timeout must be greater than 0")]
        public int NextStreetTimeout
        {
            get => nextStreetTimeout;
            set => SetPropertyValue(ref nextStreetTimeout, value, nameof(NextStreetTimeout));
        }

        /// <summary>
        /// Has no range attribute; its only check is the one in ValidateProperty, which depends on
        /// IsEnabledFantasyTimeout.
        /// </summary>
        public int FantasyTimeout
        {
            get => fantasyTimeout;
            set => SetPropertyValue(ref fantasyTimeout, value, nameof(FantasyTimeout));
        }

        public bool IsEnabledFantasyTimeout
        {
            get => isEnabledFantasyTimeout;
            set
            {
                if (SetPropertyValue(ref isEnabledFantasyTimeout, value, nameof(IsEnabledFantasyTimeout)))
                {
                    OnIsEnabledFantasyTimeoutChanged();
                }
            }
        }

        void OnIsEnabledFantasyTimeoutChanged()
        {
            Validate(nameof(FantasyTimeout));
        }

        public override void SetDefault()
        {
            base.SetDefault();
            // Defaults in seconds: 25 for the first street, 18 for later streets and 90 for
            // fantasy. The time banks come from the base.
            FirstStreetTimeout = 25;
            NextStreetTimeout = 18;
            FantasyTimeout = 90;
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            base.Init(tournamentSetting);
            var bCTournamentSetting = (BLChinesePokerTournamentSetting)tournamentSetting;
            // Truncates to whole seconds, so 18.9 s loads as 18.
            NextStreetTimeout = (int)bCTournamentSetting.NextStreetTimeout.TotalSeconds;
            FirstStreetTimeout = (int)bCTournamentSetting.FirstStreetTimeout.TotalSeconds;
            FantasyTimeout = (int)bCTournamentSetting.FantasyTimeout.TotalSeconds;
        }

        public override void Save()
        {
            base.Save();
            var bCTournamentSetting = (BLChinesePokerTournamentSetting)tournamentSetting;
            // Turns seconds back into a TimeSpan, so 18 becomes 00:00:18. It writes to the field
            // stored by SetTournamentSettings, not to the Init argument.
            bCTournamentSetting.NextStreetTimeout = new TimeSpan(0, 0, NextStreetTimeout);
            bCTournamentSetting.FirstStreetTimeout = new TimeSpan(0, 0, FirstStreetTimeout);
            bCTournamentSetting.FantasyTimeout = new TimeSpan(0, 0, FantasyTimeout);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // For example, enabled with 0 yields the error, while disabled with 0 yields none.
            // Only exactly 0 is checked, and other property names yield nothing here.
            if (propertyName == nameof(FantasyTimeout) && IsEnabledFantasyTimeout && FantasyTimeout == 0)
            {
                yield return new ValidationError("Fantasy timeout must be greater than 0");
            }
        }
    }
}
