/*
 * Lock settings of a promotion bonus: whether it is locked, whether and by what amount it can be
 * partly unlocked, the RP rate and wallet, and its expiration. An instance is built either empty
 * or from the transport object and is turned back into transport form by CreateTransport.
 * Instances are compared field by field and copied by Clone.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Бизнес-логическая модель настроек блокировки бонуса.
    /// </summary>
    internal class BLPromoBonusLockSettings : ITransportable<TPromoBonusLockSettings>,
        ICloneable<BLPromoBonusLockSettings>
    {
        /// <summary>
        /// Создает экземпляр <see cref="BLPromoBonusLockSettings"/>.
        /// </summary>
        public BLPromoBonusLockSettings()
        {
            // Only Expiration is set, so a new instance is unlocked and not partial, with null
            // amounts and a null wallet.
            Expiration = new BLExpiration();
        }

        /// <summary>
        /// Создает экземпляр <see cref="BLPromoBonusLockSettings"/>.
        /// </summary>
        public BLPromoBonusLockSettings(TPromoBonusLockSettings settings)
        {
            // Each transport field maps to one property, and Expiration is always rebuilt from the
            // transport's expiration.
            RpRate = TLConverter.GetDecimalNullable(settings.rpRate);
            RpWallet = TLConverterBase.GetBaseGUID(settings.rpWallet);
            Locked = settings.locked;
            PartAmount = TLConverter.GetDecimalNullable(settings.partAmount);
            Partial = settings.partial;
            Expiration = new BLExpiration(settings.expiration);
        }

        /// <summary>
        /// Параметры срока действия.
        /// </summary>
        public BLExpiration Expiration { get; private set; }

        /// <summary>
        /// Ставка %RP.
        /// </summary>
        public decimal? RpRate { get; set; }

        /// <summary>
        /// Кошелек %RP.
        /// </summary>
        public BLBaseGUID RpWallet { get; set; }

        /// <summary>
        /// Заблокированный бонус.
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// Сумма для частичной разблокировки.
        /// </summary>
        public decimal? PartAmount { get; set; }

        /// <summary>
        /// Возможность частичной разблокировки бонуса.
        /// </summary>
        public bool Partial { get; set; }

        public TPromoBonusLockSettings CreateTransport()
        {
            // Every property is written, including Expiration, whose CreateTransport is called
            // directly, so Expiration must not be null here.
            return new TPromoBonusLockSettings
            {
                rpRate = TLConverter.PrepareDecimal(RpRate),
                rpWallet = TLConverter.PrepareGuid(RpWallet),
                locked = Locked,
                partAmount = TLConverter.PrepareDecimal(PartAmount),
                partial = Partial,
                expiration = Expiration.CreateTransport()
            };
        }

        #region Equals

        private bool Equals(BLPromoBonusLockSettings other)
        {
            // Two null amounts count as equal, and a null never equals a value: RpRate null
            // against 5 is false, while 5 against 5 is true. Expiration is compared with its own
            // Equals, so it must be non-null on this side.
            return ((RpRate == null && other.RpRate == null) || (RpRate != null && RpRate == other.RpRate)) &&
                   Equals(RpWallet, other.RpWallet) && Locked.Equals(other.Locked) &&
                   ((PartAmount == null && other.PartAmount == null) ||
                    (PartAmount != null && PartAmount == other.PartAmount)) && Partial.Equals(other.Partial) &&
                   Expiration.Equals(other.Expiration);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so an instance of a derived type never equals this
            // one.
            if (obj.GetType() != GetType()) return false;
            return Equals((BLPromoBonusLockSettings) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes only RpRate, Locked, PartAmount and Partial. Any two objects that Equals
                // accepts agree on these fields, so their hashes match. unchecked lets the
                // multiplication by 397 wrap around instead of throwing.
                int hash = RpRate.GetHashCode();
                hash = (hash * 397) ^ Locked.GetHashCode();
                hash = (hash * 397) ^ PartAmount.GetHashCode();
                hash = (hash * 397) ^ Partial.GetHashCode();
                return hash;
            }
        }

        #endregion

        #region Implementation of ICloneable<out BLPromoBonusLockSettings>

        public BLPromoBonusLockSettings Clone()
        {
            // Built with the parameterless constructor, after which every property is overwritten;
            // the wallet is cloned when present and stays null otherwise.
            return new BLPromoBonusLockSettings
            {
                RpRate = RpRate,
                RpWallet = (BLBaseGUID) RpWallet?.Clone(),
                Expiration = Expiration,
                Locked = Locked,
                PartAmount = PartAmount,
                Partial = Partial,
            };
        }

        #endregion
    }
}
