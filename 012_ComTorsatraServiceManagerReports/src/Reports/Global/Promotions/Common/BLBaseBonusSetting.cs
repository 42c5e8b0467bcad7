/*
 * Base model for a promotion bonus setting. It holds the bonus type, optional game bonus settings
 * and lock settings, and converts to and from the transport form. Derived classes supply the
 * concrete transport object through CreateBonusSettingTransport, which CreateTransport then fills
 * with the shared fields; derived classes also implement Clone.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal abstract class BLBaseBonusSetting : ITransportable<TAbstractBonusSetting>, ICloneable<BLBaseBonusSetting>
    {
        protected BLBaseBonusSetting(BLBaseGUID bonusType)
        {
            BonusType = bonusType;
            LockSettings = new BLPromoBonusLockSettings();
        }

        /// <summary>
        /// Copy constructor: game settings are cloned only when present, lock settings are always
        /// cloned, and the type reference is shared.
        /// </summary>
        protected BLBaseBonusSetting(BLBaseBonusSetting other)
        {
            BonusType = other.BonusType;
            GameBonusSettings = other.GameBonusSettings?.Clone();
            LockSettings = other.LockSettings.Clone();
        }

        protected BLBaseBonusSetting(TAbstractBonusSetting bonusSetting)
        {
            BonusType = TLConverterBase.GetBaseGUID(bonusSetting.bonusType);
            GameBonusSettings = GameBonusSettingsTransportConverter.Create(bonusSetting.gameBonusSettings);
            // A transport without lock settings still yields a default object, so LockSettings is
            // never null after construction.
            LockSettings = bonusSetting.lockSettings != null
                ? new BLPromoBonusLockSettings(bonusSetting.lockSettings)
                : new BLPromoBonusLockSettings();
        }

        public BLBaseGUID BonusType { get; }
        public GameBonusSettings GameBonusSettings { get; set; }
        public BLPromoBonusLockSettings LockSettings { get; }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is true when game settings exist and have
        /// expired, or when the bonus is locked and its lock has expired. An expired lock on an
        /// unlocked bonus does not count.
        /// </summary>
        public virtual bool HasExpiredSettings =>
            GameBonusSettings != null && GameBonusSettings.Expiration.IsExpired ||
            LockSettings.Locked && LockSettings.Expiration.IsExpired;

        public TAbstractBonusSetting CreateTransport()
        {
            // The derived class creates the concrete transport first, and the shared fields are
            // written onto it afterwards.
            TAbstractBonusSetting bonusSetting = CreateBonusSettingTransport();
            InitTransport(bonusSetting);
            return bonusSetting;
        }

        private void InitTransport(TAbstractBonusSetting bonusSetting)
        {
            bonusSetting.gameBonusSettings = GameBonusSettingsTransportConverter.CreateTransport(GameBonusSettings);
            if (LockSettings != null)
            {
                bonusSetting.lockSettings = LockSettings.CreateTransport();
            }

            bonusSetting.bonusType = TLConverter.PrepareGuid(BonusType);
        }

        protected abstract TAbstractBonusSetting CreateBonusSettingTransport();

        #region Equals

        protected bool Equals(BLBaseBonusSetting other)
        {
            return Equals(LockSettings, other.LockSettings) && Equals(GameBonusSettings, other.GameBonusSettings) &&
                   Equals(BonusType, other.BonusType);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime types must match, so settings of two different derived classes are
            // never equal, even when their shared fields are the same.
            if (obj.GetType() != GetType()) return false;
            return Equals((BLBaseBonusSetting) obj);
        }

        public override int GetHashCode()
        {
            // Combines the three fields that Equals compares, treating null as zero.
            return ((BonusType != null ? BonusType.GetHashCode() : 0) * 397 ^
                    (GameBonusSettings != null ? GameBonusSettings.GetHashCode() : 0)) * 397 ^
                   (LockSettings != null ? LockSettings.GetHashCode() : 0);
        }

        #endregion

        public abstract BLBaseBonusSetting Clone();
    }
}
