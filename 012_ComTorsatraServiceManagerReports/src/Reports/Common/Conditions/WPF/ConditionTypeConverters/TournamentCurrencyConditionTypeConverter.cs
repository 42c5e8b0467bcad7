/*
 * Lets the user pick a tournament currency from wallet entries shown by their ToString text.
 * GetRuleColumnValue turns a chosen text into the wallet type's protocol name plus, when present,
 * the pocket in upper case, such as "P X" for protocol name P and pocket x. GetControlColumnValue
 * searches the wallets for a matching protocol value and returns the PocketWallet object itself,
 * not a string.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    internal class TournamentCurrencyConditionTypeConverter : ListConditionTypeConverter
    {
        /// <summary>
        /// Display text to wallet. Built from the same ToString texts as the base list, so both
        /// describe the same entries.
        /// </summary>
        private readonly IReadOnlyDictionary<string, PocketWallet> pocketWallets;
        private readonly IDictionary<BLBaseGUID, BLWalletType> walletTypes;

        public TournamentCurrencyConditionTypeConverter(IReadOnlyList<PocketWallet> pocketWallets,
            IDictionary<BLBaseGUID, BLWalletType> walletTypes) : base(GetItems(pocketWallets), "Tournament currency", "Tournament currencies")
        {
            // ToDictionary throws ArgumentException if two wallets produce the same text.
            this.pocketWallets = pocketWallets.ToDictionary(pocketWallet => pocketWallet.ToString());
            this.walletTypes = walletTypes;
        }

        private static IReadOnlyList<string> GetItems(IReadOnlyList<PocketWallet> pocketWallets)
        {
            return pocketWallets.Select(pocketWallet => pocketWallet.ToString()).ToList();
        }

        public override string GetRuleColumnValue(string value)
        {
            if (!pocketWallets.ContainsKey(value))
                throw new InvalidUserInputDataException("Tournament currency '" + value + "' is not supported");

            PocketWallet pocketWallet = pocketWallets[value];
            return GetProtocolValue(pocketWallet);
        }

        private string GetProtocolValue(PocketWallet pocketWallet)
        {
            // The indexer throws KeyNotFoundException when the wallet has no entry in walletTypes.
            string result = walletTypes[pocketWallet.Wallet].ProtocolName;

            if (pocketWallet.Pocket != null)
                result = result + " " + pocketWallet.Pocket.ToString().ToUpper();
            return result;
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            // Recomputes the protocol value for each wallet on every call and returns the first
            // match.
            foreach (var pocketWallet in pocketWallets.Values)
                if (GetProtocolValue(pocketWallet) == value)
                    return pocketWallet;

            errors.Add("Parse access rule conditionName. Tournament currency '" + value + "' is not supported");
            return null;
        }
    }
}
