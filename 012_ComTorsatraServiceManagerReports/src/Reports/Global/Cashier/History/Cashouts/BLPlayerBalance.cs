/*
 * Holds a player's balance parts converted from a TPlayerBalance. The available and total balances
 * are derived from those parts on every read, not stored.
 */
using System.Diagnostics.CodeAnalysis;

using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    class BLPlayerBalance
    {
        readonly Money cash;
        readonly Money inPlayCash;
        readonly Money bonus;
        readonly Money inPlayBonus;
        readonly Money tournamentMoney;

        protected BLPlayerBalance(TPlayerBalance transport, IServer server)
        {
            cash = TLConverter.GetMoney(transport.cash);
            inPlayCash = TLConverter.GetMoney(transport.inPlayCash);
            bonus = TLConverter.GetMoney(transport.bonus);
            inPlayBonus = TLConverter.GetMoney(transport.inPlayBonus);
            tournamentMoney = TLConverter.GetMoney(transport.tournamentMoney);
        }

        public Money Cash
        {
            get { return cash; }
        }

        public Money InPlayCash
        {
            get { return inPlayCash; }
        }

        /// <summary>
        /// Cash not tied up in play: with cash 100 and in-play cash 30, this returns 70.
        /// </summary>
        public Money AvailableCashBalance
        {
            get { return cash - inPlayCash; }
        }

        public Money Bonus
        {
            get { return bonus; }
        }

        public Money InPlayBonus
        {
            get { return inPlayBonus; }
        }

        public Money AvailableBonusBalance
        {
            // Same rule for the bonus: a bonus of 50 with 20 in play gives 30.
            get { return bonus - inPlayBonus; }
        }

        public Money Balance
        {
            // Adds cash and bonus without subtracting the in-play parts and without tournament
            // money. Cash 100 and bonus 50 give 150, even when 30 of the cash is in play.
            get { return cash + bonus; }
        }

        public Money TournamentMoney
        {
            get { return tournamentMoney; }
        }
    }
}
