/*
 * Holds the settings of a game bonus: localized descriptions, an expiration, an optional games
 * filter rule id and release settings. The release settings are a rate and a wallet id, which
 * convert to and from the transport type `TGameBonusReleaseSettings`. `Clone` builds independent
 * copies of the dictionary, expiration and release settings so that an edited copy can be compared
 * with the original through `Equals`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus
{
    internal class GameBonusReleaseSettings : ITransportable<TGameBonusReleaseSettings>
    {
        public GameBonusReleaseSettings()
        {
        }

        public GameBonusReleaseSettings(GameBonusReleaseSettings releaseSettings)
        {
            RpRate = releaseSettings.RpRate;
            RpWallet = releaseSettings.RpWallet;
        }

        /// <summary>
        /// A null transport returns early and leaves the defaults, so `RpRate` is 0 and `RpWallet`
        /// is null.
        /// </summary>
        public GameBonusReleaseSettings(TGameBonusReleaseSettings transport)
        {
            if (transport == null)
                return;

            RpRate = TLConverter.GetDecimal(transport.rpRate);
            RpWallet = TLConverterBase.GetBaseGUID(transport.rpWallet);
        }

        public decimal RpRate { get; set; }

        public BLBaseGUID RpWallet { get; set; }

        public TGameBonusReleaseSettings CreateTransport() => new TGameBonusReleaseSettings
        {
            rpRate = TLConverter.PrepareDecimal(RpRate),
            rpWallet = TLConverter.PrepareGuid(RpWallet)
        };

        /// <summary>
        /// Not an override; `GameBonusSettings.Equals` resolves to this overload. The static
        /// `object.Equals` calls let a null `RpWallet` on both sides count as equal.
        /// </summary>
        public bool Equals(GameBonusReleaseSettings other) => Equals(RpRate, other.RpRate) && Equals(RpWallet, other.RpWallet);
    }

    internal class GameBonusSettings : ICloneable<GameBonusSettings>
    {
        #region Prop
        public IDictionary<LanguageCode, string> Descriptions { get; }

        public BLExpiration Expiration { get; }

        /// <summary>
        /// Null means no filter rule; the copy constructor and `Equals` both handle that case.
        /// </summary>
        public BLBaseGUID GamesFilterRuleId { get; set; } = null;

        public GameBonusReleaseSettings ReleaseSettings { get; }
        #endregion

        #region ctor
        public GameBonusSettings(
            IDictionary<LanguageCode, string> descriptions,
            BLExpiration expiration,
            GameBonusReleaseSettings releaseSettings)
        {
            Descriptions = descriptions;
            Expiration = expiration;
            ReleaseSettings = releaseSettings;
        }

        public GameBonusSettings()
        {
            Descriptions = new Dictionary<LanguageCode, string>();
            Expiration = new BLExpiration();
            ReleaseSettings = new GameBonusReleaseSettings();
        }

        private GameBonusSettings(GameBonusSettings settings)
        {
            Descriptions = new Dictionary<LanguageCode, string>(settings.Descriptions);
            Expiration = new BLExpiration(settings.Expiration);
            ReleaseSettings = new GameBonusReleaseSettings(settings.ReleaseSettings);
            // The id is rebuilt only when one is set, so a clone of a settings object without a
            // filter also has null.
            if (settings.GamesFilterRuleId != null)
                GamesFilterRuleId = new BLBaseGUID(settings.GamesFilterRuleId);
        }
        #endregion

        public GameBonusSettings Clone() => new GameBonusSettings(this);

        #region Compare
        /// <summary>
        /// `SequenceEqual` compares key/value pairs in enumeration order, so two dictionaries with
        /// the same entries but a different order can compare unequal.
        /// </summary>
        private bool Equals(GameBonusSettings other) => Descriptions
                .SequenceEqual(other.Descriptions) &&
            Expiration.Equals(other.Expiration) &&
            Equals(GamesFilterRuleId, other.GamesFilterRuleId) &&
            ReleaseSettings.Equals(other.ReleaseSettings);

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type, so a subclass instance never equals a base
            // instance.
            if (obj.GetType() != GetType())
                return false;
            return Equals((GameBonusSettings)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash uses only the description count, the expiration period and the rate.
                // For example, with 2 descriptions and both other hashes 0, the result is (2*397 ^
                // 0)*397 ^ 0 = 315218.
                return ((Descriptions != null ? Descriptions.Count : 0) * 397 ^
                    (Expiration != null ? Expiration.ExpirationPeriod.GetHashCode() : 0)) * 397 ^
                    (ReleaseSettings != null ? ReleaseSettings.RpRate.GetHashCode() : 0);
            }
        }
        #endregion
    }
}
