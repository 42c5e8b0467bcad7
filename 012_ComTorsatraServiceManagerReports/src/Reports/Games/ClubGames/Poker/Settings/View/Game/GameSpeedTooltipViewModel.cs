/*
 * Holds poker timeout values as decimal seconds, plus straddle and bad beat jackpot flags, and
 * exposes them as properties with change-aware setters. The constructor subscribes to
 * option-change messages, so the two flags follow those messages from creation onward, apart from
 * loading. Load must be awaited separately: it reads the timeout settings from the repository and
 * converts each nullable TimeSpan to seconds. Until a load succeeds, every timeout property stays
 * at zero.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using System;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game {
    internal class GameSpeedTooltipViewModel : BaseLoadingViewModel {
        private readonly TimeoutsSettingsRepository repository;

        /// <summary>
        /// Each timeout field holds seconds produced by ConvertToSeconds in Load, not a TimeSpan,
        /// and starts at 0.
        /// </summary>
        private decimal delayBetweenHands;
        private decimal timeToPostStraddle;
        private decimal delayAfterBettingRound;
        private decimal delayAfterBettingRoundWhenAllGoAllIn;
        private decimal showWinnerCombination;
        private decimal timeToShowMuckPocketCards;
        private decimal showBbjAnimation;
        private decimal chineseDelayBetweenRounds;
        private decimal chineseShowWinnerCombination;
        /// <summary>
        /// These flags are set only by the messenger callbacks; Load never touches them.
        /// </summary>
        private bool isBoostMode;
        private bool isStraddle;
        private bool isBadBeatJackpot;

        public decimal DelayBetweenHands {
            get => delayBetweenHands;
            set => SetPropertyValue(ref delayBetweenHands, value);
        }

        public decimal ChineseDelayBetweenRounds {
            get => chineseDelayBetweenRounds;
            set => SetPropertyValue(ref chineseDelayBetweenRounds, value);
        }

        public decimal ChineseShowWinnerCombination {
            get => chineseShowWinnerCombination;
            set => SetPropertyValue(ref chineseShowWinnerCombination, value);
        }

        public decimal TimeToPostStraddle {
            get => timeToPostStraddle;
            set => SetPropertyValue(ref timeToPostStraddle, value);
        }

        public decimal DelayAfterBettingRound {
            get => delayAfterBettingRound;
            set => SetPropertyValue(ref delayAfterBettingRound, value);
        }

        public decimal DelayAfterBettingRoundWhenAllGoAllIn {
            get => delayAfterBettingRoundWhenAllGoAllIn;
            set => SetPropertyValue(ref delayAfterBettingRoundWhenAllGoAllIn, value);
        }

        public decimal ShowWinnerCombination {
            get => showWinnerCombination;
            set => SetPropertyValue(ref showWinnerCombination, value);
        }

        public decimal TimeToShowMuckPocketCards {
            get => timeToShowMuckPocketCards;
            set => SetPropertyValue(ref timeToShowMuckPocketCards, value);
        }

        public decimal ShowBbjAnimation {
            get => showBbjAnimation;
            set => SetPropertyValue(ref showBbjAnimation, value);
        }

        public bool IsBoostMode {
            get => isBoostMode;
            set => SetPropertyValue(ref isBoostMode, value);
        }

        public bool IsStraddle {
            get => isStraddle;
            set => SetPropertyValue(ref isStraddle, value);
        }

        public bool IsBadBeatJackpot {
            get => isBadBeatJackpot;
            set => SetPropertyValue(ref isBadBeatJackpot, value);
        }

        public GameSpeedTooltipViewModel(TimeoutsSettingsRepository repository, IMessenger messenger) {
            this.repository = repository;

            // Straddle and restraddle messages share one handler, so IsStraddle reflects whichever
            // of the two arrived last rather than combining both.
            messenger.Register<StraddleOptionEnableChangedMessage>(this, OnStraddleOptionChecked);
            messenger.Register<RestraddleOptionEnableChangedMessage>(this, OnStraddleOptionChecked);
            messenger.Register<BadBeatJackpotOptionCheckedMessage>(this, OnBbjOptionChecked);
        }

        public async Task Load() {
            var result = await repository.GetPokerTimeoutSettings();

            // When loading fails, every timeout property keeps its previous value, which is 0
            // before the first successful load.
            if (result.IsLoaded) {
                var settings = result.Value;

                // Assignments go through the properties rather than the fields, so
                // SetPropertyValue handles every updated value.
                DelayBetweenHands = ConvertToSeconds(settings.DelayBetweenHands);
                TimeToPostStraddle = ConvertToSeconds(settings.TimeToPostStraddle);
                DelayAfterBettingRound = ConvertToSeconds(settings.DelayAfterBettingRound);
                DelayAfterBettingRoundWhenAllGoAllIn = ConvertToSeconds(settings.DelayAfterBettingRoundWhenAllGoAllIn);
                ShowWinnerCombination = ConvertToSeconds(settings.ShowWinnersCombination);
                TimeToShowMuckPocketCards = ConvertToSeconds(settings.TimeToShowMuckPocketCards);
                ShowBbjAnimation = ConvertToSeconds(settings.ShowBbjAnimation);
                ChineseDelayBetweenRounds = ConvertToSeconds(settings.ChineseDelayBetweenRounds);
                ChineseShowWinnerCombination = ConvertToSeconds(settings.ChineseShowWinnerCombination);
            }
        }

        /// <summary>
        /// A null TimeSpan becomes 0; otherwise TotalSeconds is cast to decimal, so 1.5 seconds
        /// yields 1.5 and two minutes yields 120.
        /// </summary>
        private static decimal ConvertToSeconds(TimeSpan? timeSpan) => (decimal)(timeSpan?.TotalSeconds ?? 0);

        /// <summary>
        /// Takes the common base message type so one method can serve both the straddle and
        /// restraddle registrations.
        /// </summary>
        private void OnStraddleOptionChecked(BasePokerTableGroupSettingOptionEnableChangedMessage message) =>
            IsStraddle = message.OptionChecked;

        /// <summary>
        /// Copies the checked state carried by the bad beat jackpot message into IsBadBeatJackpot.
        /// </summary>
        private void OnBbjOptionChecked(BadBeatJackpotOptionCheckedMessage message) => IsBadBeatJackpot = message.OptionChecked;
    }
}
