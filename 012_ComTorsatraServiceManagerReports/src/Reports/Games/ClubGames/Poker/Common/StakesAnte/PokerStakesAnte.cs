/*
 * Describes the stakes and ante of a club game, or only a point score, so games can be compared,
 * grouped and ordered by these values. The game constructor builds a stakes range from the low and
 * high stakes and takes the ante from the boot amount for TeenPatti and from tAnte otherwise. It
 * also sets flags for TeenPatti and Turkish games. The point-score constructor sets only
 * PointScore and an empty stakes range. Ordering goes by stakes range, then ante, then point
 * score.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte {
    using BizLogic;
    using TransportLayer;

    internal class PokerStakesAnte : IComparable, IComparable<PokerStakesAnte>, IEquatable<PokerStakesAnte> {   
        public PokerStakesAnte(TMoney lowStake, TMoney highStake, TMoney tAnte, BLBaseGame game, IServer server, TMoney bootAmount = null) {
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            // Must be set before Ante, because the ante source is chosen from it.
            IsTeenPatti = game.GameType.Equals( constants.ClubGameTypes.TeenPatti );
            Stakes = TLConverter.GetDecimalRange( lowStake, highStake );
            // For TeenPatti the bootAmount argument, null unless given, replaces tAnte.
            Ante = TLConverter.GetDecimal( IsTeenPatti ? bootAmount : tAnte );
            IsTurkishPoker = game.GameType.Equals( constants.ClubGameTypes.Turkish );
        }
        
        /// <summary>
        /// Ante stays 0 and both game flags stay false here.
        /// </summary>
        public PokerStakesAnte(TMoney tPointScore) {
            PointScore = TLConverter.GetMoney( tPointScore, false );
            Stakes = new BLDecimalRange();
        }

        public BLDecimalRange Stakes { get; }
        public decimal Ante { get; }
        public Money PointScore { get; }
        public bool IsTurkishPoker { get; }
        public bool IsTeenPatti { get; }

        /// <summary>
        /// Unlike Equals, this ignores the Turkish and TeenPatti flags, so two values can compare
        /// as 0 yet not be equal.
        /// </summary>
        public int CompareTo(PokerStakesAnte other) {
            int result = Stakes.CompareTo( other.Stakes );
            if ( result != 0 ) {
                return result;
            }

            result = Ante.CompareTo( other.Ante );
            return result == 0 ? PointScore.CompareTo( other.PointScore ) : result;
        }

        public bool Equals(PokerStakesAnte other) {
            return Stakes.Equals( other.Stakes ) && Ante.Equals( other.Ante ) && PointScore.Equals( other.PointScore )
                   && IsTurkishPoker == other.IsTurkishPoker && IsTeenPatti == other.IsTeenPatti;
        }

        /// <summary>
        /// An argument of another type throws InvalidCastException from the cast.
        /// </summary>
        int IComparable.CompareTo(object obj) {
            return CompareTo( (PokerStakesAnte) obj );
        }

        public override bool Equals(object obj) {
            if ( obj is null ) {
                return false;
            }

            if ( ReferenceEquals( this, obj ) ) {
                return true;
            }

            if ( obj.GetType() != GetType() ) {
                return false;
            }

            return Equals( (PokerStakesAnte) obj );
        }

        public override int GetHashCode() {
            unchecked {
                int hashCode = Stakes != null ? Stakes.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ IsTurkishPoker.GetHashCode();
                hashCode = (hashCode * 397) ^ IsTeenPatti.GetHashCode();
                hashCode = (hashCode * 397) ^ Ante.GetHashCode();
                hashCode = (hashCode * 397) ^ PointScore.GetHashCode();
                return hashCode;
            }
        }
    }
}
