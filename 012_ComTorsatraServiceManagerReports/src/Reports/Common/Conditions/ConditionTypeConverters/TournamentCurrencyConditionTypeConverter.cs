/*
 * Converts tournament currency conditions between PocketWallet objects and a protocol string.
 * Wallets are looked up by their ToString text, and the protocol string is the wallet type's
 * ProtocolName plus an optional upper-cased pocket. Rule conversion finds the wallet by its text
 * and formats it. Control conversion scans the wallets for one whose formatted value equals the
 * rule text.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
	internal class TournamentCurrencyConditionTypeConverter : CategoriesConditionTypeConverter<PocketWallet>
	{
	    private readonly IReadOnlyDictionary<string, PocketWallet> pocketWallets;
	    private readonly IDictionary<BLBaseGUID, BLWalletType> walletTypes;

		public TournamentCurrencyConditionTypeConverter(
			IReadOnlyDictionary<string, IReadOnlyList<PocketWallet>> categories,
	        IDictionary<BLBaseGUID, BLWalletType> walletTypes)
			: base(categories, null)
		{
		    // Flattens all categories into one lookup keyed by ToString; two wallets with the same
		    // text make ToDictionary throw.
		    pocketWallets = categories.Values
                .SelectMany(category => category)
                .ToDictionary(pocketWallet => pocketWallet.ToString());
		    this.walletTypes = walletTypes;
		}

		public override string GetRuleColumnValue(string value)
		{
			if (!pocketWallets.ContainsKey(value))
			{
				throw new InvalidUserInputDataException("Tournament currency '" + value + "' is not supported");
			}
		    PocketWallet pocketWallet = pocketWallets[value];
            return GetProtocolValue(pocketWallet);
		}

	    private string GetProtocolValue(PocketWallet pocketWallet)
	    {
            // Each wallet's Wallet must be a key of walletTypes, or the indexer throws. With a
            // pocket, the result is ProtocolName, a space, then the pocket text in upper case.
            string protocolValue = walletTypes[pocketWallet.Wallet].ProtocolName;
            if (pocketWallet.Pocket.HasValue)
	        {
	            protocolValue += " " + pocketWallet.Pocket.ToString().ToUpper();
	        }
	        return protocolValue;
	    }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            // Linear scan in which the first wallet whose protocol text equals the value wins.
            foreach (PocketWallet pocketWallet in pocketWallets.Values)
            {
                if (GetProtocolValue(pocketWallet) == value)
                {
                    return pocketWallet;
                }
            }
            errors.Add("Parse access rule conditionName. Tournament currency '" + value + "' is not supported");
            return null;
        }
	}
}
