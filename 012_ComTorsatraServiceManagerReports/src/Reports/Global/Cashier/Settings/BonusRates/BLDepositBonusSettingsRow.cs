/*
 * Pairs the settings for the first deposit with those for the next deposits and moves them to and
 * from the transport row as a unit. Default holds only when both halves are default. Clone copies
 * both halves through their own Clone, which is what the action logic relies on to keep edited
 * rows apart from stored ones. Equality compares both halves with their Equals.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    internal class BLDepositBonusSettingsRow: ITransportable<TDepositBonusSettingsRow>,
                                              ICloneable<BLDepositBonusSettingsRow>
    {

        private BLDepositBonusSettingsEditable first;

        private BLDepositBonusSettingsEditable next;

        /// <summary>
        /// Used by Clone, which assigns both halves directly.
        /// </summary>
        private BLDepositBonusSettingsRow()
        {
            
        }

        /// <summary>
        /// Builds both halves from the matching parts of the transport row.
        /// </summary>
        protected BLDepositBonusSettingsRow(TDepositBonusSettingsRow settings, IServer server)
        {
            this.first = new BLDepositBonusSettingsEditable(settings.first, server);
            this.next = new BLDepositBonusSettingsEditable(settings.next, server);
        }

        public BLDepositBonusSettingsEditable First
        {
            get { return this.first; }
            set { this.first = value; }
        }

        public BLDepositBonusSettingsEditable Next
        {
            get { return this.next; }
            set { this.next = value; }
        }

        public bool Default
        {
            // For example, first default and next not gives false, and the action logic then marks
            // the row as specific.
            get { return this.first.Default && this.next.Default; }
        }

        public BLDepositBonusSettingsRow Clone()
        {
            return new BLDepositBonusSettingsRow { first = this.first.Clone(), next = this.next.Clone() };
        }

        private bool Equals(BLDepositBonusSettingsRow other)
        {
            // The static object.Equals returns true when both halves are null and false when only
            // one is, before calling the half's own Equals.
            return Equals(this.first, other.first) && Equals(this.next, other.next);
        }

        /// <summary>
        /// Each half produces its own transport object.
        /// </summary>
        public TDepositBonusSettingsRow CreateTransport()
        {
            return new TDepositBonusSettingsRow
                   {
                           first = this.first.CreateTransport(), next = this.next.CreateTransport()
                   };
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Only an object of exactly this runtime type can compare equal.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((BLDepositBonusSettingsRow) obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
