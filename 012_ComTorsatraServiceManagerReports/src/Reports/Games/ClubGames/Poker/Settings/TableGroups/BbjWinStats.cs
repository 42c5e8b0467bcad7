/*
 * A named entity that stores a hands amount and an other amount as Money in the same wallet, along
 * with a hand count. Their sum is exposed as Amount, which is also the value it offers for
 * summing.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    public class BbjWinStats : Entity, ISummableValueObject
    {
        public BbjWinStats(BLBaseGUID id, string name, decimal handsAmount, decimal otherAmount, BLBaseGUID walletId, int hands) : base(id)
        {
            Name = name;
            HandsAmount = new Money(handsAmount, walletId, false);
            OtherAmount = new Money(otherAmount, walletId, false);
            Hands = hands;
        }

        public string Name { get; }

        /// <summary>
        /// Recomputed from the two stored amounts on every read, and both amounts carry the same
        /// walletId.
        /// </summary>
        public Money Amount => HandsAmount + OtherAmount;

        public Money HandsAmount { get; }

        public Money OtherAmount { get; }

        public int Hands { get; }

        public ISummableValue SummableValue => Amount;
    }
}
