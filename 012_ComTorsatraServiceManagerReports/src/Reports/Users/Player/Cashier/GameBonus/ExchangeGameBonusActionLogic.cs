/*
 * Prepares and opens the exchange dialog for a set of bonuses. The constructor records their GUIDs
 * and groups their current amounts by wallet. Call adds up each wallet's amounts, formats the
 * totals with the server format provider, joins them into one text and shows a non-modal window
 * bound to a new view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus.ExchangeGameBonus;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class ExchangeGameBonusActionLogic
    {
        private readonly GameBonusRepository repository;
        private readonly List<BLBaseGUID> ids;
        private readonly IFormatProvider formatProvider;
        private readonly ILookup<BLBaseGUID, Money> gameBonusMoneyList;

        public ExchangeGameBonusActionLogic(GameBonusRepository repository, IEnumerable<BLGameBonus> bonuses, IFormatProvider formatProvider)
        {
            this.repository = repository;
            this.formatProvider = formatProvider;
            var gameBonusList = bonuses.ToList();
            ids = gameBonusList.Select(bonus => bonus.Guid.GetBase()).ToList();
            // Grouping by wallet keeps the amounts of different wallets apart, so each total below
            // adds amounts from one wallet only.
            gameBonusMoneyList = gameBonusList.Select(bonus => bonus.CurrentAmount).ToLookup(money => money.Wallet, money => money);
        }

        public void Call()
        {
            var moneyList = new List<Money>();
            // Lookup groups come out in the order their wallets first appear in the bonus list,
            // which fixes the order of the amount text. For example, bonuses of 10 and 5 in wallet
            // A and 3 in wallet B give two totals, A 15 then B 3.
            foreach (var gameBonusMoney in gameBonusMoneyList)
            {
                var key = gameBonusMoney.Key;
                var values = gameBonusMoneyList[key];
                // Each total starts as a Money built from the wallet key alone, and that group's
                // amounts are added to it one by one.
                var newMoney = new Money(key);
                foreach (var money in values)
                {
                    newMoney += money;
                }

                moneyList.Add(newMoney);
            }

            var moneyListString = moneyList.Select(money => money.ToString(formatProvider));
            // The per-wallet totals are joined with ", " into the single Amount string that the
            // dialog shows.
            var amount = string.Join(", ", moneyListString);
            var window = new ExchangeGameBonusWindow(new ExchangeGameBonusViewModel(ids, amount, repository));
            // Show is non-modal, so Call returns while the dialog stays open and the view model
            // performs the server call.
            window.Show();
        }
    }
}
