/*
 * Holds a player's inactivity settings in editable form and writes them back as a
 * TPlayersInactivitySettings. The constructor copies the amounts and day limits from the transport
 * into plain decimals and ints, exposed as read/write properties, and keeps the four email
 * template ids read-only. CreateTransport packs the current values, with both amounts as money in
 * the server's first comp points wallet type.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
    internal class BLPlayersInactivitySettingsEditable : ITransportable<TPlayersInactivitySettings>
    {
        /// <summary>
        /// Wallet type for both amounts, taken once at construction from the session cache and used
        /// only by CreateTransport.
        /// </summary>
        private readonly BLBaseGUID compPointsWalletId;
        private readonly BLBaseGUID decreaseCpBalanceEmailTemplateId;
        private readonly BLBaseGUID lockAccountEmailTemplateId;
        private readonly BLBaseGUID resetCpBalanceEmailTemplateId;
        private readonly BLBaseGUID sendNotificationEmailTemplateId;
        /// <summary>
        /// Amounts default to zero and keep that value when the transport's money is null, so
        /// CreateTransport then receives zero for them.
        /// </summary>
        private decimal decreaseCpBalanceAmount = decimal.Zero;
        private int decreaseCpBalanceDaysPeriod = 0;
        private int lockAccountDaysLimit = 0;
        private decimal resetCpBalanceAmount = decimal.Zero;
        private int resetCpBalanceDaysLimit = 0;
        private int sendNotificationDaysLimit = 0;

        protected BLPlayersInactivitySettingsEditable(TPlayersInactivitySettings transport, IServer server)
        {
            SessionDataCache sessionDataCache = SessionDataCache.Instance;
            // Takes the first key of the points wallet types. If the server has none, First()
            // throws InvalidOperationException and no object is built.
            compPointsWalletId = sessionDataCache[server].GetWalletTypes(WalletAttribute.Points).Keys.First();

            // Only the value is read from the transport money. On the way back, CreateTransport
            // pairs the amount with compPointsWalletId.
            if (transport.decreaseCpBalanceAmount != null)
            {
                decreaseCpBalanceAmount = TLConverter.GetDecimal(transport.decreaseCpBalanceAmount.value);
            }

            // Day counts are copied as given; 0 is the value the read-only report shows as blank.
            decreaseCpBalanceDaysPeriod = transport.decreaseCpBalanceDaysPeriod;
            lockAccountDaysLimit = transport.lockAccountDaysLimit;

            if (transport.resetCpBalanceAmount != null)
            {
                resetCpBalanceAmount = TLConverter.GetDecimal(transport.resetCpBalanceAmount.value);
            }
            resetCpBalanceDaysLimit = transport.resetCpBalanceDaysLimit;

            sendNotificationDaysLimit = transport.sendNotificationDaysLimit;

            // Template ids are never changed here, and CreateTransport writes back the same ids it
            // read, so an edit keeps the chosen templates.
            decreaseCpBalanceEmailTemplateId = TLConverterBase.GetBaseGUID(transport.decreaseCpBalanceEmailTemplateId);
            lockAccountEmailTemplateId = TLConverterBase.GetBaseGUID(transport.lockAccountEmailTemplateId);
            resetCpBalanceEmailTemplateId = TLConverterBase.GetBaseGUID(transport.resetCpBalanceEmailTemplateId);
            sendNotificationEmailTemplateId = TLConverterBase.GetBaseGUID(transport.sendNotificationEmailTemplateId);
        }

        public decimal DecreaseCpBalanceAmount
        {
            get => decreaseCpBalanceAmount;
            set => decreaseCpBalanceAmount = value;
        }

        public int DecreaseCpBalanceDaysPeriod
        {
            get => decreaseCpBalanceDaysPeriod;
            set => decreaseCpBalanceDaysPeriod = value;
        }

        public int LockAccountDaysLimit
        {
            get => lockAccountDaysLimit;
            set => lockAccountDaysLimit = value;
        }

        public decimal ResetCpBalanceAmount
        {
            get => resetCpBalanceAmount;
            set => resetCpBalanceAmount = value;
        }

        public int ResetCpBalanceDaysLimit
        {
            get => resetCpBalanceDaysLimit;
            set => resetCpBalanceDaysLimit = value;
        }

        public int SendNotificationDaysLimit
        {
            get => sendNotificationDaysLimit;
            set => sendNotificationDaysLimit = value;
        }

        public BLBaseGUID ResetCpBalanceEmailTemplateId => resetCpBalanceEmailTemplateId;

        public BLBaseGUID SendNotificationEmailTemplateId => sendNotificationEmailTemplateId;

        public BLBaseGUID DecreaseCpBalanceEmailTemplateId => decreaseCpBalanceEmailTemplateId;

        public BLBaseGUID LockAccountEmailTemplateId => lockAccountEmailTemplateId;

        /// <summary>
        /// Builds a new transport from the current field values, so the six editable values reflect
        /// any property sets since construction. Each amount becomes money in compPointsWalletId;
        /// for example, a ResetCpBalanceAmount of 50 goes out as 50 in that wallet type.
        /// </summary>
        public TPlayersInactivitySettings CreateTransport()
        {
            TPlayersInactivitySettings transport = new TPlayersInactivitySettings
            {
                decreaseCpBalanceAmount = TLConverter.PrepareMoney(decreaseCpBalanceAmount, compPointsWalletId),
                resetCpBalanceAmount = TLConverter.PrepareMoney(resetCpBalanceAmount, compPointsWalletId),

                decreaseCpBalanceDaysPeriod = decreaseCpBalanceDaysPeriod,
                lockAccountDaysLimit = lockAccountDaysLimit,
                resetCpBalanceDaysLimit = resetCpBalanceDaysLimit,
                sendNotificationDaysLimit = sendNotificationDaysLimit,

                decreaseCpBalanceEmailTemplateId = TLConverter.PrepareGuid(decreaseCpBalanceEmailTemplateId),
                lockAccountEmailTemplateId = TLConverter.PrepareGuid(lockAccountEmailTemplateId),
                resetCpBalanceEmailTemplateId = TLConverter.PrepareGuid(resetCpBalanceEmailTemplateId),
                sendNotificationEmailTemplateId = TLConverter.PrepareGuid(sendNotificationEmailTemplateId)
            };

            return transport;
        }
    }
}
