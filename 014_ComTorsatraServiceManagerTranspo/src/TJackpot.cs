/*
 * Describes one jackpot: TMoney amounts, TGuids for jackpot type, money type and status, an owner,
 * a double percent, settings entries, and bounds and a period used for bots.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpot : TIdentifiableTransportObject
    {
        /// <summary>
        /// Nullable seconds value; null leaves the bot period unset.
        /// </summary>
        public int? botPeriodSeconds;
        public TMoney currentAmount;
        public string face;
        public TMoney initialAmount;
        public TGuid jackpotType;
        public TMoney lowerBoundForBotToHitJackpot;
        public TGuid moneyType;
        public string name;
        public int number;
        public TGameOwner owner;
        public double percent;
        /// <summary>
        /// The array is typed by the abstract base, so its entries may be TGoldJackpotSettings or
        /// other subclasses.
        /// </summary>
        public TAbstractJackpotSettings[] settings;
        /// <summary>
        /// This is a bool?, so null is a state apart from false.
        /// </summary>
        public bool? simulated;
        public TMoney simulatedAmount;
        public TDecimal singleIncreaseByBots;
        public TGuid status;
        public TMoney upperBoundForBotToHitJackpot;
    }
}
