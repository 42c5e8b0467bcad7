/*
 * Holds the rake, per-pot and max-rake amounts for one integer range of a rake structure, converts
 * them to and from the transport form, and supports cloning and verification. Verify returns at
 * most one message, checking in order for any non-positive amount, then rake above per pot, then
 * rake above max rake. The range is formatted into every message.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure
{
    internal class BLRakeSettings: ITransportable<TRakeSettings>, IBizObjectVerificator, ICloneable
    {
        private readonly BLIntRangeFilter range;

        private decimal maxRake;
        private decimal perPot;
        private decimal rake;

        private const string MAX_RAKE = "Max Rake";
        private const string RAKE = "Rake";
        private const string PER_POT = "Per Pot";

        /// <summary>
        /// Clone uses this constructor and supplies an already-cloned range; the amounts start at
        /// zero until they are set.
        /// </summary>
        internal BLRakeSettings(BLIntRangeFilter intRange)
        {
            range = intRange;
        }

        public BLRakeSettings(TIntRange intRange, TRakeSettings settings)
        {
            // The transport range is wrapped in a filter set to its value-and-more string format,
            // and that string form of the range is what Verify puts into its messages.
            range = new BLIntRangeFilter(new BLIntRange(intRange))
            {
                UseValueAndMoreToStringFormat = true, 
                AndMoreValue = -1
            };
            maxRake = settings.maxRake.GetDecimal();
            perPot = settings.perPot.GetDecimal();
            rake = settings.rake.GetDecimal();
        }

        public decimal MaxRake
        {
            get { return maxRake; }
            set { maxRake = value; }
        }

        public decimal PerPot
        {
            get { return perPot; }
            set { perPot = value; }
        }

        public decimal Rake
        {
            get { return rake; }
            set { rake = value; }
        }

        public BLIntRangeFilter Range
        {
            get { return range; }
        }

        public object Clone()
        {
            // The range is cloned rather than shared, and the three decimal amounts are copied
            // directly.
            return new BLRakeSettings((BLIntRangeFilter)range.Clone())
            {
                maxRake = maxRake,
                perPot = perPot,
                rake = rake
            };
        }

        public TRakeSettings CreateTransport()
        {
            // Only the three amounts are written, and the range is not part of this transport.
            return new TRakeSettings
            {
                maxRake = TLConverter.PrepareDecimal(maxRake),
                perPot = TLConverter.PrepareDecimal(perPot),
                rake = TLConverter.PrepareDecimal(rake)
            };
        }

        public ICollection<string> Verify()
        {
            ICollection<string> errors = new List<string>();
            // For example, rake 5, per pot 3 and max rake 10 pass this test and fail the next,
            // giving only the per-pot message; a rake of 0 gives only this first message, whatever
            // the other amounts are.
            if (rake <= decimal.Zero ||
                perPot <= decimal.Zero ||
                maxRake <= decimal.Zero)
            {
                errors.Add(string.Format(Resources.RAKE_SETTING_VALIDATION, RAKE, PER_POT, MAX_RAKE, range));
            }

            else if (rake > perPot)
            {
                errors.Add(string.Format(Resources.RAKE_PER_POT_VALIDATION, PER_POT, RAKE, range));
            }

            else if (rake > maxRake)
            {
                errors.Add(string.Format(Resources.MAX_RAKE_PER_VALIDATION, MAX_RAKE, RAKE, range));
            }

            return errors;
        }
    }
}
