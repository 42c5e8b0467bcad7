/*
 * Editable fee settings for one currency: flat and percent fee, optional min and max fee, and
 * optional deposit bounds. They can be read from or written back to a TTransactionFee transport,
 * and they sort by deposit range.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Only the fee amounts and bounds can be changed; currency, default flag and enabled state are
    /// fixed when the object is created.
    /// </summary>
    internal class BLTransactionFeeSettings : ITransportable<TTransactionFee>, IComparable<BLTransactionFeeSettings>
    {
        /// <summary>
        /// Creates a default entry with zero fees, null bounds and limits, and CurrencyEnabled
        /// false.
        /// </summary>
        public BLTransactionFeeSettings(CurrencyCode currencyCode)
        {
            CurrencyCode = currencyCode;
            IsDefault = true;
        }

        public BLTransactionFeeSettings(TTransactionFee transport)
        {
            CurrencyCode = CurrencyExtensions.Create(transport.currency);
            CurrencyEnabled = transport.currencyActive;
            // A missing flat or percent fee is read as 0.
            FlatFee = TLConverter.GetDecimalNullable(transport.flatFee) ?? 0;
            PercentFee = TLConverter.GetDecimalNullable(transport.percentFee) ?? 0;
            // Bounds and fee limits go through Convert, so both null and 0 end up as null, meaning
            // no bound.
            LowerBound = Convert(TLConverter.GetDecimalNullable(transport.lowerBound));
            MaxFee = Convert(TLConverter.GetDecimalNullable(transport.maxFee));
            MinFee = Convert(TLConverter.GetDecimalNullable(transport.minFee));
            UpperBound = Convert(TLConverter.GetDecimalNullable(transport.upperBound));
            IsDefault = transport.@default;
        }

        /// <summary>
        /// Treats zero as no value: 0 becomes null, and any other value, or null, is returned as it
        /// is.
        /// </summary>
        private static decimal? Convert(decimal? value)
        {
            return value == 0 ? null : value;
        }

        public decimal FlatFee { get; set; }

        public decimal? LowerBound { get; set; }

        public decimal? MaxFee { get; set; }

        public decimal? MinFee { get; set; }

        public decimal? UpperBound { get; set; }

        public decimal PercentFee { get; set; }

        public bool IsDefault { get; }

        public CurrencyCode CurrencyCode { get; }

        public bool CurrencyEnabled { get; }

        /// <summary>
        /// Sorts by lower bound, with null counted as 0, and by upper bound when the lower bounds
        /// are equal: (100, null) sorts before (100, 500) because 0 is less than 500, and (null,
        /// 200) sorts before (50, 100).
        /// </summary>
        int IComparable<BLTransactionFeeSettings>.CompareTo(BLTransactionFeeSettings other)
        {
            return LowerBound == other.LowerBound
                ? (UpperBound ?? 0).CompareTo(other.UpperBound ?? 0)
                : (LowerBound ?? 0).CompareTo(other.LowerBound ?? 0);
        }

        /// <summary>
        /// Writes every field back; bounds and limits that are null, including those that were 0 on
        /// input, are passed to PrepareDecimal as null.
        /// </summary>
        public TTransactionFee CreateTransport()
        {
            return new TTransactionFee
            {
                currency = CurrencyCode.ConvertToTransport(),
                currencyActive = CurrencyEnabled,
                @default = IsDefault,
                flatFee = TLConverter.PrepareDecimal(FlatFee),
                lowerBound = TLConverter.PrepareDecimal(LowerBound),
                maxFee = TLConverter.PrepareDecimal(MaxFee),
                minFee = TLConverter.PrepareDecimal(MinFee),
                percentFee = TLConverter.PrepareDecimal(PercentFee),
                upperBound = TLConverter.PrepareDecimal(UpperBound)
            };
        }
    }
}
