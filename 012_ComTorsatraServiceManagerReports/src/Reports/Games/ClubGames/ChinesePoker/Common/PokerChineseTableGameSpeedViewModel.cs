/*
 * Speed settings view model for Chinese poker table groups. On top of the inherited time bank it
 * edits the first-street, next-street and fantasy timeouts in whole seconds. SetSettings and Save
 * delegate to the base first, then copy the three timeouts between the view model and the
 * setting's TimeSpans. The fantasy timeout is validated only while its enable flag is set, so
 * changing the flag re-runs that check.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using CSharpFunctionalExtensions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common
{
    internal class PokerChineseTableGameSpeedViewModel : GameSpeedPokerTableViewModel, IGameSpeedChineseTableViewModel
    {
        private int fantasyTimeout;

        private bool isEnabledFantasyTimeout;

        private int firstStreetTimeout;

        private int nextStreetTimeout;

        [Range(1, 999, ErrorMessage = "First street timeout must be greater than 0")]
        public int FirstStreetTimeout
        {
            get => firstStreetTimeout;
            set => SetPropertyValue(ref firstStreetTimeout, value);
        }

        [Range(1, 999, ErrorMessage = "Next street timeout must be greater than 0")]
        public int NextStreetTimeout
        {
            get => nextStreetTimeout;
            set => SetPropertyValue(ref nextStreetTimeout, value);
        }

        /// <summary>
        /// Has no Range attribute; zero is accepted unless IsEnabledFantasyTimeout is true, which
        /// ValidateProperty checks.
        /// </summary>
        public int FantasyTimeout
        {
            get => fantasyTimeout;
            set => SetPropertyValue(ref fantasyTimeout, value);
        }

        public bool IsEnabledFantasyTimeout
        {
            get => isEnabledFantasyTimeout;
            set
            {
                // SetPropertyValue returns true only on a real change, and only then is
                // FantasyTimeout revalidated, because its rule reads this flag.
                if (SetPropertyValue(ref isEnabledFantasyTimeout, value))
                    OnIsEnabledFantasyTimeoutChanged();
            }
        }

        private void OnIsEnabledFantasyTimeoutChanged()
        {
            Validate(nameof(FantasyTimeout));
        }

        /// <summary>
        /// Defaults in seconds: 25 for the first street, 18 for later streets, 90 for fantasy, a
        /// 120-second time bank and 10 seconds added to it. The enable flag is left unchanged.
        /// </summary>
        public override void SetDefault()
        {
            FirstStreetTimeout = 25;
            NextStreetTimeout = 18;
            FantasyTimeout = 90;
            TimeBankInSeconds = 120;
            AdditionalTimeBankInSeconds = 10;
        }

        public override void SetViewMode()
        {
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableSetting)
        {
            base.SetSettings(pokerTableSetting);

            // Whole seconds are kept by dropping the fraction, so a 25.9-second timeout reads as
            // 25.
            NextStreetTimeout = (int) pokerTableSetting.NextStreetTimeout.TotalSeconds;
            FirstStreetTimeout = (int) pokerTableSetting.FirstStreetTimeout.TotalSeconds;
            FantasyTimeout = (int) pokerTableSetting.FantasyTimeout.TotalSeconds;
        }

        public override void Save(PokerTableGroupSetting pokerTableSetting)
        {
            base.Save(pokerTableSetting);

            pokerTableSetting.NextStreetTimeout = new System.TimeSpan(0, 0, NextStreetTimeout);
            pokerTableSetting.FirstStreetTimeout = new System.TimeSpan(0, 0, FirstStreetTimeout);
            pokerTableSetting.FantasyTimeout = new System.TimeSpan(0, 0, FantasyTimeout);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // With the flag on, a FantasyTimeout of 0 yields this error; with the flag off, 0
            // yields nothing.
            if (propertyName == nameof(FantasyTimeout) && IsEnabledFantasyTimeout && FantasyTimeout == 0)
                yield return new ValidationError("Fantasy timeout must be greater than 0");
        }
    }
}
