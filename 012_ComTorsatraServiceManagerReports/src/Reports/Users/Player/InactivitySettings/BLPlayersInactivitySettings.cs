/*
 * Shows a player's inactivity settings as read-only text properties. The constructor converts the
 * TPlayersInactivitySettings transport once into strings with the server's format provider, using
 * an empty string for a zero amount or day count. The attributes on each property give its label
 * and category and, for most of them, the feature it depends on. GetOrderProperties gives the
 * display order for four of the properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
    [ClassVersion("1.4")]
    internal class BLPlayersInactivitySettings : BLReportBase
    {
        private readonly string decreaseCpBalanceAmountString;
        private readonly string decreaseCpBalanceDaysPeriod;
        private readonly string lockAccountDaysLimit;
        private readonly string resetCpBalanceAmountString;
        private readonly string resetCpBalanceDaysLimit;
        private readonly string sendNotificationDaysLimit;

        protected BLPlayersInactivitySettings()
        {
        }

        protected BLPlayersInactivitySettings(TPlayersInactivitySettings transport, IServer server) :
            base(transport, server)
        {
            System.IFormatProvider fp = SessionDataCache.Instance.GetServerFormatProvider(server);

            decreaseCpBalanceAmountString = FormatBalance(transport.decreaseCpBalanceAmount, fp);

            // The reset amount is formatted only when a reset day limit is set; with a limit of 0
            // the field stays null. The decrease amount above is blank only when that amount
            // itself is zero.
            if (transport.resetCpBalanceDaysLimit > 0)
            {
                resetCpBalanceAmountString = TLConverter.GetMoney(transport.resetCpBalanceAmount, false).ToString(fp);
            }
            decreaseCpBalanceDaysPeriod = FormatDaysLimit(transport.decreaseCpBalanceDaysPeriod);
            lockAccountDaysLimit = FormatDaysLimit(transport.lockAccountDaysLimit);
            resetCpBalanceDaysLimit = FormatDaysLimit(transport.resetCpBalanceDaysLimit);
            sendNotificationDaysLimit = FormatDaysLimit(transport.sendNotificationDaysLimit);
        }

        /// <summary>
        /// Converts the money and returns it formatted, or an empty string when its value is
        /// exactly zero, so a zero decrease amount shows as blank rather than as a formatted zero.
        /// </summary>
        private static string FormatBalance(TMoney tMoney, System.IFormatProvider formatProvider)
        {
            Money money = TLConverter.GetMoney(tMoney, false);

            if (money.Value != decimal.Zero)
            {
                return money.ToString(formatProvider);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty string for 0. Otherwise it returns the count with the current culture's
        /// group separators and a days suffix: 30 gives "30 days", and 1500 gives "1,500 days"
        /// under an English culture.
        /// </summary>
        private static string FormatDaysLimit(int daysLimit)
        {
            if (daysLimit == 0)
            {
                return string.Empty;
            }
            return $"{daysLimit:N0} days";
        }

        [DisplayText("Reset comp points balance to")]
        [CommonCategory]
        [Feature(FeatureKeys.COMP_POINTS)]
        public string ResetCpBalanceAmountString => resetCpBalanceAmountString;

        [DisplayText("after")]
        [CommonCategory]
        [Feature(FeatureKeys.COMP_POINTS)]
        public string ResetCpBalanceDaysLimit => resetCpBalanceDaysLimit;

        [DisplayText("Lock player's account after")]
        [CommonCategory]
        public string LockAccountDaysLimit => lockAccountDaysLimit;

        [DisplayText("Send notification after")]
        [CommonCategory]
        [Feature(FeatureKeys.EMAIL_NOTIFICATION)]
        public string SendNotificationDaysLimit => sendNotificationDaysLimit;

        [DisplayText("Decrease comp points balance by")]
        [CommonCategory]
        [Feature(FeatureKeys.COMP_POINTS)]
        public string DecreaseCpBalanceAmountString => decreaseCpBalanceAmountString;

        [DisplayText("each")]
        [CommonCategory]
        [Feature(FeatureKeys.COMP_POINTS)]
        public string DecreaseCpBalanceDaysPeriod => decreaseCpBalanceDaysPeriod;

        public override string GetCaption()
        {
            return "Inactivity Settings";
        }

        /// <summary>
        /// Names four properties in display order, with the notification limit first and the lock
        /// account limit last.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(SendNotificationDaysLimit), nameof(ResetCpBalanceAmountString), nameof(ResetCpBalanceDaysLimit),
                nameof(LockAccountDaysLimit)
            };
        }
    }
}
