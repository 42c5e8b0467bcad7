/*
 * Orders wallets for display. The wallet whose id was given at construction comes first, and
 * entries flagged IsDefaultValue go after the rest. Remaining ties are broken by an ordinal
 * comparison of Value.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletComparer
{
    /// <summary>
    /// Компаратор для списка кошельков
    /// </summary>
    public class WalletComparer : IComparer<WalletParameters>
    {
        private readonly BLBaseGUID defaultWalletId;

        public WalletComparer(BLBaseGUID defaultWalletId)
        {
            this.defaultWalletId = defaultWalletId;
        }

        /// <summary>
        /// Compare values
        /// note, that the default wallet is a special value !!!
        /// it must be first in list
        /// </summary>
        public int Compare(WalletParameters firstValue, WalletParameters nextValue)
        {
            // Same id means equal, which also covers both arguments being the default wallet.
            if (firstValue.WalletId.Equals(nextValue.WalletId))
            {
                return 0;
            }

            if (nextValue.WalletId.Equals(this.defaultWalletId))
            {
                return 1;
            }

            if (firstValue.WalletId.Equals(this.defaultWalletId))
            {
                return -1;
            }

            if (!firstValue.IsDefaultValue && nextValue.IsDefaultValue)
            {
                return -1;
            }

            if (firstValue.IsDefaultValue && !nextValue.IsDefaultValue)
            {
                return 1;
            }

            // Ordinal compares character codes, so "B" sorts before "a".
            return string.Compare(firstValue.Value, nextValue.Value, StringComparison.Ordinal);
        }
    }
}
