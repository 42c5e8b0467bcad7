/*
 * One half (first or next deposit) of a deposit bonus settings row: payment system, currency, a
 * default flag, a minimum deposit amount and an ordered list of bonus settings. It can be built
 * from and converted back to its transport form. Clone copies the bonus setting list element by
 * element, so edits to the copy do not reach the original. Equality compares payment system,
 * currency, minimum amount and the bonus settings pairwise in order, while Default is not
 * compared. The hash uses only payment system and currency, both of which Equals also checks.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    internal class BLDepositBonusSettingsEditable:
            BLBaseLogicTransportable<TDepositBonusSettings>, ICloneable<BLDepositBonusSettingsEditable>
    {
        /// <summary>
        /// Starts as an empty list in the parameterless constructor, so Equals can read its Count.
        /// </summary>
        private IReadOnlyList<BLBaseBonusSetting> bonusSettings;

        public BLDepositBonusSettingsEditable()
        {
            this.bonusSettings = new List<BLBaseBonusSetting>();
        }

        /// <summary>
        /// Decimals and GUIDs go through TLConverter and the GUID helpers, and bonus settings
        /// through BonusSettingsTransportConverter.
        /// </summary>
        public BLDepositBonusSettingsEditable(TDepositBonusSettings depositBonusSettings, IServer server):
                base(depositBonusSettings)
        {
            this.CurrencyCode  = depositBonusSettings.currency.Create();
            this.Default       = depositBonusSettings.@default;
            this.MinDepositAmount =  TLConverter.GetDecimal(depositBonusSettings.minDepositAmount);
            this.PaymentSystem = depositBonusSettings.paymentSystem.GetBaseGUID();
            this.bonusSettings = BonusSettingsTransportConverter.GetSettings(depositBonusSettings.bonusesSettings, server);
        }

        /// <summary>
        /// Copies only the identity fields and Default; Clone fills in the amount and the bonus
        /// settings.
        /// </summary>
        private BLDepositBonusSettingsEditable (BLDepositBonusSettingsEditable settings)
        {
            this.PaymentSystem = settings.PaymentSystem;
            this.CurrencyCode  = settings.CurrencyCode;
            this.Default       = settings.Default;
        }

        public CurrencyCode CurrencyCode
        {
            get;
        }

        public BLBaseGUID PaymentSystem
        {
            get;
        }

        public bool Default
        {
            get; set;
        }

        public decimal MinDepositAmount
        {
            get; set;
        }

        public IReadOnlyList<BLBaseBonusSetting> BonusSettings
        {
            get { return this.bonusSettings; }
            set { this.bonusSettings = value; }
        }

        /// <summary>
        /// Reverse of the transport constructor, field by field, with the decimal and the GUID
        /// prepared for transport.
        /// </summary>
        protected override TDepositBonusSettings ConverToTransport()
        {
            return new TDepositBonusSettings
                   {
                           currency       = this.CurrencyCode.ConvertToTransport(),
                           @default       = this.Default,
                           minDepositAmount = TLConverter.PrepareDecimal(this.MinDepositAmount),
                           paymentSystem  = this.PaymentSystem.PrepareGuid(),
                           bonusesSettings = this.bonusSettings.PrepareSettings()
                   };
        }

        public BLDepositBonusSettingsEditable Clone()
        {
            // The minimum amount is set through the initializer because the copy constructor does
            // not copy it.
            var clone = new BLDepositBonusSettingsEditable(this) { MinDepositAmount = this.MinDepositAmount };
            // If the source list is null, the clone's list is left null as well.
            if (this.bonusSettings != null)
            {
                clone.bonusSettings = this.bonusSettings.Select(bonusSetting => bonusSetting.Clone()).ToList();
            }

            return clone;
        }

        /// <summary>
        /// Fields are compared first, so a differing payment system, currency or amount returns
        /// before the lists are read.
        /// </summary>
        private bool Equals(BLDepositBonusSettingsEditable other)
        {
            if (!Equals(this.PaymentSystem, other.PaymentSystem) || !Equals(this.CurrencyCode, other.CurrencyCode) ||
                this.MinDepositAmount != other.MinDepositAmount)
            {
                return false;
            }

            // Equal counts let the loop walk both lists to the end together.
            if (this.bonusSettings.Count != other.bonusSettings.Count)
            {
                return false;
            }

            // Compares element by element in order, so the same bonus settings in a different
            // order are not equal.
            var thisEnumerator = this.bonusSettings.GetEnumerator();
            var otherEnumerator = other.bonusSettings.GetEnumerator();
            while (thisEnumerator.MoveNext() && otherEnumerator.MoveNext())
            {
                if (!thisEnumerator.Current.Equals(otherEnumerator.Current))
                {
                    return false;
                }
            }

            return true;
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

            // Requires the exact same runtime type, so a subclass instance never equals a base
            // one.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((BLDepositBonusSettingsEditable) obj);
        }

        public override int GetHashCode()
        {
            // Combines the two identity hashes with the multiplier 397. A null field contributes
            // 0.
            return ((this.PaymentSystem != null ? this.PaymentSystem.GetHashCode() : 0)* 397) ^
                   (this.CurrencyCode != null ? this.CurrencyCode.GetHashCode() : 0);
        }
    }
}
