/*
 * Holds a poker table's buy-in range and cap as decimals converted from transport money values. It
 * gives them value equality, hashing and ordering, so instances can be compared, sorted or used as
 * keys.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class BuyInAndCap : IComparable, IComparable<BuyInAndCap>, IEquatable<BuyInAndCap>
    {
        public BuyInAndCap(TMoney minBuyIn, TMoney maxBuyIn, TMoney cap)
        {
            BuyIn = TLConverter.GetDecimalRange(minBuyIn, maxBuyIn);
            Cap = TLConverter.GetDecimal(cap);
        }

        /// <summary>
        /// Cap-only form: BuyIn is left as a default BLDecimalRange, and only Cap is converted from
        /// the transport value.
        /// </summary>
        public BuyInAndCap(TMoney cap)
        {
            BuyIn = new BLDecimalRange();
            Cap = TLConverter.GetDecimal(cap);
        }

        public BLDecimalRange BuyIn { get; }
        public decimal Cap { get; }

        /// <summary>
        /// Orders by buy-in range first and compares Cap only on a tie, e.g. equal ranges with caps
        /// 10 and 20 give a negative result.
        /// </summary>
        public int CompareTo(BuyInAndCap other)
        {
            var compareTo = BuyIn.CompareTo(other.BuyIn);
            if (compareTo == 0)
                return Cap.CompareTo(other.Cap);
            return compareTo;
        }

        int IComparable.CompareTo(object obj) => CompareTo((BuyInAndCap) obj);

        public bool Equals(BuyInAndCap other)
        {
            if (BuyIn.Equals(other.BuyIn))
                return Cap.Equals(other.Cap);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((BuyInAndCap) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the same two fields that Equals compares, so equal instances hash alike;
                // unchecked lets the multiplication by 397 wrap on overflow rather than throw.
                return ((BuyIn != null ? BuyIn.GetHashCode() : 0) * 397) ^ Cap.GetHashCode();
            }
        }
    }
}
