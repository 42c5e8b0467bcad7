/*
 * Binds each displayed property of BLPokerPrivateTablesSetting to its formatter. The ValueVisible
 * properties with Hidden handling go through the descriptor classes in this folder. The rake
 * structure and UAC rule names and the two protection flags get the inline formatters defined
 * below.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables.Descriptors
{
    internal class PokerPrivateTablesSettingReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPokerPrivateTablesSetting>
    {
        public override void Configure()
        {
            SetPropertyDescriptor(pokerPrivateTablesSetting => pokerPrivateTablesSetting.Games, new GamesLimitsPropertyFormatter());

            WithProperty(pokerPrivateTablesSetting => pokerPrivateTablesSetting.Currencies,
                new ListValueVisiblePropertyDescriptor<string>());

            WithProperty(pokerPrivateTablesSetting => pokerPrivateTablesSetting.Seats,
                new ListValueVisiblePropertyDescriptor<int>());

            WithProperty(pokerPrivateTablesSetting => pokerPrivateTablesSetting.Stakes,
                new StakesAntePropertyDescriptor());

            WithProperty(pokerPrivateTablesSetting => pokerPrivateTablesSetting.RakeStructure)
                .HasValueFormatter(FormatString)
                .AsHtml();

            WithProperty(pokerPrivateTablesSetting => pokerPrivateTablesSetting.ActionTimeout,
                new PokerPrivateTablesSettingActionTimeoutsPropertyDescriptor());

            WithProperty(pokerPrivateTablesSetting => pokerPrivateTablesSetting.UacRule)
                .HasValueFormatter(FormatString)
                .AsHtml();

            WithProperty(pokerPrivateTablesSetting => pokerPrivateTablesSetting.PasswordProtection)
                .HasValueFormatter(FormatBool, "Optional");

            WithProperty(pokerPrivateTablesSetting => pokerPrivateTablesSetting.DisconnectionProtection)
                .HasValueFormatter(FormatBool, "Optional");
        }

        /// <summary>
        /// Only true maps to Required; false and null both read Disabled.
        /// </summary>
        private static string FormatBool(bool? state)
        {
            return state == true ? "Required" : "Disabled";
        }

        /// <summary>
        /// Visible is set by the setting's constructor when the GUID is null or empty, so here the
        /// flag marks a name to wrap in &lt;s&gt; strikethrough tags rather than one to hide.
        /// </summary>
        private static string FormatString(ValueVisible<string> valueVisible)
        {
            return valueVisible.Visible ? $"<s>{valueVisible.Value}</s>" : valueVisible.Value;
        }
    }
}
