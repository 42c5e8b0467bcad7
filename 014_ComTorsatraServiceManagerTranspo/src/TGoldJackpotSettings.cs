/*
 * Extends TAbstractJackpotSettings with gold jackpot data: creator name, an optional date and
 * enable flag, initial and target amounts, a double percent and per-game setting entries.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGoldJackpotSettings : TAbstractJackpotSettings
    {
        public string creatorName;
        public DateTime? date;
        /// <summary>
        /// This is a bool?, so null is a third state apart from false.
        /// </summary>
        public bool? enable;
        public TGoldJackpotGameTypeSetting[] gameTypeSettings;
        public TMoney initialAmount;
        public double percent;
        public TMoney targetAmount;
    }
}
