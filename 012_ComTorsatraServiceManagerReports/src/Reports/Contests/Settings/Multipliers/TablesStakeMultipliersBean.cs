/*
 * Carries the captions, options and per-wallet multiplier data for a tables-stake multiplier
 * editor. The constructor presets only the currency and threshold column captions, and the caller
 * fills in the rest.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers
{
    internal class TablesStakeMultipliersBean
    {
        public TablesStakeMultipliersBean()
        {
            CurrencyCaption = "Tables currency";
            ThresholdColumnCaption = "Tables high stake";
        }

        public string Caption { get; set; }

        public string Description { get; set; }

        public string DescriptionTooltip { get; set; }

        public string CurrencyCaption { get; set; }

        public string ThresholdColumnCaption { get; set; }

        public string MultiplierColumnCaption { get; set; }

        public IDictionary<BLBaseGUID, PointsMultipliers> WalletMultipliersDictionary { get; set; }

        public bool EnableFractionalMultiplier { get; set; }

        public bool EnableZeroMultiplier { get; set; }

        public IReadOnlyDictionary<BLBaseGUID, string> Wallets { get; set; }

        public BLBaseGUID DefaultWalletId { get; set; }

        /// <summary>
        /// A public delegate field that the caller assigns to receive the edited
        /// wallet-to-multipliers dictionary; it stays null until then, and invoking it unset throws
        /// NullReferenceException.
        /// </summary>
        public Action<IDictionary<BLBaseGUID, PointsMultipliers>> Save;
    }
}
