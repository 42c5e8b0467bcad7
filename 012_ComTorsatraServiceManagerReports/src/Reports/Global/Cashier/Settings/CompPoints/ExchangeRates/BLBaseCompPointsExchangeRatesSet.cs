/*
 * Base for a set of comp points exchange rates tied to one wallet: it holds whether the set
 * applies to all player levels or a listed set, an enabled flag, and an optional limit with its
 * period, and it converts to and from TCompPointsExchangeRatesSet. Both constructors take the
 * single points wallet type from the session data and fall back to the monthly counter period when
 * no limit period is given. AllPlayerLevel and LevelIds are kept in step: an empty level list
 * means all levels. CreateTransport writes the limit only while EnableLimit is true.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    internal abstract class BLBaseCompPointsExchangeRatesSet
    {
        #region Constructor(s)

        #region New instance

        protected BLBaseCompPointsExchangeRatesSet(BLBaseGUID walletId, BLSessionData sessionData)
        {
            this.walletId = walletId;
            // Single() throws unless exactly one wallet type has the Points attribute.
            compPointsWalletId = GetCompPointsWalletId(sessionData);
            // A new set starts with the monthly period, the limit disabled and a limit of zero.
            limitPeriod = GetMonthLimitPeriod(sessionData);

            levelIds = new List<BLBaseGUID>();
            // An empty level list with this flag true is the "every level" state.
            allPlayerLevel = true;
            enabled = true;
        }

        #endregion

        #region Transport

        protected BLBaseCompPointsExchangeRatesSet(TCompPointsExchangeRatesSet transport, BLBaseGUID walletId, BLSessionData sessionData)
        {
            // Wraps walletId in a new BLBaseGUID instance, while the other constructor stores the
            // passed object itself.
            this.walletId = new BLBaseGUID(walletId);
            compPointsWalletId = GetCompPointsWalletId(sessionData);

            allPlayerLevel = transport.allPlayerLevel;
            // Level ids are ignored when allPlayerLevel is true, and an empty transport list also
            // gives an empty list.
            levelIds = allPlayerLevel ? new List<BLBaseGUID>() : !CollectionUtils.IsEmpty(transport.levelIds) 
                ? TLConverterBase.GetGUIDsList(transport.levelIds) : new List<BLBaseGUID>();

            enabled = transport.enabled;

            // A present limit object means the limit is enabled; only the Value of the converted
            // money is kept, and CreateTransport attaches this set's wallet again.
            if (transport.compPointsExchangeLimit != null)
            {
                enableLimit = true;
                limit = TLConverter.GetMoney(transport.compPointsExchangeLimit.limit, false).Value;
                limitPeriod = TLConverterBase.GetBaseGUID(transport.compPointsExchangeLimit.limitPeriod);
            }
            else
            {
                limitPeriod = GetMonthLimitPeriod(sessionData);
                enableLimit = false;
            }
        }

        private static BLBaseGUID GetCompPointsWalletId(BLSessionData sessionData)
        {
            return sessionData.GetWalletTypes(WalletAttribute.Points).Single().Key;
        }

        private static BLBaseGUID GetMonthLimitPeriod(BLSessionData sessionData)
        {
            return sessionData.Constants.CpExchangeCounterPeriods.Monthly;
        }

        #endregion

        #endregion

        #region Public properties

        #region walletId

        public BLBaseGUID WalletId
        {
            get { return walletId; }
        }

        #endregion

        #region allPlayerLevel

        public bool AllPlayerLevel => allPlayerLevel;

        #endregion

        #region levelIds

        public ICollection<BLBaseGUID> LevelIds
        {
            get
            {
                // The read-only wrapper sits over the internal list, so later changes made through
                // the setter show through it.
                return levelIds.AsReadOnly();
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                levelIds.Clear();

                // Example: setting {A, B} gives AllPlayerLevel false and two ids; setting an empty
                // collection gives AllPlayerLevel true and no ids.
                if (value.Any())
                {
                    allPlayerLevel = false;
                    levelIds.AddRange(value);
                }
                else
                {
                    allPlayerLevel = true;
                }
            }
        }

        #endregion

        #region enableLimit

        public bool EnableLimit
        {
            get
            {
                return enableLimit;
            }
            set
            {
                enableLimit = value;
            }
        }

        #endregion

        #region limit

        public decimal Limit
        {
            get
            {
                return limit;
            }
            set
            {
                limit = value;
            }
        }

        #endregion

        #region limitPeriod

        public BLBaseGUID LimitPeriod
        {
            get
            {
                return limitPeriod;
            }
            set
            {
                limitPeriod = value;
            }
        }

        #endregion

        #region enabled

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        #endregion

        #endregion

        #region Public BLBaseCompPointsExchangeRatesSet Members

        #region CreateRate method

        /// <summary>
        /// The item gets the points wallet id and this set's wallet id, in that order.
        /// </summary>
        public BLCompPointsExchangeRateItem CreateRate() => new BLCompPointsExchangeRateItem(compPointsWalletId, walletId);

        #endregion

        #region CreateTransport method

        public virtual TCompPointsExchangeRatesSet CreateTransport()
        {
            var retVal = new TCompPointsExchangeRatesSet
            {
                allPlayerLevel = allPlayerLevel,
                enabled = enabled,
                levelIds = TLConverter.PrepareGUIDArray(levelIds)
            };

            // With the limit disabled, any Limit or LimitPeriod value is not sent.
            if (enableLimit)
            {
                retVal.compPointsExchangeLimit = new TCompPointsExchangeLimit
                {
                    limit = TLConverter.PrepareMoney(new Money(limit, walletId, false)),
                    limitPeriod = TLConverter.PrepareGuid(limitPeriod)
                };
            }

            return retVal;
        }

        #endregion

        #endregion

        #region Private internal data

        private bool enabled;
        private bool allPlayerLevel;

        private readonly List<BLBaseGUID> levelIds;

        private bool enableLimit;
        private decimal limit;
        private BLBaseGUID limitPeriod;

        private readonly BLBaseGUID walletId;
        private readonly BLBaseGUID compPointsWalletId;

        #endregion
    }
}
