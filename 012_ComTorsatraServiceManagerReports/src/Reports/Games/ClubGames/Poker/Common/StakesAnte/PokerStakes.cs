/*
 * Holds a low and high poker stake pair that is validated on construction and compared by value.
 * Pairs are ordered by low stake, then high stake, so the type can serve as a key in dictionaries
 * and sorted lists.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte {
    internal class PokerStakes : IEquatable<PokerStakes>, IComparable, IComparable<PokerStakes> {
        public PokerStakes(decimal lowStake, decimal highStake) {
            SetStakes( lowStake, highStake );
        }

        public decimal LowStake { get; private set; }
        public decimal HighStake { get; private set; }

        /// <summary>
        /// Both stakes must be positive and low may not exceed high: (2, 1) or (0, 1) throw
        /// ArgumentException, while (1, 1) is accepted. The properties are assigned only after
        /// every check passes.
        /// </summary>
        private void SetStakes(decimal lowStake, decimal highStake) {
            if ( lowStake <= decimal.Zero ) {
                throw new ArgumentException( "lowStake must be positive" );
            }

            if ( highStake <= decimal.Zero ) {
                throw new ArgumentException( "highStake must be positive" );
            }

            if ( lowStake > highStake ) {
                throw new ArgumentException( "lowStake cant be greater than highStake" );
            }

            LowStake = lowStake;
            HighStake = highStake;
        }

        public bool Equals(PokerStakes other) {
            if ( other == null ) {
                return false;
            }

            if ( ReferenceEquals( this, other ) ) {
                return true;
            }

            return LowStake == other.LowStake && HighStake == other.HighStake;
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

            return Equals( (PokerStakes) obj );
        }

        /// <summary>
        /// Combines both stakes so that equal pairs give equal hashes, consistent with Equals.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                return (LowStake.GetHashCode() * 397) ^ HighStake.GetHashCode();
            }
        }

        /// <summary>
        /// A null other sorts first. Comparing (1, 2) against (1, 5) ties on low stake and returns
        /// -1 from the high-stake comparison.
        /// </summary>
        public int CompareTo(PokerStakes other) {
            if ( other == null ) {
                return 1;
            }

            if ( LowStake != other.LowStake ) {
                return LowStake.CompareTo( other.LowStake );
            }

            return HighStake.CompareTo( other.HighStake );
        }

        /// <summary>
        /// A non-null argument of another type throws InvalidCastException from the cast.
        /// </summary>
        public int CompareTo(object obj) {
            return CompareTo( (PokerStakes) obj );
        }
    }
}
