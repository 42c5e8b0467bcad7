/*
 * Identifies one pocket of one wallet, with a display caption that ToString returns for combo
 * items.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
    [Serializable]
    internal class PocketWallet
    {
        public PocketWallet(PocketType? pocket, BLBaseGUID wallet, string caption)
        {
            Pocket = pocket;
            Wallet = wallet;
            Caption = caption;
        }

        public PocketType? Pocket { get; }

        public BLBaseGUID Wallet { get; }

        public string Caption { get; }

        public override string ToString()
        {
            return Caption;
        }

        /// <summary>
        /// Equality uses only Pocket and Wallet, so two entries that differ just in Caption count
        /// as equal; a null Pocket matches only another null Pocket.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj is PocketWallet other)
            {
                return other.Pocket.Equals(Pocket) && other.Wallet.Equals(Wallet);
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Matches Equals because Caption is left out; a null Pocket hashes as 0.
            return Pocket.GetHashCode() ^ Wallet.GetHashCode();
        }
    }
}
