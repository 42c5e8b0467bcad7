/*
 * Carries a pocket wallet and its money format together as one message. Both values are set once
 * in the constructor and exposed through get-only properties.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;

internal class CurrencyChangedMessage
{
    public CurrencyChangedMessage(PocketWallet pocketWallet, IMoneyFormat moneyFormat)
    {
        MoneyFormat = moneyFormat;
        PocketWallet = pocketWallet;
    }
    public PocketWallet PocketWallet { get; }
    public IMoneyFormat MoneyFormat  { get; }
}
