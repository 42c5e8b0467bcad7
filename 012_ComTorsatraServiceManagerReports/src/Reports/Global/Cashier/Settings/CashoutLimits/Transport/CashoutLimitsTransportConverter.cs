/*
 * Maps cashout limits between the transport type TCashoutLimits and the CashoutLimits business
 * object, in both directions. The constructors fill the read-only properties, either from a single
 * transport or from a player transport that carries its common limits. The static Create and
 * ConvertToTransport methods are the field-by-field mappings that other code, such as
 * SetPersonalCashoutLimitsArgs, calls directly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.Transport
{
    using System.Collections.Generic;
    using System.Linq;
    using BizLogic;
    using TransportLayer;

    using Com.Torsatra.ServiceManager.Reports.Common;

    public class CashoutLimitsTransportConverter
    {
        /// <summary>
        /// PlayerCashoutLimits stays null when the converter is built from a plain TCashoutLimits.
        /// </summary>
        protected CashoutLimitsTransportConverter(TCashoutLimits transport, IServer server)
        {
            CashoutLimits = Create(transport);
        }

        /// <summary>
        /// The player transport itself is mapped into PlayerCashoutLimits, and its commonLimits
        /// field into CashoutLimits. One transport therefore yields both the player's values and
        /// the defaults.
        /// </summary>
        protected CashoutLimitsTransportConverter(TPlayerCashoutLimits transport, IServer server)
        {
            PlayerCashoutLimits = Create(transport);
            CashoutLimits = Create(transport.commonLimits);
        }

        public CashoutLimits CashoutLimits { get; }

        public CashoutLimits PlayerCashoutLimits { get; }

        public static CashoutLimits Create(TCashoutLimits transport)
        {
            var cashoutLimits = new CashoutLimits(TLConverterBase.GetBaseGUID(transport.walletType), TLConverterBase.GetBaseGUID(transport.guid))
            {
                PeriodHours = transport.periodHours,
                MaxNumberForPeriod = transport.maxNumberForPeriod,
                MaxAmountForPeriod = TLConverter.GetDecimal(transport.maxAmountForPeriod)
            };
            // The minimum and maximum single amounts are set together through SetMinMaxSingle
            // rather than as separate properties.
            cashoutLimits.SetMinMaxSingle(TLConverter.GetDecimal(transport.minSingle), TLConverter.GetDecimal(transport.maxSingle));

            return cashoutLimits;
        }

        private static TCashoutLimits ConvertToTransport(CashoutLimits cashoutLimits)
        {
            var transport = new TCashoutLimits();

            transport.guid = TLConverter.PrepareGuid(cashoutLimits.Guid);
            transport.walletType = TLConverter.PrepareGuid(cashoutLimits.WalletType);
            transport.minSingle = TLConverter.PrepareDecimal(cashoutLimits.MinSingle);
            transport.maxSingle = TLConverter.PrepareDecimal(cashoutLimits.MaxSingle);
            transport.periodHours = cashoutLimits.PeriodHours;
            transport.maxNumberForPeriod = cashoutLimits.MaxNumberForPeriod;
            transport.maxAmountForPeriod = TLConverter.PrepareDecimal(cashoutLimits.MaxAmountForPeriod);

            return transport;
        }

        /// <summary>
        /// Keeps the list order. A null list makes the LINQ Select throw ArgumentNullException;
        /// SetPersonalCashoutLimitsArgs checks for null before calling.
        /// </summary>
        public static TCashoutLimits[] ConvertToTransport(IReadOnlyList<CashoutLimits> cashoutLimits)
        {
            return cashoutLimits.Select(limits => ConvertToTransport(limits)).ToArray();
        }
    }
}
