/*
 * Converts the common game configuration between the transport TCommonGameConfig and the
 * CommonGameConfig model. For incoming data, the repository names this type for the service call
 * and reads CommonGameConfig from the object it gets back; the conversion runs inside the
 * constructor, so the model is ready as soon as an instance exists. For outgoing data, the static
 * CovertToTransport copies the same fields the other way. Most times are milliseconds on the wire
 * and TimeSpan in the model, and a few fields keep their minute or second units.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.Transport;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.Transport
{
    internal class CommonGameConfigTransportConverter
    {
        /// <summary>
        /// The constructor is private, so code outside this class cannot create an instance with
        /// new. The feature checks and the field copying run once here, for each config received.
        /// </summary>
        private CommonGameConfigTransportConverter(TCommonGameConfig transport, IServer server)
        {
            CommonGameConfig = Create(transport, server);
        }

        /// <summary>
        /// This property is assigned only in the constructor, so it does not change after the
        /// conversion.
        /// </summary>
        public CommonGameConfig CommonGameConfig { get; }

        /// <summary>
        /// Looks up the two feature flags for the given server, copies every time, animation and
        /// option field into a new model, and then adds the ticket reminder only if both flags are
        /// on.
        /// </summary>
        private static CommonGameConfig Create(TCommonGameConfig transport, IServer server)
        {
            // Both sub-objects are read below with no null check, so the transport must include
            // timeConfig and animationConfigs. Each of the three animation entries must also be
            // set, because Create reads its fields directly.
            var tTimeConfig = transport.timeConfig;
            var tAnimationConfigs = transport.animationConfigs;

            // The two flags are used only for the ticket reminder below. Every other field is
            // copied whatever the flags say.
            var ticketsEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.TICKETS), server, null);
            var emailNotificationEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server, null);

            // Millisecond fields go through GetTimeSpan. The boost kick time arrives in minutes
            // and uses GetTimeSpanFromMinutes. The SNG unregister minutes, the rematch seconds and
            // the three option fields are copied as plain values.
            var commonGameConfig = new CommonGameConfig
            {
                // Times
                TimeToBuyChips = TLConverter.GetTimeSpan(tTimeConfig.timeToBuyChipsMillis),
                TimeToPostStraddle = TLConverter.GetTimeSpan(tTimeConfig.timeToPostStraddleMillis),
                TimeToShowMuckPocketCards = TLConverter.GetTimeSpan(tTimeConfig.timeToShowMuckPocketCardsMillis),
                TimeoutToShowCanceledTournaments = TLConverter.GetTimeSpan(tTimeConfig.showCanceledTournamentsTimeoutMillis),
                DelayBeforeStartingFirstHand = TLConverter.GetTimeSpan(tTimeConfig.delayBeforeStartingFirstHandMillis),
                DelayBetweenHands = TLConverter.GetTimeSpan(tTimeConfig.delayBetweenHandsMillis),
                DelayAfterBettingRound = TLConverter.GetTimeSpan(tTimeConfig.delayAfterBettingRoundMillis),
                DelayAfterBettingRoundWhenAllGoAllIn = TLConverter.GetTimeSpan(tTimeConfig.delayAfterBettingRoundWhenAllGoAllInMillis),
                ShowWinnersCombination = TLConverter.GetTimeSpan(tTimeConfig.showWinnerCombinationMillis),
                ShowBbjAnimation = TLConverter.GetTimeSpan(tTimeConfig.showBbjAnimationMillis),
                ShowKoAnimation = TLConverter.GetTimeSpan(tTimeConfig.showKoAnimationMillis),
                ShowBountyJpAnimation = TLConverter.GetTimeSpan(tTimeConfig.showBountyJpAnimationMillis),
                BuyInLimitPeriod = TLConverter.GetTimeSpan(tTimeConfig.buyInLimitPeriodMillis),
                KickInactivePlayersFromTableAfterTime = TLConverter.GetTimeSpan(tTimeConfig.kickInactivePlayersFromTableAfterMillis),
                KickInactivePlayersFromBoostAfterTime = TLConverter.GetTimeSpanFromMinutes(tTimeConfig.kickInactivePlayersFromBoostAfterMinutes),
                UnregisterLoggedOutPlayersFromSng = tTimeConfig.unregisterLoggedOutPlayersFromSngAfterMinutes,
                TimeToAcceptRejectRematch = tTimeConfig.timeToAcceptRejectRematchSeconds,
                ChineseDelayBetweenRounds = TLConverter.GetTimeSpan(tTimeConfig.chineseDelayBetweenRoundsMillis),
                ChineseShowWinnerCombination = TLConverter.GetTimeSpan(tTimeConfig.chineseShowWinnerCombinationMillis),

                // AnimationConfigs
                BustedPlayerAnimationNonKoTournaments = tAnimationConfigs.bustedNonKo.Create(),
                BustedPlayerAnimationKoTournaments = tAnimationConfigs.bustedKo.Create(),
                BombPotAnimation = tAnimationConfigs.bombPot.Create(),

                // Others
                KickInactivePlayersFromTableAfterHands = transport.kickInactivePlayersFromTableAfterHands,
                RematchHuSng = transport.rematchInHuSng,
                PlaySameSng = transport.playSameSng,
            };

            // If either feature is off, or the transport has no reminder, the reminder property
            // keeps the value it has in a newly built model.
            if (ticketsEnabled && emailNotificationEnabled && transport.ticketExpirationReminderConfig != null)
            {
                // Wraps the transport reminder in the BLTicketExpirationReminderConfig business
                // type.
                commonGameConfig.TicketExpirationReminderConfig = new BLTicketExpirationReminderConfig(transport.ticketExpirationReminderConfig);
            }

            return commonGameConfig;
        }

        /// <summary>
        /// Builds the transport from the model by reversing the mapping in Create. TimeSpan fields
        /// go through PrepareMilliseconds, except the boost kick time, which is sent as whole
        /// minutes. Its TotalMinutes is cast to int?, which drops any fraction: 90 seconds is 1.5
        /// minutes and is sent as 1, while a null time stays null. The three animation configs are
        /// converted with no null check, so each one must be set on the model.
        /// </summary>
        public static TCommonGameConfig CovertToTransport(CommonGameConfig commonGameConfig)
        {
            // No feature flag is checked on this path, so the model's reminder config is sent
            // whenever it is set, and null is sent otherwise.
            return new TCommonGameConfig
            {
                timeConfig = new TTimeConfig
                {
                    // Times
                    timeToBuyChipsMillis = TLConverter.PrepareMilliseconds(commonGameConfig.TimeToBuyChips),
                    timeToPostStraddleMillis = TLConverter.PrepareMilliseconds(commonGameConfig.TimeToPostStraddle),
                    timeToShowMuckPocketCardsMillis = TLConverter.PrepareMilliseconds(commonGameConfig.TimeToShowMuckPocketCards),
                    showCanceledTournamentsTimeoutMillis = TLConverter.PrepareMilliseconds(commonGameConfig.TimeoutToShowCanceledTournaments),
                    delayBeforeStartingFirstHandMillis = TLConverter.PrepareMilliseconds(commonGameConfig.DelayBeforeStartingFirstHand),
                    delayBetweenHandsMillis = TLConverter.PrepareMilliseconds(commonGameConfig.DelayBetweenHands),
                    delayAfterBettingRoundMillis = TLConverter.PrepareMilliseconds(commonGameConfig.DelayAfterBettingRound),
                    delayAfterBettingRoundWhenAllGoAllInMillis = TLConverter.PrepareMilliseconds(commonGameConfig.DelayAfterBettingRoundWhenAllGoAllIn),
                    showWinnerCombinationMillis = TLConverter.PrepareMilliseconds(commonGameConfig.ShowWinnersCombination),
                    showBbjAnimationMillis = TLConverter.PrepareMilliseconds(commonGameConfig.ShowBbjAnimation),
                    showKoAnimationMillis = TLConverter.PrepareMilliseconds(commonGameConfig.ShowKoAnimation),
                    showBountyJpAnimationMillis = TLConverter.PrepareMilliseconds(commonGameConfig.ShowBountyJpAnimation),
                    buyInLimitPeriodMillis = TLConverter.PrepareMilliseconds(commonGameConfig.BuyInLimitPeriod),
                    kickInactivePlayersFromTableAfterMillis = TLConverter.PrepareMilliseconds(commonGameConfig.KickInactivePlayersFromTableAfterTime),
                    kickInactivePlayersFromBoostAfterMinutes = ((int?)commonGameConfig.KickInactivePlayersFromBoostAfterTime?.TotalMinutes),
                    unregisterLoggedOutPlayersFromSngAfterMinutes = commonGameConfig.UnregisterLoggedOutPlayersFromSng,
                    timeToAcceptRejectRematchSeconds = commonGameConfig.TimeToAcceptRejectRematch,
                    chineseDelayBetweenRoundsMillis = TLConverter.PrepareMilliseconds(commonGameConfig.ChineseDelayBetweenRounds),
                    chineseShowWinnerCombinationMillis = TLConverter.PrepareMilliseconds(commonGameConfig.ChineseShowWinnerCombination),
                },
                animationConfigs = new TAnimationConfigs
                {
                    bustedKo = commonGameConfig.BustedPlayerAnimationKoTournaments.ConvertToTransport(),
                    bustedNonKo = commonGameConfig.BustedPlayerAnimationNonKoTournaments.ConvertToTransport(),
                    bombPot = commonGameConfig.BombPotAnimation.ConvertToTransport(),
                },
                kickInactivePlayersFromTableAfterHands = commonGameConfig.KickInactivePlayersFromTableAfterHands,
                playSameSng = commonGameConfig.PlaySameSng,
                rematchInHuSng = commonGameConfig.RematchHuSng,
                ticketExpirationReminderConfig = commonGameConfig.TicketExpirationReminderConfig?.CreateTransport(),
            };
        }
    }
}
