/*
 * Turns money values into display strings for reports, using wallet and currency formats supplied
 * by the server. The constructor builds three lookup tables that do not change afterwards:
 * currency formats by code, wallet formats by pocket type and then wallet guid, and wallet type
 * short names by guid. As an IFormatProvider it returns itself as the ICustomFormatter, so
 * String.Format with this provider sends IMoney arguments to Format. Format calls FormatGeneral
 * for "G" or FormatCurrencyCode for "C". Both branch on the concrete money type: RsAmount carries
 * its own ISO code, Money resolves through the wallet tables and CurrencyMoney through the
 * currency table. All amount text is produced by FormatDecimal.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Config.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class ServerFormatProvider : IMoneyExportFormatter, IFormatProvider, ICustomFormatter, IWalletFormatProvider
    {
        /// <summary>
        /// Decimal places used for amounts that have no wallet or currency format, and by the
        /// internal FormatDecimal overload.
        /// </summary>
        private const Int32 DEFAULT_PRECISION = 2;
        /// <summary>
        /// Number of places used instead of the format's own digits when showAllDecimals or a
        /// Money's ExtendedPrecision is set.
        /// </summary>
        private const Int32 EXTENDED_PRECISION = 4;

        /// <summary>
        /// Read once, when the type is first used, so a later change to the setting has no effect
        /// in this process.
        /// </summary>
        static readonly Boolean showAllDecimals = ClientSettingsConfig.Instance.IsShowAllDecimals;
        /// <summary>
        /// The outer key is a pocket type, which is never null because the constructor rejects
        /// formats without one; the inner key is the wallet guid.
        /// </summary>
        readonly IDictionary<PocketType?, IDictionary<BLBaseGUID, WalletFormat>> walletFormatsDictionary;
        readonly IDictionary<CurrencyCode, CurrencyFormat> currencyFormatsDictionary;
        /// <summary>
        /// Maps a wallet type guid to its short name, which GetWalletCurrencyCode returns as the
        /// wallet's code.
        /// </summary>
        readonly IDictionary<BLBaseGUID, String> walletNameDictionary;

        /// <summary>
        /// Each non-null array fills its own table, and a null array leaves that table null, so the
        /// methods that read a table need its array to have been supplied. A duplicate key makes
        /// Dictionary.Add throw ArgumentException, which stops construction.
        /// </summary>
        public ServerFormatProvider(TWalletFormat[] walletFormats, TCurrencyFormat[] currencyFormats, TWalletType[] walletTypes, BLWalletPocket walletPocket)
        {
            if (currencyFormats != null)
            {
                currencyFormatsDictionary = new Dictionary<CurrencyCode, CurrencyFormat>();
                foreach (var format in currencyFormats)
                {
                    CurrencyFormat currencyFormat = new CurrencyFormat(format);
                    currencyFormatsDictionary.Add(currencyFormat.CurrencyCode, currencyFormat);
                }
            }
            if (walletFormats != null)
            {
                walletFormatsDictionary = new Dictionary<PocketType?, IDictionary<BLBaseGUID, WalletFormat>>();
                foreach (var format in walletFormats)
                {
                    WalletFormat walletFormat = new WalletFormat(format, walletPocket);
                    if (walletFormat.PocketType == null)
                    {
                        // Every wallet format must name a pocket so that lookups can key on a
                        // non-null pocket type.
                        throw new InvalidOperationException();
                    }
                    // The first format seen for a pocket creates that pocket's inner table, and
                    // later formats for the same pocket are added to it.
                    if (!walletFormatsDictionary.ContainsKey(walletFormat.PocketType.GetValueOrDefault()))
                    {
                        walletFormatsDictionary.Add(walletFormat.PocketType, new Dictionary<BLBaseGUID, WalletFormat>());
                    }
                    walletFormatsDictionary[walletFormat.PocketType].Add(walletFormat.Guid, walletFormat);
                }
            }
            if (walletTypes != null)
            {
                walletNameDictionary = new Dictionary<BLBaseGUID, String>();
                foreach (var walletType in walletTypes)
                {
                    walletNameDictionary.Add(new BLBaseGUID(walletType.guid), walletType.shortName);
                }
            }
        }

        /// <summary>
        /// A missing code raises TorsatraException naming the code, instead of the dictionary's
        /// KeyNotFoundException.
        /// </summary>
        private CurrencyFormat GetCurrencyFormat(CurrencyCode currencyCode)
        {
            if (currencyFormatsDictionary.ContainsKey(currencyCode))
            {
                return currencyFormatsDictionary[currencyCode];
            }
            throw new TorsatraException("Unable to find currency format. Unknown currencyId : " + (string)currencyCode);
        }

        public WalletFormat GetWalletFormat(PocketType? pocketType, BLBaseGUID walletId)
        {
            // A null pocket type is rejected with ArgumentNullException before any lookup. A
            // missing pocket and a missing wallet each raise their own TorsatraException message.
            if (!walletFormatsDictionary.ContainsKey(pocketType ?? throw new ArgumentNullException(nameof(pocketType))))
            {
                throw new TorsatraException("Unable to find wallet format. Unknown pocketId : " + pocketType);
            }
            if (!walletFormatsDictionary[pocketType].ContainsKey(walletId))
            {
                throw new TorsatraException("Unable to find wallet format. Unknown walletId : " + walletId);
            }
            return walletFormatsDictionary[pocketType][walletId];
        }

        /// <summary>
        /// A null or empty guid gives an empty string instead of an error, but any other unknown
        /// guid throws.
        /// </summary>
        public string GetWalletCurrencyCode(BLBaseGUID walletId)
        {
            if (walletId == null || walletId.Equals(BLBaseGUID.EmptyGuid))
            {
                return String.Empty;
            }
            if (walletNameDictionary.ContainsKey(walletId))
            {
                return walletNameDictionary[walletId];
            }
            throw new TorsatraException("Unable to find wallet type. Unknown walletId : " + walletId);
        }

        /// <summary>
        /// The result is the wallet type's short name followed by the pocket's wallet format
        /// suffix; for example, short name "ABC" with suffix "x" gives "ABCx".
        /// </summary>
        public String GetPocketWalletCurrencyCode(PocketType? pocketType, BLBaseGUID walletId)
        {
            if (walletId == null || walletId.Equals(BLBaseGUID.EmptyGuid))
            {
                return String.Empty;
            }
            return GetWalletCurrencyCode(walletId) + GetWalletFormat(pocketType, walletId).Suffix;
        }

        /// <summary>
        /// Returning this only for ICustomFormatter means requests for number or date formats get
        /// null, so they fall back to the culture defaults.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(System.ICustomFormatter))
            {
                return this;
            }
            return null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
#pragma warning disable IDE0019
            IMoney money = arg as IMoney;
            // Returning null for a non-money argument or a different provider lets String.Format
            // fall back to the argument's own formatting.
            if (money == null || !this.Equals(formatProvider))
            {
                return null;
            }
            // An empty specifier, as in "{0}", counts as "G". The specifier is case-insensitive,
            // and anything other than G or C throws.
            if (String.IsNullOrEmpty(format))
            {
                format = "G";
            }
            switch (format.ToUpper())
            {
                case "G":
                    return FormatGeneral(money);
                case "C":
                    return FormatCurrencyCode(money);
                default:
                    throw new TorsatraException("Unknown format " + format);
            }
#pragma warning restore IDE0019
        }

        private string FormatGeneral(IMoney money)
        {
            String symbol;
            String decimalAmount;
            IMoneyFormat moneyFormat;
            bool extendedPrecision;
            // RsAmount skips the format tables: it prints the amount at default precision,
            // followed by a space and its ISO code when it has one.
            if (money is RsAmount rsAmount)
            {
                decimalAmount = FormatDecimal(rsAmount.Value);
                if (!String.IsNullOrEmpty(rsAmount.CurrencyIsoCode))
                {
                    return decimalAmount + " " + rsAmount.CurrencyIsoCode;
                }
                return decimalAmount;
            }
            if (money is Money demomoney)
            {
                var walletId = demomoney.Wallet;
                // Money without a concrete wallet has no format to look up, so it prints the bare
                // amount at two places and shows a zero amount as an empty string.
                if (walletId == null || walletId.Equals(BLBaseGUID.EmptyGuid) || walletId.Equals(Money.ANY_WALLET))
                {
                    return FormatDecimal(money.Value, zeroAsEmpty: true, extendedPrecision: false, fractionDigitsForShow: DEFAULT_PRECISION);
                }
                // This needs a non-null pocket; a Money with a wallet but no pocket throws
                // ArgumentNullException from GetWalletFormat.
                moneyFormat = GetWalletFormat(demomoney.Pocket, demomoney.Wallet);
                extendedPrecision = demomoney.ExtendedPrecision;
            }
            else if (money is CurrencyMoney currencyMoney)
            {
                // This is the same fallback as a Money without a wallet: bare amount, two places,
                // and zero shown as empty.
                if (currencyMoney.CurrencyCode == CurrencyCode.Empty || currencyMoney.CurrencyCode == CurrencyCode.Any)
                {
                    return FormatDecimal(money.Value, zeroAsEmpty: true, extendedPrecision: false, fractionDigitsForShow: DEFAULT_PRECISION);
                }
                moneyFormat = GetCurrencyFormat(currencyMoney.CurrencyCode);
                // Currency amounts never ask for extended precision, though showAllDecimals still
                // widens them to four places in FormatDecimal.
                extendedPrecision = false;
            }
            else
            {
                throw new TorsatraException("Unsupported type " + money.GetType());
            }
            symbol = moneyFormat.Symbol;
            // Without a symbol, the signed amount is printed alone and the format's suffix is not
            // appended.
            if (symbol == null)
            {
                return FormatDecimal(money.Value, zeroAsEmpty: false, extendedPrecision, fractionDigitsForShow:moneyFormat.FractionDigitsForShow);
            }
            String spaceFormat = moneyFormat.SpaceRequired ? "{0} {1}" : "{0}{1}";
            String sign = String.Empty;
            // The sign is taken off the amount and placed in front of everything, so a negative
            // amount reads "-$12.50" rather than "$-12.50".
            if (money.Value < 0)
            {
                sign = "-";
            }
            decimalAmount = FormatDecimal(Math.Abs(money.Value), zeroAsEmpty: false, extendedPrecision, fractionDigitsForShow: moneyFormat.FractionDigitsForShow);
            // Worked example: value -12.5, symbol "$" placed first, no space, two digits and an
            // empty suffix give "-" + "$12.50" + "" = "-$12.50". With the symbol placed after and
            // a space required, the result is "-12.50 $".
            sign += moneyFormat.SymbolPrecedesAmount ? String.Format(spaceFormat, symbol, decimalAmount) : String.Format(spaceFormat, decimalAmount, symbol);
            return sign + moneyFormat.Suffix;
        }

        /// <summary>
        /// This entry point never blanks a zero. It uses two places unless extendedPrecision or
        /// showAllDecimals asks for four.
        /// </summary>
        internal static string FormatDecimal(decimal value, bool extendedPrecision = false)
        {
            return FormatDecimal(value, zeroAsEmpty: false, extendedPrecision, fractionDigitsForShow:DEFAULT_PRECISION);
        }

        private static string FormatDecimal(decimal value, bool zeroAsEmpty, bool extendedPrecision, int fractionDigitsForShow = DEFAULT_PRECISION)
        {
            // showAllDecimals or extendedPrecision replaces the requested digits with four;
            // otherwise fractionDigitsForShow is used, for example 2.
            var viewMode = showAllDecimals || extendedPrecision ? EXTENDED_PRECISION : fractionDigitsForShow;
            // The zero check below runs on the value returned here, not on the original value.
            value = NumericUtils.TruncateDecimalPlaces(value, viewMode);
            if (value == 0m && zeroAsEmpty)
            {
                return String.Empty;
            }
            // The "n" format uses the current culture's group and decimal separators and always
            // shows exactly viewMode decimals; for example, 1234.5 with viewMode 2 gives
            // "1,234.50" under en-US.
            String formatStr = string.Format("n{0}", viewMode);
            return value.ToString(formatStr);
        }

        /// <summary>
        /// Returns the code text used for the "C" specifier. Amounts with no wallet or currency
        /// give an empty string rather than throwing.
        /// </summary>
        public string FormatCurrencyCode(IMoney money)
        {
            if (money is RsAmount rsAmount)
            {
                return rsAmount.CurrencyIsoCode;
            }
            if (money is Money demomoney)
            {
                var walletId = demomoney.Wallet;
                if (walletId == null || walletId.Equals(BLBaseGUID.EmptyGuid) || walletId.Equals(Money.ANY_WALLET))
                {
                    return String.Empty;
                }
                var pocketType = demomoney.Pocket;
                // Without a pocket, only the wallet type's short name is returned; with a pocket,
                // that pocket's suffix is appended.
                if (pocketType == null)
                {
                    return GetWalletCurrencyCode(walletId);
                }
                return GetPocketWalletCurrencyCode(pocketType, walletId);
            }
            if (money is CurrencyMoney currencyMoney)
            {
                var currencyCode = currencyMoney.CurrencyCode;
                if (currencyCode == CurrencyCode.Empty || currencyCode == CurrencyCode.Any)
                {
                    return String.Empty;
                }
                return currencyCode.Value;
            }
            throw new TorsatraException("Unsupported type " + money.GetType());
        }

        /// <summary>
        /// Returns only the pocket suffix of a Money's wallet format. Other money types, and a
        /// Money without a wallet, give an empty string; a Money with a wallet but no pocket throws
        /// ArgumentNullException.
        /// </summary>
        public string FormatPocketCode(IMoney money)
        {
            if (money is RsAmount || money is CurrencyMoney)
            {
                return String.Empty;
            }
            if (!(money is Money demomoney))
            {
                throw new TorsatraException("Unsupported type " + money.GetType());
            }
            var walletId = demomoney.Wallet;
            if (walletId == null || walletId.Equals(BLBaseGUID.EmptyGuid) || walletId.Equals(Money.ANY_WALLET))
            {
                return String.Empty;
            }
            var pocketType = demomoney.Pocket;
            return GetWalletSuffix(pocketType, walletId);
        }

        private string GetWalletSuffix(PocketType? pocketType, BLBaseGUID walletId)
        {
            return GetWalletFormat(pocketType, walletId).Suffix;
        }
    }
}
