/*
 * Mutable numeric interval used as a grid cell value. A null To marks an open upper end. ToString
 * prints one number when both ends match, otherwise From-To.
 */
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor
{
    internal class Range
    {
        public Range(decimal? from, decimal? to)
        {
            From = from;
            To = to;
        }

        public decimal? From { get; set; }
        
        public decimal? To { get; set; }

        public override string ToString()
        {
            if (From == To)
                return From.ToString();
            return string.Format("{0}-{1}", From, To);
        }
    }
}
