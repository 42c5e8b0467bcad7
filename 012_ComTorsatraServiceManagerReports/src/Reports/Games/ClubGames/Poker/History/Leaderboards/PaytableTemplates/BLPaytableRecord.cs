/*
 * A paytable entry that pairs a range, either of places or of points, with a bonus prize. It
 * converts from and to TPaytableRecord and makes deep copies. The transport constructor sets only
 * one of the two ranges. The copy constructor clones whichever ranges are non-null, together with
 * the prize.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class BLPaytableRecord : ITransportable<TPaytableRecord>, BaseUI.ICloneable<BLPaytableRecord>
    {
        private BLIntRangeFilter places;
        private BLIntRangeFilter points;
        private BLBaseBonusSetting prize;

        public BLPaytableRecord()
        {
        }

        public BLPaytableRecord(TPaytableRecord record, IServer server)
        {
            // Places take priority: points are read only when places are absent, so a transport
            // that carries both keeps only the places range.
            if (record.places != null)
            {
                places = GetRange(record.places);
            }
            else
            {
                points = GetRange(record.points);
            }

            // The prize is converted with the same server for either kind of range.
            prize = BonusSettingsTransportConverter.GetSetting(record.prize, server);
        }

        private static BLIntRangeFilter GetRange(TIntRange transport)
        {
            var range = transport.GetIntRange();
            if (!range.From.HasValue)
            {
                // A missing lower bound becomes 0, so an open range "up to 10" is stored as 0 to
                // 10.
                range.From = 0;
            }

            return range;
        }

        private BLPaytableRecord(BLPaytableRecord other)
        {
            if (other.places != null)
            {
                // Ranges are cloned instead of shared, so editing a copy's bounds leaves the
                // source record unchanged.
                places = (BLIntRangeFilter)other.places.Clone();
            }

            if (other.points != null)
            {
                points = (BLIntRangeFilter)other.points.Clone();
            }

            prize = other.prize.Clone();
        }

        public BLIntRangeFilter Places
        {
            get => places;
            set => places = value;
        }

        public BLIntRangeFilter Points
        {
            get => points;
            set => points = value;
        }

        public BLBaseBonusSetting Prize
        {
            get => prize;
            set => prize = value;
        }

        /// <summary>
        /// Implemented explicitly, so this conversion is reachable only through the
        /// ITransportable&lt;TPaytableRecord&gt; interface.
        /// </summary>
        TPaytableRecord ITransportable<TPaytableRecord>.CreateTransport()
        {
            return new TPaytableRecord
            {
                places = places.PrepareInRangeFilter(),
                points = points.PrepareInRangeFilter(),
                prize = prize.CreateTransport()
            };
        }

        public BLPaytableRecord Clone()
        {
            return new BLPaytableRecord(this);
        }
    }
}
