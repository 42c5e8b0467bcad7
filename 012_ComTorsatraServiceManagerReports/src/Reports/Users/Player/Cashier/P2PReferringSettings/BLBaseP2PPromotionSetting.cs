/*
 * Base for the referral promotion settings exchanged with the server, holding the fields every
 * promotion type shares: the approval flag, an optional expiration, the promotion type and the two
 * bonus lists. A derived class reads its own transport through the second constructor. In
 * CreateTransport it builds its concrete transport and calls InitTransport to fill the shared part
 * before adding its own fields.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal abstract class BLBaseP2PPromotionSetting : ITransportable<TAbstractP2pPromotionSetting>
    {
        /// <summary>
        /// Used for a setting created in the editor; only the type is set, and the other properties
        /// keep their defaults until assigned.
        /// </summary>
        protected BLBaseP2PPromotionSetting(BLBaseGUID promoType)
        {
            this.PromoType = promoType;
        }

        protected BLBaseP2PPromotionSetting(TAbstractP2pPromotionSetting transport, IServer server)
        {
            this.AdministratorApprovalNeeded = transport.administratorApprovalNeeded;
            // A missing expiration block stays null here, and InitTransport writes null back, so
            // "no expiration" survives a round trip.
            if (transport.expirationSettings != null)
            {
                this.ExpirationSettings = new BLP2PPromotionExpirationSettings(transport.expirationSettings);
            }
            this.PromoType = TLConverter.GetBaseGUID(transport.promoType);
            this.ReferredBonusesSettings = BonusSettingsTransportConverter.GetSettings(transport.referredBonusesSettings, server);
            this.ReferrerBonusesSettings = BonusSettingsTransportConverter.GetSettings(transport.referrerBonusesSettings, server);
        }

        public bool AdministratorApprovalNeeded { get; set; }

        public BLP2PPromotionExpirationSettings ExpirationSettings { get; set; }

        /// <summary>
        /// Fixed at construction; both constructors set it and nothing can change it later.
        /// </summary>
        public BLBaseGUID PromoType { get; }

        public IReadOnlyList<BLBaseBonusSetting> ReferredBonusesSettings { get; set; }

        public IReadOnlyList<BLBaseBonusSetting> ReferrerBonusesSettings { get; set; }

        public abstract TAbstractP2pPromotionSetting CreateTransport();

        /// <summary>
        /// Derived CreateTransport methods call this on their new transport so the shared fields
        /// are written the same way for every type.
        /// </summary>
        protected void InitTransport(TAbstractP2pPromotionSetting transport)
        {
            transport.administratorApprovalNeeded = this.AdministratorApprovalNeeded;
            transport.expirationSettings = this.ExpirationSettings?.CreateTransport();
            transport.promoType = TLConverter.PrepareGuid(this.PromoType);
            transport.referredBonusesSettings = BonusSettingsTransportConverter.PrepareSettings(this.ReferredBonusesSettings);
            transport.referrerBonusesSettings = BonusSettingsTransportConverter.PrepareSettings(this.ReferrerBonusesSettings);
        }
    }
}
