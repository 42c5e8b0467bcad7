/*
 * Holds a casino game's extra Fuga table settings in business-layer form and converts them from
 * and back to two transport shapes. One constructor reads a regular game table. The other reads a
 * joker poker table and sets JokerPoker, which cannot change after construction. CreateTransport
 * uses that flag to rebuild the same transport type that was read. Decimal lists pass through
 * TLConverter in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings
{
    internal class BLFugaGameSettings : BLAdditionalGameSettings
    {
        public BLFugaGameSettings(TFugaGameTableSettings transport)
        {
            Autoplay = transport.autoplay;
            AutoplayLossLimit = transport.autoplayLossLimit;
            AutoplayMaxNumbers = transport.autoplayMaxNumbers;
            AutoplayPossibleLossLimits =
                TLConverter.GetDecimalArray(transport.autoplayPossibleLossLimits);
            AutoplayPossibleWinLimits =
                TLConverter.GetDecimalArray(transport.autoplayPossibleWinLimits);
            AutoplaySingleWinLimit = transport.autoplaySingleWinLimit;
            DoubleUp = transport.doubleUp;
            MinimumPlayTime = transport.minimumPlayTime;
        }

        /// <summary>
        /// The joker poker transport is read without a minimum play time, so MinimumPlayTime keeps
        /// its default of 0 for this kind.
        /// </summary>
        public BLFugaGameSettings(TFugaJPTableSettings transport)
        {
            JokerPoker = true;
            Autoplay = transport.autoplay;
            AutoplayLossLimit = transport.autoplayLossLimit;
            AutoplayMaxNumbers = transport.autoplayMaxNumbers;
            AutoplayPossibleLossLimits =
                TLConverter.GetDecimalArray(transport.autoplayPossibleLossLimits);
            AutoplayPossibleWinLimits =
                TLConverter.GetDecimalArray(transport.autoplayPossibleWinLimits);
            AutoplaySingleWinLimit = transport.autoplaySingleWinLimit;
            DoubleUp = transport.doubleUp;
        }

        /// <summary>
        /// Set only by the joker poker constructor; it decides which transport type CreateTransport
        /// returns.
        /// </summary>
        public bool JokerPoker { get; }

        public bool Autoplay { get; set; }
        public bool AutoplayLossLimit { get; set; }
        /// <summary>
        /// Copied as-is from the transport array and turned back into an array when the transport
        /// is built.
        /// </summary>
        public ICollection<int> AutoplayMaxNumbers { get; set; }

        public ICollection<decimal> AutoplayPossibleLossLimits { get; set; }
        public ICollection<decimal> AutoplayPossibleWinLimits { get; set; }

        public bool AutoplaySingleWinLimit { get; set; }
        public bool DoubleUp { get; set; }

        /// <summary>
        /// Meaningful only for regular tables; CreateTransport leaves it out of the joker poker
        /// transport.
        /// </summary>
        public int MinimumPlayTime { get; set; }

        public override TAdditionalGameTableSettings CreateTransport()
        {
            // Both branches write the same autoplay and double-up fields. Only the regular table
            // also carries minimumPlayTime, so a value set on a joker poker instance is never
            // sent.
            return JokerPoker
                ? new TFugaJPTableSettings
                {
                    autoplay = Autoplay,
                    autoplayLossLimit = AutoplayLossLimit,
                    autoplayMaxNumbers = AutoplayMaxNumbers.ToArray(),
                    autoplayPossibleLossLimits = TLConverter.PrepareDecimalArray(AutoplayPossibleLossLimits),
                    autoplayPossibleWinLimits = TLConverter.PrepareDecimalArray(AutoplayPossibleWinLimits),
                    autoplaySingleWinLimit = AutoplaySingleWinLimit,
                    doubleUp = DoubleUp
                }
                : new TFugaGameTableSettings
                {
                    autoplay = Autoplay,
                    autoplayLossLimit = AutoplayLossLimit,
                    autoplayMaxNumbers = AutoplayMaxNumbers.ToArray(),
                    autoplayPossibleLossLimits = TLConverter.PrepareDecimalArray(AutoplayPossibleLossLimits),
                    autoplayPossibleWinLimits = TLConverter.PrepareDecimalArray(AutoplayPossibleWinLimits),
                    autoplaySingleWinLimit = AutoplaySingleWinLimit,
                    doubleUp = DoubleUp,
                    minimumPlayTime = MinimumPlayTime
                };
        }
    }
}
