/*
 * Orders summable value keys for report output, using the session's default wallet and its wallet
 * attributes. Keys are first split by summable type. Only Money-type keys get a further order: by
 * currency code for currency keys, or by wallet for wallet-and-pocket keys. In both cases the
 * default wallet's keys come first, and remaining ties fall to ordinal comparison of currency code
 * text.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using System;
    using System.Collections.Generic;
    using BizLogic;
    using General;
    using JetBrains.Annotations;
    using SummableValue;

    internal class MoneyComparer : IComparer<ISummableValueKey>
    {
        [NotNull]
        private readonly BLSessionData sessionData;

        public MoneyComparer([NotNull] BLSessionData sessionData)
        {
            this.sessionData = sessionData;
        }

        /// <summary>
        /// A key that is null or not a SummableValueKey sorts after any key that is, since false
        /// orders before true; two such keys compare equal.
        /// </summary>
        public int Compare(ISummableValueKey first, ISummableValueKey next)
        {
            var firstKey = first as SummableValueKey;
            var nextKey = next as SummableValueKey;
            if (firstKey == null || nextKey == null)
            {
                return (firstKey == null).CompareTo(nextKey == null);
            }

            int result = firstKey.Type.CompareTo(nextKey.Type);
            // Keys of the same non-Money type compare equal and get no further ordering.
            if (result != 0 || firstKey.Type != SummableValueType.Money)
            {
                return result;
            }

            // Tested before the money-key case, so a pair that matches both tests is ordered by
            // currency code.
            if (firstKey is SummableCurrencyMoneyKey firstCurrencyKey && nextKey is SummableCurrencyMoneyKey nextCurrencyKey)
            {
                return CompareCurrencyMoney(firstCurrencyKey, nextCurrencyKey);
            }

            if (firstKey is SummableMoneyKey firstMoneyKey && nextKey is SummableMoneyKey nextMoneyKey)
            {
                return CompareMoney(firstMoneyKey, nextMoneyKey);
            }

            // Reached for a mixed pair of key classes or any other Money-type key class.
            throw new TorsatraException("Unsupported summable value key type " + firstKey.GetType());
        }

        private int CompareCurrencyMoney(SummableCurrencyMoneyKey firstKey, SummableCurrencyMoneyKey nextKey)
        {
            Currencies.CurrencyCode defaultWalletCurrencyCode = sessionData.DefaultWalletType.CurrencyCode;
            Currencies.CurrencyCode firstKeyCurrencyCode = firstKey.CurrencyCode;
            Currencies.CurrencyCode nextKeyWalletType = nextKey.CurrencyCode;

            string firstKeyCurrencyCodeText = (string)firstKeyCurrencyCode;
            string nextKeyWalletCurrencyCode = (string)nextKeyWalletType;

            // With equal codes, the result comes from ordinal comparison of the two code texts.
            if (firstKeyCurrencyCode.Equals(nextKeyWalletType))
            {
                return string.Compare(firstKeyCurrencyCodeText, nextKeyWalletCurrencyCode, StringComparison.Ordinal);
            }

            if (firstKeyCurrencyCode.Equals(defaultWalletCurrencyCode))
            {
                return -1;
            }

            if (nextKeyWalletType.Equals(defaultWalletCurrencyCode))
            {
                return 1;
            }

            return string.Compare(firstKeyCurrencyCodeText, nextKeyWalletCurrencyCode, StringComparison.Ordinal);
        }

        /// <summary>
        /// Order: keys in the same wallet go by their pocket currency code text, then the default
        /// wallet comes first, then external wallets before non-external ones, and last ordinal
        /// currency code text. Both wallet types and both currency codes are looked up before any
        /// branch, even when only the first test decides.
        /// </summary>
        private int CompareMoney(SummableMoneyKey firstKey, SummableMoneyKey nextKey)
        {
            var defaultWalletType = sessionData.DefaultWalletType.Guid;
            var firstKeyWalletType = firstKey.Wallet;
            var nextKeyWalletType = nextKey.Wallet;

            var firstKeyWallet = sessionData.GetWalletType(firstKeyWalletType);
            var nextKeyWallet = sessionData.GetWalletType(nextKeyWalletType);

            bool firstKeyExternal = firstKeyWallet.WalletAttribute.HasFlag(WalletAttribute.External);
            bool nextKeyExternal = nextKeyWallet.WalletAttribute.HasFlag(WalletAttribute.External);

            string firstKeyWalletCurrencyCode = sessionData.ServerFormatProvider.GetPocketWalletCurrencyCode(firstKey.PocketType, firstKey.Wallet);
            string nextKeyWalletCurrencyCode = sessionData.ServerFormatProvider.GetPocketWalletCurrencyCode(nextKey.PocketType, nextKey.Wallet);

            if (firstKeyWalletType.Equals(nextKeyWalletType))
            {
                return string.Compare(firstKeyWalletCurrencyCode, nextKeyWalletCurrencyCode, StringComparison.Ordinal);
            }
            else if (firstKeyWalletType.Equals(defaultWalletType))
            {
                return -1;
            }
            else if (nextKeyWalletType.Equals(defaultWalletType))
            {
                return 1;
            }
            else if (firstKeyExternal && !nextKeyExternal)
            {
                return -1;
            }
            else if (!firstKeyExternal && nextKeyExternal)
            {
                return 1;
            }
            else
            {
                return string.Compare(firstKeyWalletCurrencyCode, nextKeyWalletCurrencyCode, StringComparison.Ordinal);
            }
                
        }
    }
}
