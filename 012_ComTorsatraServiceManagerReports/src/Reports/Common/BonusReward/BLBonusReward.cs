/*
 * Base for every bonus reward read from a TBonusReward transport object. It keeps the lock flag,
 * the server's cached session data and the reward's expiration. The expiration is stored either as
 * an absolute date or as a period length plus a unit label looked up in a server dictionary. The
 * constructor that takes a SummableValueType also sets SummableValue to a count of one of that
 * type. Subclasses built on the plain constructor assign SummableValue themselves.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal abstract class BLBonusReward : ISummableValueObject
    {
        protected BLBonusReward(TBonusReward transport, IServer server)
        {
            // Session data comes from a per-server cache. Subclasses and formatters read the
            // wallet pocket and the server format provider from it.
            SessionData = SessionDataCache.Instance[server];

            TExpiration expiration = transport.expiration;
            // With no expiration object, ExpirationDate stays null, ExpirationPeriod stays 0 and
            // ExpirationPeriodUnit stays null.
            if (expiration != null)
            {
                // An absolute date wins, and the period fields are read only when no date is set.
                if (expiration.expirationDate.HasValue)
                {
                    ExpirationDate = TLConverterBase.GetDateTimeNullable(expiration.expirationDate);
                }
                else if (expiration.expirationPeriodUnit != null)
                {
                    BLBaseGUID expirationPeriodUnit = TLConverterBase.GetBaseGUID(expiration.expirationPeriodUnit);
                    // An empty unit GUID means no period is set, so ExpirationPeriod stays 0 even
                    // if the transport carries a number.
                    if (!expirationPeriodUnit.Equals(BLBaseGUID.EmptyGuid))
                    {
                        ExpirationPeriod = expiration.expirationPeriod;
                        IReadOnlyDictionary<BLBaseGUID, string> expirationPeriodTypes = AllDictionaries.Instance.GetDictionaries(server).GetDictionary("DYID_PROMO_EXPIRATION_PERIOD_TYPE");
                        // The unit GUID must be a key of this dictionary, otherwise the indexer
                        // throws KeyNotFoundException. The stored value is the unit's display
                        // label.
                        ExpirationPeriodUnit = expirationPeriodTypes[expirationPeriodUnit];
                    }
                }
            }

            Locked = transport.locked;
        }

        protected BLBonusReward(TBonusReward transport, SummableValueType summableValueType, IServer server)
            : this(transport, server)
        {
            // Every reward built through this constructor counts as one unit of its type.
            SummableValue = new Com.Torsatra.ServiceManager.Reports.Common.SummableValue.SummableValue(summableValueType, 1);
        }

        public bool Locked { get; }
        public DateTime? ExpirationDate { get; }
        public int ExpirationPeriod { get; }
        public string ExpirationPeriodUnit { get; }

        public BLSessionData SessionData { get; }

        public ISummableValue SummableValue { get; protected set; }
    }
}
